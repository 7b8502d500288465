using System;
using System.Collections.Generic;
using SkiaSharp;
using Wellavio.Shared.Effect;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Xamarin.Forms;

namespace Wellavio.Shared
{
    /// <summary>
    /// Base of the workbook exercise views (L1_1 ... SL9_1). The screen sets the exercise data,
    /// calls Init to build the view, and calls GetResult to read the answer into Result.
    /// LoadCompleted is raised once the view has been laid out.
    /// </summary>
    public class TemplateBase : ScrollView, ISnapshotable
    {
        public TemplateBase()
        {
            // The platform effect installs OnSnapshot, which takes a picture of the exercise.
            Effects.Add(new SnapshotableEffect());
        }

        /// <summary>
        /// The sub-title (one question) shown.
        /// </summary>
        public HomeworkWorkbookSubTitle SubTitle { get; set; }

        /// <summary>
        /// The answer record of the question, filled by GetResult.
        /// </summary>
        public TitleResult Result { get; set; }

        /// <summary>
        /// The template code of the title, e.g. "L1-3-3".
        /// </summary>
        public string Template { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Picture names of the title, without folder and extension; several are joined with "||".
        /// </summary>
        public string Image { get; set; }

        public string Audio { get; set; }

        /// <summary>
        /// Folder of the unit's resources, ending with "/".
        /// </summary>
        public string ResourcePath { get; set; }

        public string CorrectAnswer { get; set; }

        /// <summary>
        /// Set by a template once its layout has been built for a real size.
        /// </summary>
        public bool IsLoaded { get; set; }

        /// <summary>
        /// False when the exercise is only shown, not answered.
        /// </summary>
        public bool IsNotReadOnly { get; set; } = true;

        public Func<string, bool, bool, Action<bool>, bool> OnSnapshot { get; set; }

        public event Action LoadCompleted;

        public virtual void Init()
        {
        }

        public virtual TitleResult GetResult(bool isTimeout)
        {
            return Result;
        }

        public virtual void NeedInit()
        {
        }

        public virtual void NeedInitFor3_2()
        {
        }

        protected void RaiseLoadCompleted()
        {
            LoadCompleted?.Invoke();
        }

        /// <summary>
        /// Loads one part of the picture from its descriptor "name:x,y,width,height" (".png" when the name has
        /// no extension), scaled by scale; matrix places it, moved right by offsetX.
        /// </summary>
        protected SKBitmap LoadImagePart(string image, double scale, double offsetX, out SKMatrix matrix)
        {
            var parts = image.Split(':');
            var pos = parts[1].Split(',');
            var name = parts[0];
            if (!System.IO.Path.HasExtension(name))
                name += ".png";
            var width = (int)(double.Parse(pos[2]) * scale);
            var height = (int)(double.Parse(pos[3]) * scale);
            matrix = SKMatrix.CreateTranslation((float)(double.Parse(pos[0]) * scale + offsetX), (float)(double.Parse(pos[1]) * scale));
            using (var decoded = SKBitmap.Decode(ResourcePath + name))
            {
                return decoded.Resize(new SKImageInfo(width, height), SKFilterQuality.Medium);
            }
        }

        /// <summary>
        /// The options in random order.
        /// </summary>
        public static List<T> RandomSort<T>(List<T> list)
        {
            return CommonConstant.RandomSort(list);
        }
    }
}
