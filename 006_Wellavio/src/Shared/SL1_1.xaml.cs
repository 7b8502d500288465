/*
 * Renders a single-choice picture question. Init reads the subtitle's images and numbers them in
 * their stored order. It then shuffles them and pairs each with a lettered badge in
 * _flexLayoutAnswer. Taps on a picture or its badge go through ImageTapCommand, which keeps at
 * most one badge selected through the shared lastOne field. GetResult reports the chosen picture's
 * original number as the answer. Init needs SubTitle, Result, Description and ResourcePath already
 * set, and it clears earlier content itself, so it can run again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;

using Wellavio.Shared.Control;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;

using Xamarin.Forms;

namespace Wellavio.Shared
{
    public partial class SL1_1 : TemplateBase
    {
        private ObservableCollection<Grid> imageAnswerList = new ObservableCollection<Grid>();
        public ObservableCollection<Grid> ImageAnswerList
        {
            get { return imageAnswerList; }
            set
            {
                if (object.Equals(ImageAnswerList, value)) return;
                imageAnswerList = value;
                OnPropertyChanged("ImageAnswerList");
            }
        }

        private bool isHasAudio;
        /// <summary>
        /// Both flags raise PropertyChanged only on an actual change, so anything bound to them
        /// updates once per transition.
        /// </summary>
        public bool IsHasAudio
        {
            get
            {
                return isHasAudio;
            }
            set
            {
                if (isHasAudio == value) return;
                isHasAudio = value;
                OnPropertyChanged("IsHasAudio");
            }
        }

        private bool isHasTitle = false;
        public bool IsHasTitle
        {
            get
            {
                return isHasTitle;
            }
            set
            {
                if (isHasTitle == value) return;
                isHasTitle = value;
                OnPropertyChanged("IsHasTitle");
            }
        }

        /// <summary>
        /// Holds the large pictures built by Init. It is replaced by a shuffled copy before the
        /// rows are laid out, and Clear empties it.
        /// </summary>
        List<CustomImage> customCachedImageList = new List<CustomImage>();

        /// <summary>
        /// The currently selected badge image, or null when nothing is chosen; ImageTapCommand
        /// updates it and GetResult reads it.
        /// </summary>
        CustomImage lastOne = null;

        string[] pictures = null;

        public SL1_1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 清空页面
        /// </summary>
        public void Clear()
        {
            // Resetting lastOne keeps GetResult from reporting a badge left over from an earlier
            // Init.
            lastOne = null;
            customCachedImageList.Clear();
            _flexLayoutAnswer.Children.Clear();
        }

        public override void Init()
        {
            // Clearing first stops a repeated Init from appending a second set of rows.
            Clear();
            CorrectAnswer = SubTitle.Answer;
            Result.SubTitleId = SubTitle.Id;
            _description.Text = Description;

            if (!string.IsNullOrEmpty(SubTitle.Title))
            {
                // Both the plain and the spaced form of the break tag become newlines.
                _titleText.Text = SubTitle.Title.Replace("<br>","\n").Replace("< br >","\n");
                IsHasTitle = true;
            }
            if (!string.IsNullOrEmpty(SubTitle.Audio))
            {
                IsHasAudio = true;
            }

            //每张图片赋予一个编号
            pictures = SubTitle.Image.Split(new string[] { "||" }, StringSplitOptions.None);
            // -1 never matches an OriId, because numbering starts at 1. A stored answer such as
            // "2" instead preselects the badge for the second stored picture, and int.Parse throws
            // on non-numeric text.
            int tmpAnswer = -1;
            if (!string.IsNullOrEmpty(Result.Answer))
            {
                tmpAnswer = int.Parse(Result.Answer);
            }

            // OriId keeps the stored order before shuffling: for "a||b||c" the pictures get 1, 2
            // and 3, with sources ResourcePath plus "a.png", "b.png" and "c.png".
            for (int i = 0; i < this.pictures.Length; i++)
            {
                CustomImage img = new CustomImage()
                {
                    OriId = i + 1,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Aspect = Aspect.AspectFit,
                    Source = ResourcePath + pictures[i] + ".png",
                    HeightRequest = Device.Idiom == TargetIdiom.Phone ? 100 : 120,
                    WidthRequest = Device.Idiom == TargetIdiom.Phone ? 100 : 120,
                };

                customCachedImageList.Add(img);
            }

            //乱序图片
            this.customCachedImageList = CommonConstant.RandomSort(this.customCachedImageList);

            // count follows display order, so the letters run A, B, C down the shuffled rows
            // regardless of OriId.
            int count = 0;
            foreach (var tmpImg in this.customCachedImageList)
            {
                Grid selectorImage = new Grid
                {
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Start,
                };
                selectorImage.WidthRequest = Device.Idiom == TargetIdiom.Phone ? 50 : 60;
                selectorImage.HeightRequest = Device.Idiom == TargetIdiom.Phone ? 50 : 60;
                CustomImage tmpCustomImage = new CustomImage()
                {
                    Source = "option_normal.png",
                    OriId = tmpImg.OriId,
                    Aspect = Aspect.AspectFill,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.Fill,
                };

                selectorImage.Children.Add(tmpCustomImage);
                Label boundl = new Label
                {
                    FontSize = Device.Idiom == TargetIdiom.Phone ? 26 : 28,
                    Text = ((char)(65 + count)).ToString(),
                    TextColor = Color.White,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Start,
                    Margin = Device.Idiom == TargetIdiom.Phone ? 6 : 8,
                };
                selectorImage.Children.Add(boundl);

                // One recognizer is attached to both the badge grid and the picture, and its
                // parameter is the badge image, so tapping either one selects the badge.
                TapGestureRecognizer tap = new TapGestureRecognizer();
                tap.Command = ImageTapCommand;
                tap.CommandParameter = tmpCustomImage;
                tmpCustomImage.Flag = 0;
                selectorImage.GestureRecognizers.Add(tap);

                tmpImg.GestureRecognizers.Add(tap);

                if (tmpAnswer == tmpCustomImage.OriId)
                {
                    tmpCustomImage.Source = "option_sel.png";
                    tmpCustomImage.Flag = 1;
                    lastOne = tmpCustomImage;
                }



                // Grid children without row or column settings share one cell, so the badge is
                // drawn over the top-left corner of the grey-framed picture.
                Grid selectrow = new Grid()
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                };

                var gr = new Grid
                {
                    Margin = 15,
                    Padding = 5,
                    BackgroundColor = Color.FromHex("#E8E8E8")
                };
                gr.Children.Add(tmpImg);
                selectrow.Children.Add(gr);
                selectrow.Children.Add(selectorImage);

                _flexLayoutAnswer.Children.Add(selectrow);
                count++;
            }
        }

        public ICommand ImageTapCommand
        {
            get
            {
                return new FreshAwaitCommand((obj, tcs) =>
                {
                    var currentImage = (CustomImage)obj;
                    // Only an unselected badge reacts. Tapping the selected one again leaves it
                    // selected, so a choice can be changed but not cleared.
                    if (currentImage.Flag == 0)
                    {
                        currentImage.Flag = 1;
                        currentImage.Source = "option_sel.png";

                        // The previous selection goes back to the normal image, so only one badge
                        // shows as selected.
                        if (lastOne != null && !currentImage.Equals(lastOne))
                        {
                            lastOne.Source = "option_normal.png";
                            lastOne.Flag = 0;
                        }

                        lastOne = currentImage;
                    }
                    // The task source is completed on every path, including a tap that changes
                    // nothing.
                    tcs.SetResult(true);
                });
            }
        }

        public override TitleResult GetResult(bool isTimeout)
        {
            // With no selection, Result is returned as Init left it, keeping any earlier answer
            // text.
            if (null == lastOne || lastOne.Source == null)
                return Result;
            // The stored answer is the picture's original number, not its displayed letter, so the
            // shuffle does not change what is recorded.
            Result.Answer = lastOne.OriId.ToString();
            return Result;
        }
    }
}
