/*
 * Builds a matching exercise. Option images from SubTitle.Image are reordered and shown, each with
 * a letter badge, above a row of circular answer slots. Tapping an option writes its id and letter
 * into the first empty slot, and tapping a filled slot empties it. Init must run first: it clears
 * and then fills imageDic (slots in display order) and answerDic (image id to display position),
 * which ImageTapCommand and GetResult read. Init also restores a saved Result.Answer into the
 * slots, and GetResult writes the slots back as a "||"-joined string whose format depends on
 * whether Template contains "L2-1-".
 */
using Wellavio.Shared.Control;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Shared
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SL2_1 : TemplateBase
    {
        /// <summary>
        /// Badge images for an unselected and a selected option; ImageTapCommand swaps a badge
        /// between them.
        /// </summary>
        public const string NORMALOPTION = "option_normal.png";
        public const string SELECTOPTION = "option_sel.png";
        /// <summary>
        /// Width and height of each answer slot circle, in layout units.
        /// </summary>
        double singlelineheight = 40;
        bool hasBigTitle;
        public bool IsHasBigTitle
        {
            set
            {
                // Returning on an equal value avoids raising a change notification when nothing
                // changed.
                if (hasBigTitle == value)
                {
                    return;
                }

                hasBigTitle = value;
                OnPropertyChanged("IsHasBigTitle");
            }
            get
            {
                return hasBigTitle;
            }
        }
        bool hasTitle;
        public bool IsHasTitle
        {
            set
            {
                if (hasTitle == value)
                {
                    return;
                }

                hasTitle = value;
                OnPropertyChanged("IsHasTitle");
            }
            get
            {
                return hasTitle;
            }
        }

        bool hasAudio;
        public bool IsHasAudio
        {
            set
            {
                if (hasAudio == value)
                {
                    return;
                }

                hasAudio = value;
                OnPropertyChanged("IsHasAudio");
            }
            get
            {
                return hasAudio;
            }
        }
        bool hasBigImage;
        public bool IsHasBigImage
        {
            set
            {
                if (hasBigImage == value)
                {
                    return;
                }

                hasBigImage = value;
                OnPropertyChanged("IsHasBigImage");
            }
            get
            {
                return hasBigImage;
            }
        }
        /// <summary>
        /// Answer slots in the order they were added to _flexLayoutNumber, so position i is slot
        /// i+1. A slot's label OriId holds the placed image id, or -1 when the slot is empty.
        /// </summary>
        List<CustomCircleShapeView> imageDic = new List<CustomCircleShapeView>();
        /// <summary>
        /// Maps an option image's OriId (its 1-based index in SubTitle.Image) to its display
        /// position j, which also picks its letter 'A'+j.
        /// </summary>
        Dictionary<int, int> answerDic = new Dictionary<int, int>();
        /// <summary>
        /// Option images, first in SubTitle.Image order and then in the order returned by
        /// CommonConstant.RandomSort; Init rebuilds the list.
        /// </summary>
        List<CustomImage> customCachedImageList = new List<CustomImage>();
        ObservableCollection<Grid> imageAnswerList = new ObservableCollection<Grid>();
        public ObservableCollection<Grid> ImageAnswerList
        {
            get
            {
                return imageAnswerList;
            }

            set
            {
                if (Equals(ImageAnswerList, value))
                {
                    return;
                }

                imageAnswerList = value;
                OnPropertyChanged(nameof(ImageAnswerList));
            }
        }
        public SL2_1()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            // Clear runs first so a repeated Init neither appends duplicate views nor calls
            // answerDic.Add with an existing key, which would throw.
            Clear();
            CorrectAnswer = SubTitle.Answer;
            _description.Text = Description;
            if (!string.IsNullOrEmpty(Title))
            {
                // Both the plain and the spaced line-break tag become newlines.
                _bigTitleText.Text = Title.Replace("<br>", "\n").Replace("< br >", "\n");
                IsHasBigTitle = true;
            }
            if (!string.IsNullOrEmpty(SubTitle.Audio))
            {
                IsHasAudio = true;
            }
            if (!string.IsNullOrEmpty(Image))
            {
                // Image holds names separated by "||". Each name becomes ResourcePath + name +
                // ".png", sized 120 on phones and 150 otherwise.
                foreach (var images in Image.Split(new string[] { "||" }, StringSplitOptions.None))
                {
                    FFImageLoading.Forms.CachedImage cachedImage = new FFImageLoading.Forms.CachedImage();
                    cachedImage.Source = ResourcePath + images + ".png";
                    cachedImage.HeightRequest = Device.Idiom == TargetIdiom.Phone ? 120 : 150;
                    cachedImage.WidthRequest = Device.Idiom == TargetIdiom.Phone ? 120 : 150;
                    this.HorizontalOptions = LayoutOptions.FillAndExpand;
                    this.VerticalOptions = LayoutOptions.FillAndExpand;
                    cachedImage.Aspect = Aspect.AspectFit;
                    _flexLayout.Children.Add(cachedImage);
                };
                IsHasBigImage = true;
            }
            // When Result.Answer is null or empty the list stays empty, so the restore loop below
            // does nothing.
            var answers = new List<string>();
            if (!string.IsNullOrEmpty(Result.Answer))
            {
                answers = Result.Answer.Split(new string[] { "||" }, StringSplitOptions.None).ToList();
            }
            if (!string.IsNullOrEmpty(SubTitle.Image))
            {
                var images = SubTitle.Image.Split(new string[] { "||" }, StringSplitOptions.None);
                for (int i = 0; i < images.Length; i++)
                {
                    CustomImage cachedImage = new CustomImage();
                    // OriId is the 1-based position in SubTitle.Image, set before reordering. It
                    // therefore identifies the image in saved answers whatever order the image is
                    // shown in.
                    cachedImage.OriId = i + 1;
                    cachedImage.HorizontalOptions = LayoutOptions.FillAndExpand;
                    cachedImage.VerticalOptions = LayoutOptions.FillAndExpand;
                    cachedImage.Aspect = Aspect.AspectFit;
                    cachedImage.Source = ResourcePath + images[i] + ".png";
                    cachedImage.HeightRequest = Device.Idiom == TargetIdiom.Phone ? 100 : 120;
                    cachedImage.WidthRequest = Device.Idiom == TargetIdiom.Phone ? 100 : 120;
                    customCachedImageList.Add(cachedImage);
                };
                // From here on, j is the display position. The slot circle, the letter and the
                // answerDic entry made in each pass all use it.
                customCachedImageList = CommonConstant.RandomSort(customCachedImageList);
                int j = 0;
                foreach (var cachedImage in customCachedImageList)
                {
                    var circle = new CustomCircleShapeView
                    {
                        OriId = j + 1,
                        WidthRequest = singlelineheight,
                        HeightRequest = singlelineheight,
                        HorizontalOptions = LayoutOptions.Fill,
                        VerticalOptions = LayoutOptions.Fill,
                        Color = Color.FromHex("#FFCC33"),
                    };
                    // The slot label starts with OriId -1, the value every other method treats as
                    // an empty slot.
                    circle.Content = new CustomLabel
                    {
                        FontSize = 16,
                        OriId = -1,
                        Text = "",
                        HorizontalOptions = LayoutOptions.Fill,
                        VerticalOptions = LayoutOptions.Fill,
                        HorizontalTextAlignment = TextAlignment.Center,
                        VerticalTextAlignment = TextAlignment.Center,
                    };
                    _flexLayoutNumber.Children.Add(circle);
                    imageDic.Add(circle);
                    var tap = new TapGestureRecognizer();
                    circle.Flag = 0;
                    // Tapping a filled slot resets its label to -1 and blank text, freeing it for
                    // the next option tap.
                    tap.Tapped += (a, ee) =>
                    {
                        var cl = ((a as CustomCircleShapeView).Content) as CustomLabel;
                        if (cl.OriId != -1)
                        {
                            cl.OriId = -1;
                            cl.Text = "";
                        }
                    };
                    circle.GestureRecognizers.Add(tap);
                    Grid grid = new Grid
                    {
                        HorizontalOptions = LayoutOptions.Start,
                        VerticalOptions = LayoutOptions.Start,
                    };
                    grid.WidthRequest = Device.Idiom == TargetIdiom.Phone ? 50 : 60;
                    grid.HeightRequest = Device.Idiom == TargetIdiom.Phone ? 50 : 60;
                    var optionImage = new CustomImage
                    {
                        Source = NORMALOPTION,
                        Aspect = Aspect.AspectFill,
                        HorizontalOptions = LayoutOptions.Fill,
                        VerticalOptions = LayoutOptions.Fill,
                    };
                    grid.Children.Add(optionImage);
                    // The letter follows display position, so the third image shown gets 'C'. The
                    // label's OriId carries the image's original id.
                    grid.Children.Add(new CustomLabel
                    {
                        FontSize = Device.Idiom == TargetIdiom.Phone ? 26 : 28,
                        OriId = cachedImage.OriId,
                        Text = ((char)('A' + j)).ToString(),
                        TextColor = Color.White,
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.Start,
                        Margin = Device.Idiom == TargetIdiom.Phone ? 6 : 8,
                    });
                    answerDic.Add(cachedImage.OriId, j);
                    var imageTap = new TapGestureRecognizer();
                    // One recognizer is attached to both the badge grid and the image, so tapping
                    // either passes the badge grid. ImageTapCommand expects the badge image at
                    // Children[0] and the letter label at Children[1].
                    imageTap.Command = ImageTapCommand;
                    imageTap.CommandParameter = grid;
                    optionImage.Flag = 0;
                    grid.GestureRecognizers.Add(imageTap);
                    cachedImage.GestureRecognizers.Add(imageTap);
                    // Without row or column definitions both children share one cell, so the badge
                    // grid sits over the top-left of the grey-framed image.
                    Grid gg = new Grid
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        Children = {
                            new Grid {
                                Margin=15,
                                Padding =5,
                                BackgroundColor=Color.FromHex("#E8E8E8"),
                                Children = {cachedImage }
                            },grid
                        }
                    };
                    _flexLayoutAnswer.Children.Add(gg);
                    j++;
                };
            }
            // Entries that are empty or a single space mark an unfilled position and are skipped.
            // Any other entry goes through int.Parse, so non-numeric text throws.
            for (int i = 0; i < answers.Count; i++)
            {
                if (!string.IsNullOrEmpty(answers[i]) && answers[i] != " ")
                {
                    // In this format answers[i] is the image id placed in slot i+1. For example,
                    // "3|| ||1" puts image 3 in the first slot and image 1 in the third, with
                    // letters taken from answerDic.
                    if (Template.Contains("L2-1-"))
                    {
                        var cl = (imageDic[i].Content) as CustomLabel;
                        var l = answerDic[int.Parse(answers[i])];
                        cl.OriId = int.Parse(answers[i]);
                        cl.Text = ((char)('A' + l)).ToString();
                    }
                    else
                    {
                        // Here answers[i] is the slot number holding image i+1. For example, "3||
                        // ||1" puts image 1 in slot 3 and image 3 in slot 1.
                        var cl = (imageDic[int.Parse(answers[i]) - 1].Content) as CustomLabel;
                        var l = answerDic[i + 1];
                        cl.OriId = i + 1;
                        cl.Text = ((char)('A' + l)).ToString();
                    }
                }
            }
        }

        public void Clear()
        {
            // Resetting lastOne drops the badge highlighted before, whose view is removed below.
            lastOne = null;
            answerDic.Clear();
            _flexLayout.Children.Clear();
            customCachedImageList.Clear();
            _flexLayoutNumber.Children.Clear();
            imageDic.Clear();
            _flexLayoutAnswer.Children.Clear();

        }

        /// <summary>
        /// Badge image currently shown as selected, or null before any tap.
        /// </summary>
        CustomImage lastOne;
        /// <summary>
        /// A tap highlights the tapped badge with SELECTOPTION and returns the previously
        /// highlighted badge to NORMALOPTION. It then copies the option's id and letter into the
        /// first slot whose label OriId is -1. When no slot is empty, the slots stay unchanged.
        /// </summary>
        public ICommand ImageTapCommand =>
            new FreshAwaitCommand((obj, tcs) =>
            {
                var grid = (Grid)obj;
                var cachedImage = (grid.Children[0] as CustomImage);
                var image = (grid.Children[1] as CustomLabel);
                // A badge already flagged 1 keeps its state, but its option still fills a slot
                // below.
                if (cachedImage.Flag == 0)
                {
                    cachedImage.Flag = 1;
                    cachedImage.Source = SELECTOPTION;
                    if (lastOne != null)
                    {
                        if (!grid.Equals(lastOne))
                        {
                            lastOne.Source = NORMALOPTION;
                            lastOne.Flag = 0;
                        }
                    }
                    lastOne = cachedImage;
                }
                foreach (var item in imageDic)
                {
                    var itemi = (item.Content) as CustomLabel;
                    if (itemi.OriId == -1)
                    {
                        itemi.OriId = image.OriId;
                        itemi.Text = image.Text;
                        break;
                    }
                }

                // The task source receives its result only after the slot update is done.
                tcs.SetResult(true);
            });

        public override TitleResult GetResult(bool isTimeout)
        {
            string answer = "";
            // For each slot in display order, writes the image id it holds or a space.
            if (Template.Contains("L2-1-"))
            {
                foreach (var circle in imageDic)
                {
                    var cl = (circle.Content) as CustomLabel;
                    if (cl.OriId != -1)
                    {
                        answer = answer + cl.OriId + "||";
                    }
                    else
                    {
                        answer = answer + " " + "||";
                    }
                }
            }
            else
            {
                // For each image id from 1 to n, finds the slot holding it and writes that slot's
                // OriId (its 1-based slot number), or a space if no slot holds it. Here n is the
                // slot count, which equals the number of option images.
                for (int i = 0; i < imageDic.Count; i++)
                {
                    var circle = imageDic.FirstOrDefault(x => (x.Content as CustomLabel).OriId == (i + 1));
                    if (circle != null)
                    {
                        answer = answer + circle.OriId + "||";
                    }
                    else
                    {
                        answer = answer + " " + "||";
                    }
                }
            }
            // TrimEnd removes only trailing '|' characters, so an empty last position leaves a
            // trailing space. For example, slots holding 1 and nothing give "1|| ||", which
            // becomes "1|| ".
            Result.Answer = answer.TrimEnd(new char[] { '|' });
            return Result;
        }
    }
}
