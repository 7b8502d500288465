/*
 * Shows a matching exercise: two columns of text or images, side by side in an absolute layout,
 * each item with an orange dot, and the learner joins a left dot to a right dot with a line. Init
 * fills the big title and header images. The first SizeChanged with a positive size works out the
 * column gap from the page width, builds both columns through SetView and redraws any saved
 * answer. Tapping two dots in different columns draws a line and records the pair in
 * linkDictionary, replacing any earlier line at either end; double-tapping an item removes a line
 * at its dot. GetResult turns linkDictionary and any fill-in blanks into the answer string that
 * RefreshLayout reads back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Wellavio.Shared.Model;
using Wellavio.Shared.Control;
using SkiaSharp.Views.Forms;
using Syncfusion.XForms.Buttons;
using Plugin.Toast;
using Wellavio.Shared.Core;
using Wellavio.Shared.Control.SkiaSharp;
using System.Windows.Input;
using Newtonsoft.Json;
using SkiaSharp;
using MvvmCross;
using XFShapeView;
using Shapes = Xamarin.Forms.Shapes;

namespace Wellavio.Shared
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SL7_12 : TemplateBase
    {
        /// <summary>
        /// Set to true by Init when a title is given. Like the two flags below, it raises a
        /// property change only when the value actually changes.
        /// </summary>
        private bool _isHasBigTitle;
        public bool IsHasBigTitle
        {
            get { return _isHasBigTitle; }
            set
            {
                if (_isHasBigTitle != value)
                {
                    _isHasBigTitle = value;
                    OnPropertyChanged();
                }
            }
        }
        private bool _isHasAudio;
        public bool IsHasAudio
        {
            get { return _isHasAudio; }
            set
            {
                if (_isHasAudio != value)
                {
                    _isHasAudio = value;
                    OnPropertyChanged();
                }
            }
        }
        private bool _isHasBigImage;
        public bool IsHasBigImage
        {
            get { return _isHasBigImage; }
            set
            {
                if (_isHasBigImage != value)
                {
                    _isHasBigImage = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Links from a left dot (key) to a right dot (value). A left dot can appear only once as a
        /// key. The tap command also removes any earlier link to the same right dot, so taps keep
        /// each right dot in at most one link.
        /// </summary>
        private Dictionary<CustomShapeView, CustomShapeView> linkDictionary = new Dictionary<CustomShapeView, CustomShapeView>();
        /// <summary>
        /// Dots of column 0, in row order, so index i is the row with OriId i + 1.
        /// </summary>
        private List<CustomShapeView> leftCustomShapeViewList = new List<CustomShapeView>();
        private List<CustomShapeView> rightCustomShapeViewList = new List<CustomShapeView>();
        /// <summary>
        /// Fill-in blanks grouped by 1-based row number. In a text-only layout, blanks from both
        /// columns' row i + 1 share one list, left column first.
        /// </summary>
        private Dictionary<int, List<AnswerLabel>> answerlabels = new Dictionary<int, List<AnswerLabel>>();
        /// <summary>
        /// First dot of a pair being joined, or null when no dot is selected.
        /// </summary>
        private CustomShapeView lastSelectPoint = null;

        /// <summary>
        /// Drawn lines. They are found again only by comparing their end coordinates with dot
        /// centres.
        /// </summary>
        private List<Shapes.Line> Lines = new List<Shapes.Line>();
        /// <summary>
        /// Layout sizes in device-independent units: the gap between an item and its dot, the dot's
        /// diameter, the vertical gap between rows, and the square item size. midWidth is the space
        /// between the two dots and is recomputed in RefreshLayout.
        /// </summary>
        private Double imageToCircle = 8;
        private Double circleWidth = 15;
        private Double betweenHeight = 10;
        private Double _contentWidth = 100;
        private Double midWidth = 40;
        public SL7_12()
        {
            InitializeComponent();
            // Removing the handler before adding it keeps it attached once even if this runs more
            // than once.
            SizeChanged -= SL7_12_SizeChanged;
            SizeChanged += SL7_12_SizeChanged;
        }

        public override void Init()
        {
            // Tablets get larger items and wider row spacing than phones.
            betweenHeight = Device.Idiom == TargetIdiom.Phone ? 10 : 20;
            _contentWidth = Device.Idiom == TargetIdiom.Phone ? 100 : 120;
            CorrectAnswer = SubTitle.Answer;
            if (!string.IsNullOrEmpty(Title))
            {
                // Both "<br>" and "< br >" in the title become line breaks.
                _bigTitleText.Text = Title.Replace("<br>", "\n").Replace("< br >", "\n");
                IsHasBigTitle = true;
            }

            if (!string.IsNullOrEmpty(SubTitle.Audio))
            {
                IsHasAudio = true;
            }
            if (!string.IsNullOrEmpty(Image))
            {
                // The page's Image holds "||"-separated resource names. Each becomes a fixed-size
                // image in the flex layout above the exercise, loaded from ResourcePath + name +
                // ".png".
                var images = Image.Split(new string[] { "||" }, StringSplitOptions.None);
                int l = 0;
                foreach (var item in images)
                {
                    FFImageLoading.Forms.CachedImage cachedImage = new FFImageLoading.Forms.CachedImage();
                    cachedImage.Source = ResourcePath + item + ".png";
                    cachedImage.HeightRequest = Device.Idiom == TargetIdiom.Phone ? 180 : 200;
                    cachedImage.WidthRequest = Device.Idiom == TargetIdiom.Phone ? 180 : 200;
                    HorizontalOptions = LayoutOptions.FillAndExpand;
                    VerticalOptions = LayoutOptions.FillAndExpand;
                    cachedImage.Aspect = Aspect.AspectFit;
                    _flexLayout.Children.Add(cachedImage);
                    l++;
                }
                IsHasBigImage = true;


            }

        }

        /// <summary>
        /// The getter builds a new command on each read. SetView reads it once per row and puts it
        /// on both the item grid and its dot, so either tap passes the dot.
        /// </summary>
        public ICommand ImageTapCommand
        {
            get
            {
                return new FreshAwaitCommand((obj, tcs) =>
                {
                    var customShapeView = (CustomShapeView)obj;
                    // A second tap on a dot in the other column completes a pair. The dot with the
                    // smaller X is treated as the left end, whichever was tapped first.
                    if (lastSelectPoint != null && lastSelectPoint.X != customShapeView.X)
                    {
                        var leftPoint = lastSelectPoint.X > customShapeView.X ? customShapeView : lastSelectPoint;
                        var rightPoint = lastSelectPoint.X > customShapeView.X ? lastSelectPoint : customShapeView;
                        // Ends are the dot centres: rendered X/Y plus half the diameter.
                        Shapes.Line lin = new Shapes.Line()
                        {
                            HorizontalOptions = LayoutOptions.Start,
                            VerticalOptions = LayoutOptions.Start,
                            X1 = leftPoint.X + circleWidth / 2,
                            Y1 = leftPoint.Y + circleWidth / 2,
                            X2 = rightPoint.X + circleWidth / 2,
                            Y2 = rightPoint.Y + circleWidth / 2,
                            Stroke = Brush.DarkBlue,
                            StrokeThickness = 3,
                        };
                        // A line starting at this left centre means the left dot was already
                        // linked. That old line and its dictionary entry are dropped so the new
                        // pair replaces it.
                        var currentLeftLine = Lines.FirstOrDefault(x => x.X1 == lin.X1 && x.Y1 == lin.Y1);
                        if (currentLeftLine != null)
                        {
                            Lines.Remove(currentLeftLine);
                            absoluteLayout.Children.Remove(currentLeftLine);
                            linkDictionary.Remove(leftPoint);
                        }
                        // Likewise, a line ending at the right centre means the right dot already
                        // had a partner. Its link is found by value, because the key is the old
                        // left dot.
                        var currentRightLine = Lines.FirstOrDefault(x => x.X2 == lin.X2 && x.Y2 == lin.Y2);
                        if (currentRightLine != null)
                        {
                            Lines.Remove(currentRightLine);
                            absoluteLayout.Children.Remove(currentRightLine);
                            var dictionaryRightItem = linkDictionary.FirstOrDefault(x => x.Value == rightPoint).Key;
                            linkDictionary.Remove(dictionaryRightItem);
                        }
                        this.linkDictionary.Add(leftPoint, rightPoint);
                        // Inserting at index 0 puts the line before the grids and dots in the
                        // child list, so it is drawn beneath them.
                        absoluteLayout.Children.Insert(0, lin);
                        this.Lines.Add(lin);
                        lastSelectPoint = null;
                    }
                    else
                    {
                        // Tapping the selected dot again deselects it. Tapping another dot in the
                        // same column moves the selection to it.
                        if (lastSelectPoint == customShapeView)
                        {
                            lastSelectPoint = null;
                        }
                        else
                        {
                            lastSelectPoint = customShapeView;
                        }
                    }
                    tcs.SetResult(true);
                });
            }
        }
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Load completion is only raised once the view has a real size.
            if (width > 0 && height > 0)
            {
                RaiseLoadCompleted();
            }
        }
        private void SL7_12_SizeChanged(object sender, EventArgs e)
        {
            // Runs the layout once, on the first positive size. RefreshLayout sets IsLoaded, so
            // later size changes do not rebuild the columns.
            if (Width > 0 && Height > 0)
            {
                if (!IsLoaded)
                {
                    absoluteLayout.WidthRequest = Width;
                    RefreshLayout();
                }
            }
        }
        private void RefreshLayout()
        {
            leftCustomShapeViewList.Clear();
            rightCustomShapeViewList.Clear();
            // The page width minus both margins, two item widths, two dots and two item-to-dot
            // gaps is left for the gap between the dots. Example: phone, Width 400, margin 10: 400
            // - 20 - 16 - 30 - 200 = 134.
            midWidth = Width - absoluteLayout.Margin.Left * 2 - imageToCircle * 2 - circleWidth * 2 - _contentWidth * 2;
            // Text only: each "||" group is a column and its "|" parts are the rows, so "A|B||1|2"
            // gives left A, B and right 1, 2.
            if (!string.IsNullOrEmpty(SubTitle.Title) && string.IsNullOrEmpty(SubTitle.Image))
            {
                var arrayData = SubTitle.Title.Split(new string[] { "||" }, StringSplitOptions.None);
                int j = 0;
                foreach (var item in arrayData)
                {
                    var arrayTwoData = item.Split(new string[] { "|" }, StringSplitOptions.None);
                    SetView(arrayTwoData, j, true);
                    j++;
                }
            }

            // Text and images: here "||" separates rows. Title fills the left column and Image
            // fills the right.
            if (!string.IsNullOrEmpty(SubTitle.Title) && !string.IsNullOrEmpty(SubTitle.Image))
            {
                var array = SubTitle.Title.Split(new string[] { "||" }, StringSplitOptions.None);
                var arrayImage = SubTitle.Image.Split(new string[] { "||" }, StringSplitOptions.None);
                SetView(array, 0, true);
                SetView(arrayImage, 1, false);
            }

            // Images only: split like the text-only case, with each "||" group a column of images.
            if (string.IsNullOrEmpty(SubTitle.Title) && !string.IsNullOrEmpty(SubTitle.Image))
            {
                var arrayImage = SubTitle.Image.Split(new string[] { "||" }, StringSplitOptions.None);
                int j = 0;
                foreach (var item in arrayImage)
                {
                    var arrayTwoData = item.Split(new string[] { "|" }, StringSplitOptions.None);
                    SetView(arrayTwoData, j, false);
                    j++;
                }
            }

            if (!string.IsNullOrEmpty(Result.Answer))
            {
                // A saved answer has one "||" entry per right-hand row, in row order. Each entry
                // is the linked left OriId, followed by "|" and the blank texts when the row has
                // blanks, with " " for a blank left empty.
                var currentAnswer = Result.Answer.Split(new string[] { "||" }, StringSplitOptions.None).ToList();
                for (int i = 0; i < currentAnswer.Count; i++)
                {
                    // A "|" in an entry means the row has blanks. answers[0] is the left id and
                    // answers[1..] fill the row's blanks in order.
                    if (currentAnswer[i].Contains("|"))
                    {
                        var answers = currentAnswer[i].Split(new string[] { "|" }, StringSplitOptions.None).ToList();
                        var leftPoint = leftCustomShapeViewList.FirstOrDefault(x => x.OriId.ToString() == answers[0]);
                        if (leftPoint != null)
                        {
                            // Entry i belongs to right row i, because GetResult writes one entry
                            // per row index.
                            SetLine(leftPoint, rightCustomShapeViewList[i]);
                        }
                        var j = 1;
                        foreach (var item in answerlabels[i + 1])
                        {
                            // A single space marks a blank left empty, so the label keeps its
                            // default text.
                            if (answers[j] != " ")
                            {
                                item.customLabel.Text = answers[j];
                            }
                            j++;
                        }
                    }
                    else
                    {
                        // An entry of " " matches no left OriId, so no line is drawn for that row.
                        var leftPoint = leftCustomShapeViewList.FirstOrDefault(x => x.OriId.ToString() == currentAnswer[i]);
                        if (leftPoint != null)
                        {
                            SetLine(leftPoint, rightCustomShapeViewList[i]);
                        }
                    }
                }

            }
            IsLoaded = true;


        }
        /// <summary>
        /// Draws a restored link. It reads the bounds set in SetView, which are known at once,
        /// whereas the tap path uses the dots' rendered X and Y. If the left dot is already linked,
        /// the line is still drawn but the first link is kept.
        /// </summary>
        private void SetLine(CustomShapeView leftPoint, CustomShapeView rightPoint)
        {
            var leftBounds = AbsoluteLayout.GetLayoutBounds(leftPoint);
            var rightBounds = AbsoluteLayout.GetLayoutBounds(rightPoint);
            Shapes.Line lin = new Shapes.Line()
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                X1 = leftBounds.X + circleWidth / 2,
                Y1 = leftBounds.Y + circleWidth / 2,
                X2 = rightBounds.X + circleWidth / 2,
                Y2 = rightBounds.Y + circleWidth / 2,
                Stroke = Brush.DarkBlue,
                StrokeThickness = 3
            };
            if (!linkDictionary.ContainsKey(leftPoint))
            {
                linkDictionary.Add(leftPoint, rightPoint);
            }
            absoluteLayout.Children.Insert(0, lin);
            Lines.Add(lin);
        }
        /// <summary>
        /// Adds one grey grid and one dot per entry of contentArray, as row i of column columNum,
        /// and wires the taps. Rows and OriIds are 1-based in the same order as the array.
        /// </summary>
        private void SetView(string[] contentArray, int columNum, bool isLabel)
        {
            int i = 0;
            foreach (var item in contentArray)
            {
                Grid grid = new Grid()
                {
                    Padding = 5,
                    BackgroundColor = Color.FromHex("#E8E8E8")
                };


                if (isLabel)
                {
                    // Text with "_" becomes an underline layout with typed blanks, but only for
                    // templates whose name contains "L7-3-2". Its entries are stored under row i +
                    // 1 for GetResult and for restoring.
                    if (item.Contains("_") && Template.Contains("L7-3-2"))
                    {
                        var underLine = new UnderlineLayout(item, false);
                        underLine.SetColor((Color)Application.Current.Resources["DarkCommonTextColor"]);
                        var items = underLine.returnUnderLineEntrys;
                        foreach (var homeworkEntry in items)
                        {
                            //存储答案
                            if (!answerlabels.ContainsKey(i + 1))
                            {
                                answerlabels[i + 1] = new List<AnswerLabel>();
                            }
                            answerlabels[i + 1].Add(new AnswerLabel(homeworkEntry, false));

                        }
                        grid.TabIndex = columNum;
                        grid.Children.Add(underLine);
                    }
                    else
                    {
                        //文字
                        CustomLabel labelGridView = new CustomLabel();
                        labelGridView.OriId = i + 1;
                        labelGridView.Text = item;
                        labelGridView.FontSize = Device.Idiom == TargetIdiom.Phone ? 18 : 20;
                        labelGridView.HorizontalOptions = LayoutOptions.Center;
                        labelGridView.VerticalOptions = LayoutOptions.Center;
                        grid.TabIndex = columNum;
                        grid.Children.Add(labelGridView);
                    }

                }
                else
                {
                    //只有图片
                    CustomImage image = new CustomImage();
                    image.OriId = i + 1;
                    image.Source = ResourcePath + item + ".png";
                    image.HeightRequest = Device.Idiom == TargetIdiom.Phone ? 100 : 120;
                    image.WidthRequest = Device.Idiom == TargetIdiom.Phone ? 100 : 120;
                    image.Aspect = Aspect.AspectFit;
                    grid.TabIndex = columNum;
                    grid.Children.Add(image);
                }
                // Each column step is one item, two dot-and-gap widths and the middle gap. Example
                // on a phone with midWidth 134: column 1 starts at (100 + 46 + 134) * 1 = 280, and
                // row 1 at y = 110.
                AbsoluteLayout.SetLayoutBounds(grid, new Rectangle((_contentWidth + (circleWidth + imageToCircle) * 2 + midWidth) * columNum, (_contentWidth + betweenHeight) * i, _contentWidth, _contentWidth));
                AbsoluteLayout.SetLayoutFlags(grid, AbsoluteLayoutFlags.None);

                CustomShapeView customShapeView = new CustomShapeView();
                if (columNum == 0)
                {
                    customShapeView.OriId = i + 1;
                    customShapeView.ShapeType = ShapeType.Circle;
                    customShapeView.Color = Color.Orange;
                    // The left dot sits just right of its item, vertically centred. With the phone
                    // sizes that is x = 108, y = 42.5 + 110 * i.
                    AbsoluteLayout.SetLayoutBounds(customShapeView, new Rectangle(_contentWidth + imageToCircle, _contentWidth / 2 - circleWidth / 2 + (_contentWidth + betweenHeight) * i, circleWidth, circleWidth));
                    AbsoluteLayout.SetLayoutFlags(customShapeView, AbsoluteLayoutFlags.None);
                }
                else
                {
                    customShapeView.OriId = i + 1;
                    customShapeView.ShapeType = ShapeType.Circle;
                    customShapeView.Color = Color.Orange;
                    // With columNum 1 this is item + middle gap + one dot-and-gap width. On a
                    // phone, 234 + 23 = 257, so the dot ends 8 units before the right item at 280.
                    AbsoluteLayout.SetLayoutBounds(customShapeView, new Rectangle((_contentWidth + midWidth) * columNum + (imageToCircle + circleWidth) * (2 * columNum - 1), _contentWidth / 2 - circleWidth / 2 + (_contentWidth + betweenHeight) * i, circleWidth, circleWidth));
                    AbsoluteLayout.SetLayoutFlags(customShapeView, AbsoluteLayoutFlags.None);
                }

                var gridTapped = new TapGestureRecognizer();
                gridTapped.Command = ImageTapCommand;
                gridTapped.CommandParameter = customShapeView;
                grid.GestureRecognizers.Add(gridTapped);
                customShapeView.GestureRecognizers.Add(gridTapped);
                // This extra tap handler calls HomeworkEntryTapped, which has an empty body.
                var gridGestureRecognizer = new TapGestureRecognizer();
                gridGestureRecognizer.Tapped += (s, args) => HomeworkEntryTapped(s, false);
                grid.GestureRecognizers.Add(gridGestureRecognizer);

                // Only the grid gets the double tap, which removes a line at this row's dot.
                // Tapping the dot itself only selects it.
                var gridTuYuanGestureRecognizer = new TapGestureRecognizer();
                gridTuYuanGestureRecognizer.Command = PicDoubleTapCommand;
                gridTuYuanGestureRecognizer.CommandParameter = customShapeView;
                gridTuYuanGestureRecognizer.NumberOfTapsRequired = 2;
                grid.GestureRecognizers.Add(gridTuYuanGestureRecognizer);
                absoluteLayout.Children.Add(grid);
                absoluteLayout.Children.Add(customShapeView);
                if (columNum == 0)
                {
                    leftCustomShapeViewList.Add(customShapeView);
                }
                else
                {
                    rightCustomShapeViewList.Add(customShapeView);
                }
                i++;
            }
        }
        /// <summary>
        /// Builds one "||"-separated entry per row index, in order. Each entry is the OriId of the
        /// left dot linked to the right dot with OriId i + 1, or a single space if that row has no
        /// link. Rows with blanks then add "|" and each blank's text, or " " for an empty blank, so
        /// its "|" never runs into the "||" between entries.
        /// </summary>
        public override TitleResult GetResult(bool isTimeout)
        {
            var resultStr = "";
            // Iterates up to the longer column, so rows with no right dot still get an entry.
            for (int i = 0; i < Math.Max(leftCustomShapeViewList.Count, rightCustomShapeViewList.Count); i++)
            {
                // Right dots are numbered by row, so value OriId i + 1 finds the link for row i.
                // With no link, Key is null.
                var dictionaryItem = linkDictionary.FirstOrDefault(x => x.Value.OriId == i + 1);
                var leftPoint = dictionaryItem.Key;
                var labels = answerlabels.ContainsKey(i + 1) ? answerlabels[i + 1] : null;
                if (leftPoint != null)
                {
                    if (labels != null)
                    {
                        resultStr += leftPoint.OriId;
                        foreach (var item in labels)
                        {
                            resultStr += "|" + (string.IsNullOrEmpty(item.customLabel.Text) ? " " : item.customLabel.Text);
                        }
                        resultStr += "||";
                    }
                    else
                    {
                        resultStr += leftPoint.OriId + "||";
                    }

                }
                else
                {
                    if (labels != null)
                    {
                        resultStr += " ";
                        foreach (var item in labels)
                        {
                            resultStr += "|" + (string.IsNullOrEmpty(item.customLabel.Text) ? " " : item.customLabel.Text);
                        }
                        resultStr += "||";
                    }
                    else
                    {
                        resultStr += " ||";
                    }
                }

            }
            // Removing the trailing separators avoids an empty last entry. Example: row 1 linked
            // to left 2, row 2 unlinked, row 3 linked to left 1 gives "2|| ||1||", stored as "2||
            // ||1".
            Result.Answer = resultStr.TrimEnd('|');
            return Result;
        }


        void HomeworkEntryTapped(object sender, bool e)
        {
        }

        public ICommand PicDoubleTapCommand
        {
            get
            {
                // The lookup and removal run on the main thread because they change the layout's
                // children. The command's task completes only after that.
                return new FreshAwaitCommand((obj, tcs) =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        var currentPoint = (CustomShapeView)obj;

                        // A line whose start or end point is this dot's centre matches. Since X1/Y1
                        // are always the left end, that is a line drawn from or to this dot.
                        var line = Lines.FirstOrDefault(x => (x.X1 == currentPoint.X + circleWidth / 2 && x.Y1 == currentPoint.Y + circleWidth / 2) || (x.X2 == currentPoint.X + circleWidth / 2 && x.Y2 == currentPoint.Y + circleWidth / 2));
                        if (line != null)
                        {
                            Lines.Remove(line);
                            // If the dot is a left end it is the key itself. Otherwise the key is
                            // found by looking for the dot as a value.
                            var item = linkDictionary.ContainsKey(currentPoint) ? currentPoint : linkDictionary.FirstOrDefault(x => x.Value == currentPoint).Key;
                            if (item != null)
                            {
                                linkDictionary.Remove(item);
                            }
                            absoluteLayout.Children.Remove(line);
                        }
                        tcs.SetResult(true);
                    });
                });
            }
        }
    }
}
