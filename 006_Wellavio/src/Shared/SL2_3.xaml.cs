/*
 * Builds a matching exercise in which numbered yellow circles are placed into slots next to
 * shuffled text or image items, and turns those placements into an answer string. Init builds one
 * grid row per item: a numbered circle, a slot frame made by CreateFrameContent, and a shuffled
 * item. The frames dictionary maps each item's position before shuffling to the slot in its row.
 * Tapping a circle stores it in lastOne, and tapping a slot then moves it there through SetFrame;
 * the taps SetFrame adds to a slot remove a placement (double tap) or replace it (single tap).
 * Init restores a saved Result.Answer, and GetResult writes placements back in the same
 * "||"-joined form, whose meaning depends on whether Template contains "L2-1-".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Wellavio.Shared.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Shared
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SL2_3 : TemplateBase
    {
        /// <summary>
        /// Side length of every circle and slot, and width of the first two grid columns; InitData
        /// resets it to 40.
        /// </summary>
        double singlelineheight = 40;
        /// <summary>
        /// Keyed by an item's OriId, its 1-based position before shuffling, with the slot frame of
        /// the row where that item ended up as the value. GetResult and the restore loop index it
        /// as keys 1..n.
        /// </summary>
        Dictionary<int, Frame> frames = new Dictionary<int, Frame>();
        /// <summary>
        /// Numbered circles in row order, so imageDic[k] is the circle showing k+1. SetFrame, the
        /// restore loop and GreenImageTappedTwice hide or re-show circles through this list.
        /// </summary>
        List<Shared.Control.CustomCircleShapeView> imageDic = new List<Shared.Control.CustomCircleShapeView>();
        /// <summary>
        /// Slot frames in row order, searched by GreenImageTappedTwice.
        /// </summary>
        List<Frame> frameDic = new List<Frame>();
        Dictionary<int, AnswerLabel> answerlabels = new Dictionary<int, AnswerLabel>();

        private bool isHasBigTitle;

        /// <summary>
        /// Each of these flags raises PropertyChanged only when the value actually changes.
        /// </summary>
        public bool IsHasBigTitle
        {
            get { return isHasBigTitle; }
            set
            {
                if (isHasBigTitle == value) return;
                isHasBigTitle = value;
                OnPropertyChanged(nameof(IsHasBigTitle));
            }
        }

        private bool isHasTitle;

        public bool IsHasTitle
        {
            get { return isHasTitle; }
            set
            {
                if (isHasTitle == value) return;
                isHasTitle = value;
                OnPropertyChanged(nameof(IsHasTitle));
            }
        }

        private bool isHasAudio;

        public bool IsHasAudio
        {
            get { return isHasAudio; }
            set
            {
                if (isHasAudio == value) return;
                isHasAudio = value;
                OnPropertyChanged(nameof(IsHasAudio));
            }
        }

        private bool isHasBigImage;

        public bool IsHasBigImage
        {
            get { return isHasBigImage; }
            set
            {
                if (isHasBigImage == value) return;
                isHasBigImage = value;
                OnPropertyChanged(nameof(IsHasBigImage));
            }
        }


        /// <summary>
        /// The circle currently selected and waiting to be placed, or null when none is selected;
        /// at most one is selected at a time.
        /// </summary>
        Shared.Control.CustomCircleShapeView lastOne;

        public SL2_3()
        {
            InitializeComponent();
        }

        int answerOrder;

        public override void Init()
        {
            CorrectAnswer = SubTitle.Answer;
            if (!string.IsNullOrEmpty(Title))
            {
                // Both the plain and the spaced form of the br tag become line breaks.
                _bigTitleText.Text = Title.Replace("<br>", "\n").Replace("< br >", "\n");
                IsHasBigTitle = true;
            }
            if (!string.IsNullOrEmpty(SubTitle.Audio))
            {
                IsHasAudio = true;
            }
            if (!string.IsNullOrEmpty(Image))
            {
                // Each "||"-separated name becomes a .png under ResourcePath, sized 120 on phones
                // and 150 on other devices.
                foreach (var temp in Image.Split(new string[] { "||" }, StringSplitOptions.None))
                {
                    FFImageLoading.Forms.CachedImage image = new FFImageLoading.Forms.CachedImage();
                    image.Source = ResourcePath + temp + ".png";
                    image.HeightRequest = Device.Idiom == TargetIdiom.Phone ? 120 : 150;
                    image.WidthRequest = Device.Idiom == TargetIdiom.Phone ? 120 : 150;
                    HorizontalOptions = LayoutOptions.FillAndExpand;
                    VerticalOptions = LayoutOptions.FillAndExpand;
                    image.Aspect = Aspect.AspectFit;
                    _flexLayout.Children.Add(image);
                }
                IsHasBigImage = true;                
            }
            // Clears the collections before rows are built, because frames.Add throws on a
            // duplicate key if Init runs again without a reset.
            InitData();
            List<string> answer = new List<string>();
            // An empty saved answer leaves the list empty, so the restore loop at the end places
            // nothing.
            if (!string.IsNullOrEmpty(Result.Answer))
            {
                answer = Result.Answer.Split(new string[] { "||" }, StringSplitOptions.None).ToList();
            }
            if (!string.IsNullOrEmpty(SubTitle.Title))
            {
                var title = SubTitle.Title.Split(new string[] { "||" }, StringSplitOptions.None);
                // For "L2-2-7" templates the text before the first "||" is a heading and the
                // second part holds the items split by single "|", so "Heading||a|b|c" gives the
                // heading "Heading" and items a, b and c. At least two "||" parts must exist or
                // title[1] throws.
                if(Template.Contains("L2-2-7"))
                {
                    _titleText.Text = title[0];
                    IsHasTitle = true;
                    title = title[1].Split(new string[] { "|" }, StringSplitOptions.None);
                }
                var labels = new List<Control.CustomLabel>();
                for (var i = 0; i < title.Count(); i++)
                {
                    // OriId stores the position before shuffling; it becomes the key into frames
                    // and the value GetResult reports.
                    labels.Add(new Control.CustomLabel
                    {
                        OriId = i + 1,
                        Text = title[i],
                        HorizontalOptions = LayoutOptions.Start,
                        VerticalOptions = LayoutOptions.Center,
                        FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
                    });
                }
                // Because the shuffle happens after OriId is set, row i usually shows an item
                // whose OriId differs from i+1.
                labels = CommonConstant.RandomSort(labels);
                // Three columns: numbered circle, slot, item.
                _gridContent.ColumnDefinitions.Add(new ColumnDefinition { Width = singlelineheight });
                _gridContent.ColumnDefinitions.Add(new ColumnDefinition { Width = singlelineheight });
                _gridContent.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                answerOrder = 0;
                // Row i gets circle i+1 in column 0, its slot in column 1 and the i-th shuffled
                // item in column 2.
                for (var i = 0; i < labels.Count(); i++)
                {
                    var col = 0;
                    _gridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                    var image = new Shared.Control.CustomCircleShapeView
                    {
                        OriId = i + 1,
                        WidthRequest = singlelineheight,
                        HeightRequest = singlelineheight,
                        HorizontalOptions = LayoutOptions.Fill,
                        VerticalOptions = LayoutOptions.Fill,
                        Color = Color.FromHex("#FFCC33"),
                        Content = new Label { FontSize = 16, Text = $"{i + 1}", HorizontalOptions = LayoutOptions.Fill, VerticalOptions = LayoutOptions.Fill, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center }
                    };
                    imageDic.Add(image);
                    var tap = new TapGestureRecognizer();
                    // Flag 0 means not selected and 1 means selected.
                    image.Flag = 0;
                    // Tapping an unselected circle dims it, makes it lastOne and restores any
                    // previously selected circle. Tapping the selected circle again does nothing,
                    // so a selection ends only when it is placed.
                    tap.Tapped += (a, ee) =>
                    {
                        var temp = a as Shared.Control.CustomCircleShapeView;
                        if (temp.Flag == 0)
                        {
                            temp.Opacity = 0.5;
                            temp.Flag = 1;
                            if (null != lastOne && !temp.Equals(lastOne))
                            {
                                lastOne.Opacity = 1;
                                lastOne.Flag = 0;
                            }
                            lastOne = temp;
                        }
                    };
                    image.GestureRecognizers.Add(tap);
                    Grid.SetColumn(image, col++);
                    Grid.SetRow(image, i);
                    _gridContent.Children.Add(image);
                    // The slot's placeholder gets OriId i+1, the row number.
                    var frame = CreateFrameContent(i + 1);
                    frame.HasShadow = false;
                    frame.Padding = 0;
                    frame.WidthRequest = singlelineheight;
                    frame.HeightRequest = singlelineheight;
                    var frametap = new TapGestureRecognizer();
                    // A tap on the slot places the selected circle only when one is selected.
                    frametap.Tapped += (a, ee) =>
                    {
                        if (null != lastOne)
                        {
                            GreenImageTappedOnce(a as Frame);
                        }
                    };
                    frame.GestureRecognizers.Add(frametap);
                    frameDic.Add(frame);
                    Grid.SetColumn(frame, col++);
                    Grid.SetRow(frame, i);
                    _gridContent.Children.Add(frame);
                    Grid.SetColumn(labels[i], col++);
                    Grid.SetRow(labels[i], i);
                    _gridContent.Children.Add(labels[i]);
                    // Keyed by the item's OriId, not the row, so frames[k] is the slot beside item
                    // k wherever the shuffle put it.
                    frames.Add(labels[i].OriId, frame);
                }
            }
            else if (!string.IsNullOrEmpty(SubTitle.Image))
            {
                // Reached only when SubTitle.Title is empty; builds the same three-column layout
                // with images, except that rows use the default RowDefinition height instead of
                // Auto.
                var title = SubTitle.Image.Split(new string[] { "||" }, StringSplitOptions.None);
                var labels = new List<Control.CustomImage>();
                for (var i = 0; i < title.Count(); i++)
                {
                    labels.Add(new Control.CustomImage
                    {
                        OriId = i + 1,
                        Source = ResourcePath + title[i] + ".png",
                        WidthRequest = Device.Idiom == TargetIdiom.Phone ? 100 : 120,
                        HeightRequest = Device.Idiom == TargetIdiom.Phone ? 100 : 120,
                    });
                }
                labels = CommonConstant.RandomSort(labels);
                _gridContent.ColumnDefinitions.Add(new ColumnDefinition { Width = singlelineheight });
                _gridContent.ColumnDefinitions.Add(new ColumnDefinition { Width = singlelineheight });
                _gridContent.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                for (var i = 0; i < labels.Count(); i++)
                {
                    var col = 0;
                    _gridContent.RowDefinitions.Add(new RowDefinition());
                    var image = new Shared.Control.CustomCircleShapeView
                    {
                        OriId = i + 1,
                        WidthRequest = singlelineheight,
                        HeightRequest = singlelineheight,
                        HorizontalOptions = LayoutOptions.Fill,
                        VerticalOptions = LayoutOptions.Fill,
                        Color = Color.FromHex("#FFCC33"),
                        Content = new Label { FontSize = 16, Text = $"{i + 1}", HorizontalOptions = LayoutOptions.Fill, VerticalOptions = LayoutOptions.Fill, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center }
                    };
                    imageDic.Add(image);
                    var tap = new TapGestureRecognizer();
                    image.Flag = 0;
                    tap.Tapped += (a, ee) =>
                    {
                        var temp = a as Shared.Control.CustomCircleShapeView;
                        if (temp.Flag == 0)
                        {
                            temp.Opacity = 0.5;
                            temp.Flag = 1;
                            if (null != lastOne && !temp.Equals(lastOne))
                            {
                                lastOne.Opacity = 1;
                                lastOne.Flag = 0;
                            }
                            lastOne = temp;
                        }
                    };
                    image.GestureRecognizers.Add(tap);
                    Grid.SetColumn(image, col++);
                    Grid.SetRow(image, i);
                    _gridContent.Children.Add(image);
                    var frame = CreateFrameContent(i + 1);
                    frame.HasShadow = false;
                    frame.Padding = 0;
                    frame.WidthRequest = singlelineheight;
                    frame.HeightRequest = singlelineheight;
                    var frametap = new TapGestureRecognizer();
                    frametap.Tapped += (a, ee) =>
                    {
                        if (null != lastOne)
                        {
                            GreenImageTappedOnce(a as Frame);
                        }
                    };
                    frame.GestureRecognizers.Add(frametap);
                    frameDic.Add(frame);
                    Grid.SetColumn(frame, col++);
                    Grid.SetRow(frame, i);
                    _gridContent.Children.Add(frame);
                    Grid.SetColumn(labels[i], col++);
                    Grid.SetRow(labels[i], i);
                    _gridContent.Children.Add(labels[i]);
                    frames.Add(labels[i].OriId, frame);
                }
            }
            // Replays the saved answer; empty or single-space entries mean nothing was placed for
            // that position.
            for (var i = 0; i < answer.Count; i++)
            {
                if (!string.IsNullOrEmpty(answer[i]) && answer[i] != " ")
                {
                    // In "L2-1-" templates, entry i is the OriId of the item beside which circle
                    // i+1 was placed. For example, "3|| ||1" puts circle 1 in item 3's slot and
                    // circle 3 in item 1's slot.
                    if (Template.Contains("L2-1-"))
                    {
                        SetFrame((frames[Int32.Parse(answer[i])].Content as Grid), imageDic[i]);
                    }
                    else
                    {
                        // Otherwise, entry i is the circle number placed beside item i+1, so
                        // "2||1" puts circle 2 beside item 1 and circle 1 beside item 2. A
                        // non-numeric entry or one outside 1..n throws.
                        SetFrame((frames[i+1].Content as Grid), imageDic[Int32.Parse(answer[i]) - 1]);
                    }
                }
            }
        }

        /// <summary>
        /// Resets per-exercise state so a repeated Init starts with empty collections and no
        /// selection.
        /// </summary>
        private void InitData()
        {
            frames.Clear();
            singlelineheight = 40;
            lastOne = null;
            frameDic.Clear();
            imageDic.Clear();
        }

        /// <summary>
        /// Needs lastOne to be non-null, which both callers check. It resets the opacity and flag
        /// of the now hidden circle so it looks normal and can be selected again once it returns to
        /// the column.
        /// </summary>
        private void GreenImageTappedOnce(Frame a)
        {
            SetFrame(a.Content as Grid, lastOne);
            lastOne.Opacity = 1;
            lastOne.Flag = 0;
            lastOne = null;
        }

        /// <summary>
        /// Returns a placed circle to the column: it takes the circle number from the frame's slot
        /// (Children[1]), finds the first slot in frameDic carrying that number, shows the
        /// placeholder again and re-shows the matching circle in imageDic. Clearing Content and
        /// setting OriId to -1 marks the slot as empty for GetResult and the tap handlers.
        /// </summary>
        private void GreenImageTappedTwice(Frame frame)
        {
            var image = (frame.Content as Grid).Children[1] as Shared.Control.CustomCircleShapeView;
            foreach (var temp in frameDic)
            {
                if ((((temp).Content as Grid).Children[1] as Shared.Control.CustomCircleShapeView).OriId == image.OriId)
                {
                    Grid grid = (((temp).Content as Grid));
                    (grid.Children[0] as Shared.Control.CustomCircleShapeView).IsVisible = true;
                    (grid.Children[1] as Shared.Control.CustomCircleShapeView).IsVisible = false;
                    // Re-shows the column circle whose number matches the one being removed.
                    foreach (var item in imageDic)
                    {
                        if (item.OriId == image.OriId)
                        {
                            item.IsVisible = true;
                            break;
                        }
                    }
                    (((grid.Children[1] as Shared.Control.CustomCircleShapeView)).Content) = null;
                    (grid.Children[1] as Shared.Control.CustomCircleShapeView).OriId = -1;
                    break;
                }
            }
        }

        /// <summary>
        /// Double-tap handler on a slot. A null Content means the slot is empty, so nothing is
        /// removed; Parent.Parent goes from the slot circle through its grid to the frame.
        /// </summary>
        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                var i = sender as Shared.Control.CustomCircleShapeView;
                if (null == i.Content)
                {
                    return;
                }
                GreenImageTappedTwice((i.Parent.Parent as Frame));
            });
        }

        /// <summary>
        /// Single tap on an occupied slot while a circle is selected: the occupant goes back to the
        /// column first, then the selection is placed. With no selection the tap does nothing.
        /// </summary>
        private void TapGestureRecognizer_SingleTapped(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                if (null != lastOne)
                {
                    var i = sender as Shared.Control.CustomCircleShapeView;
                    if (null == i.Content)
                    {
                        return;
                    }
                    GreenImageTappedTwice(i.Parent.Parent as Frame);
                    GreenImageTappedOnce(i.Parent.Parent as Frame);
                }
            });
        }

        /// <summary>
        /// Expects a grid built by CreateFrameContent (Children[0] is the placeholder, Children[1]
        /// the slot). If the slot is already visible it is occupied, so the circle it held is shown
        /// again in the column before being replaced; for example, placing circle 2 over circle 1
        /// makes circle 1 reappear.
        /// </summary>
        private void SetFrame(Grid grid, Shared.Control.CustomCircleShapeView image)
        {
            if (null != grid && null != grid.Children[0] && null != grid.Children[1])
            {
                if ((grid.Children[1] as Shared.Control.CustomCircleShapeView).IsVisible)
                {
                    var img = grid.Children[1] as Shared.Control.CustomCircleShapeView;
                    var temp = imageDic.FirstOrDefault(x => x.OriId == img.OriId);
                    if (null != temp)
                    {
                        temp.IsVisible = true;
                    }
                }
                image.IsVisible = false;
                (grid.Children[0] as Shared.Control.CustomCircleShapeView).IsVisible = false;
                (grid.Children[1] as Shared.Control.CustomCircleShapeView).IsVisible = true;
                // A new Label copies the number because a view can have only one parent; the
                // circle's own Label stays with the hidden circle.
                var label = new Label
                {
                    Text = (image.Content as Label).Text,
                    FontSize = 16,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.Fill,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                (grid.Children[1] as Shared.Control.CustomCircleShapeView).Content = label;
                (grid.Children[1] as Shared.Control.CustomCircleShapeView).OriId = image.OriId;
                // The occupied slot gets a double tap that removes its circle and a single tap
                // that swaps in the current selection.
                var tap = new TapGestureRecognizer();
                tap.NumberOfTapsRequired = 2;
                tap.Tapped += TapGestureRecognizer_Tapped;
                grid.Children[1].GestureRecognizers.Add(tap);
                var tap1 = new TapGestureRecognizer();
                tap1.NumberOfTapsRequired = 1;
                tap1.Tapped += TapGestureRecognizer_SingleTapped;
                grid.Children[1].GestureRecognizers.Add(tap1);
            }
        }

        /// <summary>
        /// Both circles sit in the same cell, so only one is visible: the green placeholder (OriId
        /// = row number) when the slot is empty, and the yellow slot (OriId -1 until filled) when
        /// it is filled. The order of the two Add calls sets the Children[0] and Children[1]
        /// indexes that every other method depends on.
        /// </summary>
        private Frame CreateFrameContent(int index)
        {
            var grid = new Grid();
            grid.WidthRequest = singlelineheight;
            grid.HeightRequest = singlelineheight;
            grid.Children.Add(new Shared.Control.CustomCircleShapeView 
            { 
                OriId = index, 
                Color = Color.YellowGreen, 
                WidthRequest = singlelineheight, 
                HeightRequest = singlelineheight, 
                HorizontalOptions  = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            }, 0, 0);
            grid.Children.Add(new Shared.Control.CustomCircleShapeView
            {
                OriId = -1,
                Color = Color.FromHex("#FFCC33"),
                WidthRequest = singlelineheight,
                HeightRequest = singlelineheight,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                IsVisible = false
            }, 0, 0);
            var frame = new Frame
            {
                Content = grid
            };
            return frame;
        }

        /// <summary>
        /// Serialises the placements into one "||"-joined entry per position, with " " for a
        /// position left empty.
        /// </summary>
        public override TitleResult GetResult(bool isTimeout)
        {
            string answer = "";
            if (Template.Contains("L2-1-"))
            {
                // For each circle number i, finds the slot holding circle i and writes that slot's
                // key, the item OriId. When no slot matches, FirstOrDefault returns a default pair
                // whose Key is 0, so the check sss>0 writes " " instead.
                for (var i = 1; i < frames.Count + 1; i++)
                {
                    var sss = frames.FirstOrDefault(x => (((x.Value.Content as Grid).Children[1] as Shared.Control.CustomCircleShapeView).OriId == i)).Key;
                    if (sss>0)
                    {
                        answer += sss.ToString() + "||";
                    }
                    else
                    {
                        answer += " ||";
                    }
                }
            }
            else
            {
                // For each item k from 1 to n, writes the number of the circle in its slot, or " "
                // when the slot has no Content.
                for (var i = 1; i < frames.Count + 1; i++)
                {
                    var sss = ((frames[i].Content as Grid).Children[1] as Shared.Control.CustomCircleShapeView);
                    if (null != sss.Content)
                    {
                        answer += (sss.OriId).ToString() + "||";
                    }
                    else
                    {
                        answer += " ||";
                    }
                }
            }
            // TrimEnd drops only trailing separators: "2|| ||1||" becomes "2|| ||1", and "1|| ||"
            // becomes "1|| ", which still splits back into n entries in Init.
            Result.Answer = answer.TrimEnd(new char[] { '|' });
            return Result;
        }

        void HomeworkEntryTapped(object sender, bool e)
        {

        }
    }
}
