/*
 * Shows a question with an optional caption above a row of pictures and lets the user pick one by
 * tapping it. Init builds one image per "||"-separated name in SubTitle.Image and restores a saved
 * answer from Result.Answer, then shuffles the display order. The lastOne field is the shared
 * selection: taps update it, and GetResult reads it back as a 1-based picture id. Init must run
 * before GetResult, because Init is what fills lastOne.
 */
using System;
using System.Collections.Generic;
using Wellavio.Shared.Control;
using Wellavio.Shared.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Shared
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class L1_1 : TemplateBase
    {
        /// <summary>
        /// Currently selected picture, or null. Each tap replaces it, and so does restoring a saved
        /// answer.
        /// </summary>
        private CustomImage lastOne;
        private string[] pictures;

        /// <summary>
        /// Height of the caption row; change notification is raised only when the new value differs
        /// from the current one.
        /// </summary>
        public GridLength FirstRow
        {
            get => _firstRow;
            set
            {
                if (Equals(_firstRow, value))
                    return;
                _firstRow = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The default of one absolute unit keeps the caption row collapsed until Init finds a
        /// title and switches it to one star.
        /// </summary>
        private GridLength _firstRow=new GridLength(1);

        //    标题 图一 图二 图三
        public L1_1()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            CorrectAnswer = SubTitle.Answer;
            Result.SubTitleId = SubTitle.Id;

            if (!string.IsNullOrEmpty(SubTitle.Title))
            {
                FirstRow = new GridLength(1, GridUnitType.Star);
                var label = new CustomLabel(SubTitle.Title.Replace("<br>","\n").Replace("< br >","\n"))
                {
                    HorizontalOptions = LayoutOptions.CenterAndExpand
                };

                Grid.SetRow(label, 0);
                _container.Children.Add(label);
            }

            // Each segment names a picture resource; for example "a||b" gives two images with ids
            // 1 and 2.
            pictures = SubTitle.Image.Split(new []{"||"}, StringSplitOptions.None);

            var selectIndex = -1;
            if (!string.IsNullOrEmpty(Result.Answer))
            {
                // A saved answer must be numeric, since int.Parse throws otherwise; the default of
                // -1 matches no picture id.
                selectIndex = int.Parse(Result.Answer);
            }

            var labels = new List<CustomImage>();

            for (var i = 0; i < pictures.Length; i++)
            {
                var image = new CustomImage()
                {
                    OriId = i + 1,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Aspect = Aspect.AspectFit,
                    Source = ResourcePath + pictures[i] + ".png"
                };
                var tgr = new TapGestureRecognizer();

                // Flag 0 means unselected and 1 means selected; a selected picture is dimmed to
                // half opacity.
                image.Flag = 0;
                tgr.Tapped += (sender, e) =>
                {
                    var label = (CustomImage) sender;
                    // Tapping a picture that is already selected does nothing, so a tap never
                    // clears the selection.
                    if (label.Flag != 0)
                        return;
                    label.Opacity = 0.5;
                    label.Flag = 1;
                    // Undim the previously chosen picture so that only one stays selected.
                    if (lastOne != null && !label.Equals(lastOne))
                    {
                        lastOne.Opacity = 1;
                        lastOne.Flag = 0;
                    }

                    lastOne = label;
                };
                image.GestureRecognizers.Add(tgr);

                labels.Add(image);

                //如果已有回答，就恢复原来的选择
                if (selectIndex != image.OriId) continue;
                image.Opacity = 0.5;
                image.Flag = 1;
                // Setting lastOne here lets GetResult return the restored answer even if the user
                // never taps.
                lastOne = image;
            }

            // The shuffle happens after ids are assigned, so the display order changes but OriId
            // still gives the original position.
            labels = RandomSort(labels);

            foreach (var label in labels)
            {
                _stackLayout.Children.Add(label);
            }
        }

        /// <summary>
        /// Returns a new shuffled list and leaves the input untouched. Each item is inserted at a
        /// random index from 0 to the current count: for [a,b,c], a goes to 0, b to 0 or 1, and c
        /// to 0, 1 or 2.
        /// </summary>
        public static List<T> RandomSort<T>(List<T> list)
        {
            var random = new Random();
            var newList = new List<T>();
            foreach (var item in list)
            {
                newList.Insert(random.Next(newList.Count + 1), item);
            }

            return newList;
        }

        public override TitleResult GetResult(bool isTimeout)
        {
            // With no selection, Result is returned unchanged, so any earlier answer is kept.
            if (lastOne == null || lastOne.Source == null)
            {
                return Result;
            }

            Result.Answer = lastOne.OriId.ToString();
            return Result;
        }
    }
}
