/*
 * Shows an image with tappable markers at fixed points and records which points are selected.
 * Title gives the image's real size as "width|height", and SubTitle.Title lists the points as
 * "x|y" pairs joined by "||". On the first allocation with a positive size, the image is scaled to
 * the available width and each point gets a marker placed at its scaled position. Result.Answer
 * stores one 0/1 value per point, in point order and joined by "||". It is parsed back into the
 * markers during layout and rebuilt in GetResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Wellavio.Shared.Control;
using Wellavio.Shared.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Shared
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class L5_1 : TemplateBase
    {
        /// <summary>
        /// imageWidth is the displayed width; the real size read from Title is used to scale the
        /// point coordinates.
        /// </summary>
        double imageWidth;
        double imageRealHeight;
        double imageRealWidth;
        List<CircleWordInfo> results;
        public L5_1()
        {
            InitializeComponent();
            Orientation = ScrollOrientation.Both;
        }

        public override void Init()
        {
            results = new List<CircleWordInfo>();
            CorrectAnswer = SubTitle.Answer;
        }

        protected override void OnSizeAllocated(double rWidth, double rHeight)
        {
            base.OnSizeAllocated(rWidth, rHeight);
            if ((rWidth <= 0) || (rHeight <= 0) ||IsLoaded)
            {
                return;
            }
            string[] strs = Title.Split(new string[] { "|" }, StringSplitOptions.None);
            // With Title "800|600" and a width of 400, the height becomes 300 and the ratio 0.5,
            // so the point 200|100 is placed at 100,50.
            imageRealWidth = int.Parse(strs[0]);
            imageRealHeight = int.Parse(strs[1]);
            string[] points = SubTitle.Title.Split(new string[] { "||" }, StringSplitOptions.None);
            foreach (var p in points)
            {
                string[] pc = p.Split(new string[] { "|" }, StringSplitOptions.None);
                results.Add(new CircleWordInfo() { X = int.Parse(pc[0]), Y = int.Parse(pc[1]) });
            }
            _image.Source = ResourcePath + SubTitle.Image + ".png";
            _image.WidthRequest = imageWidth = rWidth;
            _image.HeightRequest = (imageWidth * imageRealHeight) / imageRealWidth;

            double ratio = imageWidth / imageRealWidth;
            // Clears any earlier markers and detaches them from their points before new ones are
            // added.
            for (int i = _relativeLayout.Children.Count - 1; i >= 0; i--)
            {
                _relativeLayout.Children.RemoveAt(i);
                results[i].MyObject = null;
            }
            for (int i = 0; i < results.Count; i++)
            {
                var single = results[i];
                CustomImage image = new CustomImage();
                image.Source = "init.png";
                var dtg = new TapGestureRecognizer();
                // Each tap toggles Flag between 0 and 1, swaps the marker image, and copies the
                // flag to the point that owns this marker.
                dtg.Tapped += (a, ee) =>
                {
                    var temp = a as CustomImage;
                    if (temp.Flag == 0)
                    {
                        image.Source = "selected.png";
                        temp.Flag = 1;
                    }
                    else
                    {
                        image.Source = "init.png";
                        temp.Flag = 0;
                    }
                    var gottemp = results.FirstOrDefault(x => x.MyObject == temp);
                    if (gottemp != null)
                    {
                        gottemp.IsSelected = temp.Flag;
                    }
                };
                image.GestureRecognizers.Add(dtg);
                single.MyObject = image;
                _relativeLayout.Children.Add(image,
                Constraint.Constant(single.X * ratio),
                Constraint.Constant(single.Y * ratio));
            }
            List<string> saveString = new List<string>();
            if (!string.IsNullOrEmpty(Result.Answer))
            {
                saveString = Result.Answer.Split(new string[] { "||" }, StringSplitOptions.None).ToList();
            }
            // Saved entry i-1 belongs to point i-1, and only "1" marks a point, so every other
            // value leaves it unselected.
            for (int i = 1; i < saveString.Count + 1; i++)
            {
                if (!string.IsNullOrEmpty(saveString[i- 1]) && saveString[i - 1] != " " && saveString[i - 1] == "1")
                {
                    (results[i - 1].MyObject as CustomImage).Flag = 1;
                    (results[i - 1].MyObject as CustomImage).Source = "selected.png";
                    results[i - 1].IsSelected = 1;
                }
            }
            IsLoaded = true;
            RaiseLoadCompleted();
        }

        public override TitleResult GetResult(bool isTimeout)
        {
            try
            {
                string ss = null;
                // Each IsSelected value is followed by "||", and the last one is trimmed, so three
                // points give "0||1||0". Any exception is swallowed, and Result is then returned
                // without a new answer.
                foreach (var r in results)
                {
                    ss += r.IsSelected + "||";
                }
                if (ss.EndsWith("||"))
                {
                    ss = ss.Remove(ss.LastIndexOf("||"));
                }
                Result.Answer = ss;
            }
            catch { }

            return Result;
        }
    }
}
