/*
 * Builds a three-column matching exercise: entries from SubTitle.Title and SubTitle.Image become
 * labels or pictures in columns 0 to 2 of an absolute layout, each with orange dots facing its
 * neighbouring columns, and a line joins two dots when the learner taps items in adjacent columns.
 * Init fills the big title, the audio flag and the large pictures, and the first SizeChanged with
 * a real size runs RefreshLayout, which places the columns through SetView and redraws a saved
 * answer through SetLine. Taps reach LineToObject through ImageTapCommand, and double taps reach
 * DeleteLine through PicDoubleTapCommand. Each link is kept both as a Line in Lines and as a
 * left-dot to right-dot pair in linkDictionary, which GetResult turns into the answer string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Wellavio.Shared.Control;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Xamarin.Forms;
using XFShapeView;
using Line = Xamarin.Forms.Shapes.Line;

namespace Wellavio.Shared
{
    public partial class SL7_13 : TemplateBase
    {
        public SL7_13()
        {
            InitializeComponent();
            // Three columns need more than the view's width (see the trace in RefreshLayout), and
            // rows run downward, so scrolling is allowed both ways.
            Orientation = ScrollOrientation.Both;
            // Removing the handler before adding it keeps at most one subscription of it.
            SizeChanged -= SL7_12_SizeChanged;
            SizeChanged += SL7_12_SizeChanged;
        }

        private bool _isHasBigTitle;

        public bool IsHasBigTitle
        {
            get { return _isHasBigTitle; }
            set
            {
                if (_isHasBigTitle == value)
                    return;
                _isHasBigTitle = value;
                OnPropertyChanged(nameof(IsHasBigTitle));
            }
        }

        private bool _isHasAudio;

        public bool IsHasAudio
        {
            get { return _isHasAudio; }
            set
            {
                if (_isHasAudio == value)
                    return;
                _isHasAudio = value;
                OnPropertyChanged(nameof(IsHasAudio));
            }
        }

        private bool _isHasBigImage;

        public bool IsHasBigImage
        {
            get { return _isHasBigImage; }
            set
            {
                if (_isHasBigImage == value)
                    return;
                _isHasBigImage = value;
                OnPropertyChanged(nameof(IsHasBigImage));
            }
        }

        /// <summary>
        /// Holds one entry per item, with OriId as its 1-based row and ColumNum as 0, 1 or 2. Taps
        /// find entries by ItemGrid, and answer replay finds them by column and OriId.
        /// </summary>
        public List<ObjectDetail> ObjectDetailList = new List<ObjectDetail>();
        /// <summary>
        /// imageToCircle is the gap between an item's edge and its dot, circleWidth is the dot
        /// diameter, betweenHeight is the gap between rows, and _contentWidth is the side of each
        /// square item.
        /// </summary>
        private double imageToCircle = 8;
        private double circleWidth = 15;
        private double betweenHeight = 10;
        private double _contentWidth = 100;
        /// <summary>
        /// midWidth ends up as the horizontal distance between a column's right dot and the next
        /// column's left dot.
        /// </summary>
        private double midWidth = 40;
        /// <summary>
        /// Holds the first item of a pending tap pair, or null when nothing is chosen.
        /// </summary>
        private ObjectDetail LastSelectObject;
        /// <summary>
        /// Each key is the dot at the left end of a link (a column 0 dot or a column 1 right dot),
        /// and its value is the left dot of the linked item in the next column. GetResult reads
        /// links only from here.
        /// </summary>
        private Dictionary<CustomShapeView, CustomShapeView> linkDictionary = new Dictionary<CustomShapeView, CustomShapeView>();
        /// <summary>
        /// Lines are matched back to dots by comparing their end coordinates with dot centres.
        /// </summary>
        private List<Line> Lines = new List<Line>();
        public override void Init()
        {
            // Phones get a 10 row gap and 100 item side, and other idioms get 20 and 120.
            betweenHeight = Device.Idiom == TargetIdiom.Phone ? 10 : 20;
            _contentWidth = Device.Idiom == TargetIdiom.Phone ? 100 : 120;

            CorrectAnswer = SubTitle.Answer;

            if (!string.IsNullOrEmpty(Title))
            {
                // Both spellings of the break tag become newlines.
                _bigTitleText.Text = Title.Replace("<br>", "\n").Replace("< br >", "\n");
            }

            if (!string.IsNullOrEmpty(SubTitle.Audio))
            {
                IsHasAudio = true;
            }

            if (!string.IsNullOrEmpty(Image))
            {
                // Large pictures are separated by "||". Each becomes a 180 (phone) or 200 square
                // image in _flexLayout.
                var images = Image.Split(new string[] { "||" }, StringSplitOptions.None);
                foreach (var img in images)
                {
                    var cachedImage = new FFImageLoading.Forms.CachedImage()
                    {
                        Source = img,
                        HeightRequest = Device.Idiom == TargetIdiom.Phone ? 180 : 200,
                        WidthRequest = Device.Idiom == TargetIdiom.Phone ? 180 : 200,
                        Aspect = Aspect.AspectFit,
                    };
                    HorizontalOptions = LayoutOptions.FillAndExpand;
                    VerticalOptions = LayoutOptions.FillAndExpand;
                    _flexLayout.Children.Add(cachedImage);
                }
                IsHasBigImage = true;
            }
        }

        /// <summary>
        /// Zero or negative sizes are skipped; every later allocation with a real size calls
        /// RaiseLoadCompleted again.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            if (width <= 0 || height <= 0)
            {
                return;
            }
            
            RaiseLoadCompleted();
        }

        void SL7_12_SizeChanged(object sender, EventArgs e)
        {
            // IsLoaded is set at the end of RefreshLayout, so the columns are built only on the
            // first SizeChanged that has a real width and height.
            if (Width > 0 && Height > 0 && !IsLoaded)
            {
                RefreshLayout();
            }
        }

        private void RefreshLayout()
        {
            ObjectDetailList.Clear();
            // For example, on a phone 400 wide: 400 - 40 - 16 - 30 - 200 = 114, which is exactly
            // the gap SetView leaves between facing dots.
            midWidth = Width - 20 - 20 - imageToCircle * 2 - circleWidth * 2 - _contentWidth * 2;
            string[] images;
            // With text only, each "||" group is one column and "|" separates its items, all shown
            // as labels. For example, "A|B||C|D||E|F" gives three columns of two rows.
            if (!string.IsNullOrEmpty(SubTitle.Title) && string.IsNullOrEmpty(SubTitle.Image))
            {
                images = SubTitle.Title.Split(new string[] { "||" }, StringSplitOptions.None);
                var i = 0;
                foreach (var img in images)
                {
                    var citem = img.Split(new string[] { "|" }, StringSplitOptions.None);
                    SetView(citem, i, true);
                    i++;
                }
            }

            // With both sources, Template decides which source fills which column. A source that
            // fills two columns is split by "||" into two groups and each group by "|". A source
            // that fills one column is split only by "||", so its items are separated by "||". Any
            // other Template value adds no columns here.
            if (!string.IsNullOrEmpty(SubTitle.Title) && !string.IsNullOrEmpty(SubTitle.Image))
            {
                switch (Template)
                {
                    case "L7-4-1":
                        images = SubTitle.Image.Split(new string[] { "||" }, StringSplitOptions.None);
                        var citem11 = images[0].Split(new string[] { "|" }, StringSplitOptions.None);
                        SetView(citem11, 0, false);
                        var titles1 = SubTitle.Title.Split(new string[] { "||" }, StringSplitOptions.None);
                        SetView(titles1, 1, true);
                        citem11 = images[1].Split(new string[] { "|" }, StringSplitOptions.None);
                        SetView(citem11, 2, false);
                        break;
                    case "L7-4-2":
                        images = SubTitle.Title.Split(new string[] { "||" }, StringSplitOptions.None);
                        SetView(images, 0, true);
                        images = SubTitle.Image.Split(new string[] { "||" }, StringSplitOptions.None);
                        var citem21 = images[0].Split(new string[] { "|" }, StringSplitOptions.None);
                        SetView(citem21, 1, false);
                        citem21 = images[1].Split(new string[] { "|" }, StringSplitOptions.None);
                        SetView(citem21, 2, false);
                        break;
                    case "L7-4-3":
                        images = SubTitle.Image.Split(new string[] { "||" }, StringSplitOptions.None);
                        var citem31 = images[0].Split(new string[] { "|" }, StringSplitOptions.None);
                        SetView(citem31, 0, false);
                        citem31 = images[1].Split(new string[] { "|" }, StringSplitOptions.None);
                        SetView(citem31, 1, false);
                        images = SubTitle.Title.Split(new string[] { "||" }, StringSplitOptions.None);
                        SetView(images, 2, true);
                        break;
                    case "L7-4-4":
                        images = SubTitle.Title.Split(new string[] { "||" }, StringSplitOptions.None);
                        var citem41 = images[0].Split(new string[] { "|" }, StringSplitOptions.None);
                        SetView(citem41, 0, true);
                        var images2 = SubTitle.Image.Split(new string[] { "||" }, StringSplitOptions.None);
                        SetView(images2, 1, true);
                        citem41 = images[1].Split(new string[] { "|" }, StringSplitOptions.None);
                        SetView(citem41, 2, true);
                        break;
                    case "L7-4-5":
                        images = SubTitle.Image.Split(new string[] { "||" }, StringSplitOptions.None);
                        SetView(images, 0, true);
                        images = SubTitle.Title.Split(new string[] { "||" }, StringSplitOptions.None);
                        var citem51 = images[0].Split(new string[] { "|" }, StringSplitOptions.None);
                        SetView(citem51, 1, true);
                        citem51 = images[1].Split(new string[] { "|" }, StringSplitOptions.None);
                        SetView(citem51, 2, true);
                        break;
                    case "L7-4-6":
                        images = SubTitle.Title.Split(new string[] { "||" }, StringSplitOptions.None);
                        var citem61 = images[0].Split(new string[] { "|" }, StringSplitOptions.None);
                        SetView(citem61, 0, true);
                        citem61 = images[1].Split(new string[] { "|" }, StringSplitOptions.None);
                        SetView(citem61, 1, true);
                        var images3 = SubTitle.Image.Split(new string[] { "||" }, StringSplitOptions.None);
                        SetView(images3, 2, true);
                        break;
                }

            }

            // With pictures only, the split rule is the same as for text, but every item is an
            // image.
            if (string.IsNullOrEmpty(SubTitle.Title) && !string.IsNullOrEmpty(SubTitle.Image))
            {
                images = SubTitle.Image.Split(new string[] { "||" }, StringSplitOptions.None);
                var i = 0;
                foreach (var img in images)
                {
                    var citem = img.Split(new string[] { "|" }, StringSplitOptions.None);
                    SetView(citem, i, false);
                    i++;
                }
            }

            //显示结果
            if (!string.IsNullOrEmpty(Result.Answer))
            {
                var ansList = Result.Answer.Split(new string[] { "||" }, StringSplitOptions.None).ToList();
                // A two-part answer lists, per column 0 item in order, the OriId it links to in
                // column 1. The second part does the same from column 1 to column 2, with " "
                // marking an item with no link. For example, "2| |1||3|1|2". Only this form has
                // unlinked items, so only it contains " ".
                if (ansList.Count == 2 && Result.Answer.Contains(" "))
                {
                    var leftAnswer = ansList[0].Split(new string[] { "|" }, StringSplitOptions.None).ToList();
                    var rightAnswer = ansList[1].Split(new string[] { "|" }, StringSplitOptions.None).ToList();
                    for (int j = 0; j < leftAnswer.Count; j++)
                    {
                        if (leftAnswer[j] != " ")
                        {
                            // Position j in the first part belongs to column 0 row j+1, and its
                            // value is the OriId in column 1.
                            var leftOitem = ObjectDetailList.FirstOrDefault(x => x.ColumNum == 0 && x.OriId == j + 1);
                            var rightOitem = ObjectDetailList.FirstOrDefault(x => x.ColumNum == 1 && x.OriId.ToString() == leftAnswer[j]);
                            SetLine(leftOitem.RightPoint, rightOitem.LeftPoint);
                        }
                    }

                    for (int j = 0; j < rightAnswer.Count; j++)
                    {
                        if (rightAnswer[j] != " ")
                        {
                            var leftOitem = ObjectDetailList.FirstOrDefault(x => x.ColumNum == 1 && x.OriId == j + 1);
                            var rightOitem = ObjectDetailList.FirstOrDefault(x => x.ColumNum == 2 && x.OriId.ToString() == rightAnswer[j]);
                            SetLine(leftOitem.RightPoint, rightOitem.LeftPoint);
                        }
                    }
                }
                else
                {
                    // The full form has one "||" group per column 0 row j+1, holding the column 1
                    // OriId and then the column 2 OriId. For example, "2|1||1|2" draws row 1 to 2
                    // to 1 and row 2 to 1 to 2. GetResult writes this form when every link is
                    // made.
                    for (int j = 0; j < ansList.Count; j++)
                    {
                        var ans = ansList[j].Split(new string[] { "|" }, StringSplitOptions.None).ToList();
                        var item1 = ObjectDetailList.FirstOrDefault(x => x.ColumNum == 0 && x.OriId == j + 1);
                        var item2 = ObjectDetailList.FirstOrDefault(x => x.ColumNum == 1 && x.OriId.ToString() == ans[0]);
                        var item3 = ObjectDetailList.FirstOrDefault(x => x.ColumNum == 2 && x.OriId.ToString() == ans[1]);
                        SetLine(item1.RightPoint, item2.LeftPoint);
                        SetLine(item2.RightPoint, item3.LeftPoint);
                    }
                }                
            }

            // Marks the layout as built so later size changes do not rebuild it.
            IsLoaded = true;
        }

        /// <summary>
        /// Draws a replayed link. Positions come from the bounds SetView assigned, which exist
        /// before any layout pass has moved the dots, and each end sits at a dot's centre (bounds
        /// plus half of circleWidth).
        /// </summary>
        private void SetLine(CustomShapeView leftPoint, CustomShapeView rightPoint)
        {
            var leftBounds = AbsoluteLayout.GetLayoutBounds(leftPoint);
            var rightBounds = AbsoluteLayout.GetLayoutBounds(rightPoint);
            Line line = new Line()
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
            // If a saved answer names the same left dot twice, both lines are drawn, but only the
            // first pair is kept for GetResult.
            if ((!this.linkDictionary.ContainsKey(leftPoint)))
            {
                this.linkDictionary.Add(leftPoint, rightPoint);
            }
            // Inserting at index 0 draws the line beneath the items and dots, which are added
            // later in the children list.
            this.absoluteLayout.Children.Insert(0, line);
            this.Lines.Add(line);
        }

        /// <summary>
        /// Builds one column: each entry of contentArray becomes row i (OriId i+1) with a grey
        /// square, its dot or dots, three tap recognizers and an ObjectDetail entry.
        /// </summary>
        private void SetView(string[] contentArray, int columNum, bool isLabel)
        {
            int i = 0;
            foreach (var c in contentArray)
            {
                Grid imgIconGrid = new Grid()
                {
                    Padding = 5,
                    BackgroundColor = Color.FromHex("#E8E8E8"),
                };
                if (!isLabel)
                {
                    // Picture entries are file names, with ResourcePath placed before them and
                    // ".png" after them.
                    var cachedImage = new CustomImage()
                    {
                        OriId = i + 1,
                        Source = ResourcePath + c + ".png",
                        HeightRequest = Device.Idiom == TargetIdiom.Phone ? 100 : 120,
                        WidthRequest = Device.Idiom == TargetIdiom.Phone ? 100 : 120,
                        Aspect = Aspect.AspectFit
                    };
                    imgIconGrid.TabIndex = columNum;
                    imgIconGrid.Children.Add(cachedImage);
                }
                else
                {
                    CustomLabel label = new CustomLabel()
                    {
                        OriId = i + 1,
                        Text = c,
                        FontSize = Device.Idiom == TargetIdiom.Phone ? 18 : 20,
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.Center

                    };
                    imgIconGrid.TabIndex = columNum;
                    imgIconGrid.Children.Add(label);
                }
                
                // The item's x position is columNum times a stride of item, two dot gaps, two dots
                // and midWidth, and y is the row times item plus row gap. For example, on a phone
                // 400 wide the stride is 100 + 46 + 114 = 260, so column 2 row 1 sits at (520,
                // 110).
                AbsoluteLayout.SetLayoutBounds(imgIconGrid, new Xamarin.Forms.Rectangle((_contentWidth + (circleWidth + imageToCircle) * 2 + midWidth) * columNum, (_contentWidth + betweenHeight) * i, _contentWidth, _contentWidth));
                AbsoluteLayout.SetLayoutFlags(imgIconGrid, AbsoluteLayoutFlags.None);
                
                // Column 0 and column 2 items each use only the leftPoint variable for their
                // single dot. Only column 1 shows both dots.
                var leftPoint = new CustomShapeView();
                var rightPoint = new CustomShapeView();
                if (columNum == 0)
                {
                    leftPoint.OriId = i + 1;
                    leftPoint.ColumNum = columNum;
                    leftPoint.ShapeType = ShapeType.Circle;
                    leftPoint.Color = Color.Orange;

                    // The column 0 dot sits 8 after the item's right edge, at x 108 on a phone,
                    // and is centred on the row: y = 50 - 7.5 + 110 * i.
                    AbsoluteLayout.SetLayoutBounds(leftPoint, new Rectangle((_contentWidth + imageToCircle), _contentWidth/2 - circleWidth/2 + (_contentWidth + betweenHeight) * i, circleWidth, circleWidth));
                    AbsoluteLayout.SetLayoutFlags(leftPoint, AbsoluteLayoutFlags.None);
                }
                else
                {
                    if (columNum == 1)
                    {
                        rightPoint.OriId = i + 1;
                        rightPoint.ColumNum = columNum;
                        rightPoint.ShapeType = ShapeType.Circle;
                        rightPoint.Color = Color.Orange;

                        // The column 1 right dot sits 8 after the item's right edge: with the
                        // trace above, 200 + 24 + 30 + 114 = 368, since the item ends at 360.
                        AbsoluteLayout.SetLayoutBounds(rightPoint, new Rectangle((columNum + 1) * _contentWidth + (2 * columNum + 1) * imageToCircle + 2 * columNum * circleWidth + midWidth * columNum, _contentWidth / 2 - circleWidth / 2 + (_contentWidth + betweenHeight) * i, circleWidth, circleWidth));
                        AbsoluteLayout.SetLayoutFlags(rightPoint, AbsoluteLayoutFlags.None);
                    }

                    leftPoint.OriId = i + 1;
                    leftPoint.ColumNum = columNum;
                    leftPoint.ShapeType = ShapeType.Circle;
                    leftPoint.Color = Color.Orange;

                    // The left dot ends 8 before its item: column 1 gives 214 + 23 = 237 (ending
                    // 252, item at 260), and column 2 gives 428 + 69 = 497 (ending 512, item at
                    // 520).
                    AbsoluteLayout.SetLayoutBounds(leftPoint, new Rectangle((_contentWidth + midWidth) * columNum + (imageToCircle + circleWidth) * (2 * columNum - 1), _contentWidth / 2 - circleWidth / 2 + (_contentWidth + betweenHeight) * i, circleWidth, circleWidth));
                    AbsoluteLayout.SetLayoutFlags(leftPoint, AbsoluteLayoutFlags.None);
                }

                // Both this recognizer and longPress fire on a single tap, so one tap both feeds
                // the pairing logic and toggles dimming. A double tap runs PicDoubleTapCommand.
                var tap = new TapGestureRecognizer();
                tap.Command = ImageTapCommand;
                tap.CommandParameter = imgIconGrid;

                var longPress = new TapGestureRecognizer();
                longPress.Tapped += LongPress_Tapped;
                imgIconGrid.GestureRecognizers.Add(longPress);

                imgIconGrid.GestureRecognizers.Add(tap);
                var picdoubletap = new TapGestureRecognizer();
                picdoubletap.Command = PicDoubleTapCommand;
                picdoubletap.CommandParameter = imgIconGrid;
                picdoubletap.NumberOfTapsRequired = 2;
                imgIconGrid.GestureRecognizers.Add(picdoubletap);

                absoluteLayout.Children.Add(imgIconGrid);
                absoluteLayout.Children.Add(leftPoint);
                if (columNum == 1)
                {
                    absoluteLayout.Children.Add(rightPoint);
                }
                // Column 0 stores its one dot as RightPoint, because the dot sits to the right of
                // the item. Column 2 stores its dot as LeftPoint.
                if (columNum == 0)
                {
                    ObjectDetailList.Add(new ObjectDetail()
                    {
                        OriId = i+1,
                        ColumNum = columNum,
                        ItemGrid = imgIconGrid,
                        RightPoint = leftPoint
                    });
                }
                else if(columNum == 1)
                {
                    ObjectDetailList.Add(new ObjectDetail()
                    {
                        OriId = i + 1,
                        ColumNum = columNum,
                        ItemGrid = imgIconGrid,
                        LeftPoint = leftPoint,
                        RightPoint = rightPoint
                    });
                }
                else
                {
                    ObjectDetailList.Add(new ObjectDetail()
                    {
                        OriId = i + 1,
                        ColumNum = columNum,
                        ItemGrid = imgIconGrid,
                        LeftPoint = leftPoint
                    });
                }
               
                i++;
            }
        }

        /// <summary>
        /// Each read builds a new command. The first tap stores an item and the second tap on a
        /// neighbouring column draws the link. Every path completes tcs.
        /// </summary>
        public ICommand ImageTapCommand
        {
            get
            {
                return new FreshAwaitCommand((obj, tcs) =>
                {
                    Grid currentGrid = (Grid)obj;
                    ObjectDetail oitem = ObjectDetailList.FirstOrDefault(x => x.ItemGrid == currentGrid);
                    // The first tap selects the item. Tapping the same item again clears the
                    // selection.
                    if (LastSelectObject == null || LastSelectObject == oitem)
                    {
                        if (LastSelectObject == oitem)
                        {
                            LastSelectObject = null;
                        }
                        else
                        {
                            LastSelectObject = oitem;
                        }
                    }
                    else
                    {
                        // Columns 0 and 2 are not neighbours, so the tap is ignored and the
                        // earlier selection stays.
                        if (Math.Abs(LastSelectObject.ColumNum - oitem.ColumNum) > 1)
                        {
                            tcs.SetResult(true);
                            return;
                        }

                        // The link always runs from the left item's RightPoint to the right item's
                        // LeftPoint, whichever item was tapped first. A tap on another item in the
                        // same column matches neither branch and leaves the first selection in
                        // place.
                        if ((LastSelectObject.ColumNum == 0 && oitem.ColumNum == 1) || (LastSelectObject.ColumNum == 1 && oitem.ColumNum == 2))
                        {
                            var leftPoint = LastSelectObject.RightPoint;
                            var rightPoint = oitem.LeftPoint;

                            LineToObject(leftPoint, rightPoint);

                            LastSelectObject = null;
                        }
                        else if ((LastSelectObject.ColumNum == 1 && oitem.ColumNum == 0) || (LastSelectObject.ColumNum == 2 && oitem.ColumNum == 1))
                        {
                            var leftPoint = oitem.RightPoint;
                            var rightPoint = LastSelectObject.LeftPoint;

                            LineToObject(leftPoint, rightPoint);

                            LastSelectObject = null;
                        }
                    }

                    tcs.SetResult(true);
                });
            }
        }

        private Grid _tappedGrid;

        /// <summary>
        /// The tapped picture shows as chosen (dimmed) until another one is tapped; a second tap
        /// on it shows it plain again.
        /// </summary>
        private void LongPress_Tapped(object sender, EventArgs e)
        {
            var grid = sender as Grid;
            if (_tappedGrid != null)
                _tappedGrid.Opacity = 1;
            // Tapping the dimmed grid again clears _tappedGrid. Tapping another grid moves the
            // dimming to it.
            _tappedGrid = _tappedGrid == grid ? null : grid;
            if (_tappedGrid != null)
                _tappedGrid.Opacity = 0.5;
        }

        /// <summary>
        /// Draws a tapped link using the dots' laid-out X and Y. The new link first replaces any
        /// line already leaving leftPoint or arriving at rightPoint, so each of these dots keeps
        /// one line.
        /// </summary>
        private void LineToObject(CustomShapeView leftPoint, CustomShapeView rightPoint)
        {
            Line line = new Line()
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                X1 = leftPoint.X + circleWidth / 2,
                Y1 = leftPoint.Y + circleWidth / 2,
                X2 = rightPoint.X + circleWidth / 2,
                Y2 = rightPoint.Y + circleWidth / 2,
                Stroke = Brush.DarkBlue,
                StrokeThickness = 3
            };

            // A line leaving leftPoint is found by its start matching the dot centre; its
            // dictionary entry is keyed by leftPoint.
            var item = Lines.FirstOrDefault(x => x.X1 == leftPoint.X + circleWidth / 2 && x.Y1 == leftPoint.Y + circleWidth / 2);
            if (item != null)
            {
                Lines.Remove(item);
                this.absoluteLayout.Children.Remove(item);
                this.linkDictionary.Remove(leftPoint);
            }
            // A line arriving at rightPoint has its entry found by value, because rightPoint is
            // never a key.
            var item2 = Lines.FirstOrDefault(x => x.X2 == rightPoint.X + circleWidth / 2 && x.Y2 == rightPoint.Y + circleWidth / 2);
            if (item2 != null)
            {
                Lines.Remove(item2);
                this.absoluteLayout.Children.Remove(item2);
                var olditem = this.linkDictionary.FirstOrDefault(x => x.Value == rightPoint).Key;
                this.linkDictionary.Remove(olditem);
            }

            // The pair is keyed by the left dot, the same shape SetLine writes and GetResult
            // reads.
            this.linkDictionary.Add(leftPoint, rightPoint);
            this.absoluteLayout.Children.Insert(0, line);
            this.Lines.Add(line);
        }

        public ICommand PicDoubleTapCommand
        {
            get
            {
                return new FreshAwaitCommand((obj, tcs) =>
                {
                    // The callback runs on the main thread because it removes children from the
                    // layout; tcs completes there.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        Grid currentGrid = (Grid)obj;
                        var oitem = ObjectDetailList.FirstOrDefault(x => x.ItemGrid == currentGrid);
                        // A column 0 item has only a right dot and a column 2 item only a left
                        // dot. A column 1 item clears both sides.
                        if (oitem.ColumNum == 0)
                        {
                            DeleteLine(oitem.RightPoint);
                        }
                        else if (oitem.ColumNum == 1)
                        {
                            DeleteLine(oitem.LeftPoint);
                            DeleteLine(oitem.RightPoint);
                        }
                        else
                        {
                            DeleteLine(oitem.LeftPoint);
                        }

                        tcs.SetResult(true);

                    });
                }
                );
            }
        }

        /// <summary>
        /// Removes a line whose start (X1/Y1) or end (X2/Y2) is at this dot's centre, so it clears
        /// links where currentPoint is either end.
        /// </summary>
        private void DeleteLine(CustomShapeView currentPoint)
        {
            // Only the first matching line is removed per call.
            var item = Lines.FirstOrDefault(x => (x.X1 == currentPoint.X + circleWidth / 2 && x.Y1 == currentPoint.Y + circleWidth / 2) || (x.X2 == currentPoint.X + circleWidth / 2 && x.Y2 == currentPoint.Y + circleWidth / 2));
            if (item != null)
            {
                Lines.Remove(item);
                // The entry is keyed by the left end, or looked up by its value, the right end.
                var leftPoint = this.linkDictionary.ContainsKey(currentPoint) ? currentPoint : this.linkDictionary.FirstOrDefault(x => x.Value == currentPoint).Key;
                if (leftPoint != null)
                {
                    this.linkDictionary.Remove(leftPoint);
                }

                this.absoluteLayout.Children.Remove(item);
            }
        }

        /// <summary>
        /// Encodes the links as the answer string that RefreshLayout can read back.
        /// </summary>
        public override TitleResult GetResult(bool isTimeout)
        {
            var ans = "";
            // With n rows in each of three columns there are 3n items and 2n possible links. For
            // example, 4 rows give 12 / 3 * 2 = 8. An empty list gives 0, which matches an empty
            // dictionary and yields an empty answer.
            var allcount = ObjectDetailList.Count / 3 * 2;
            // When every left dot has a link, the full form is written: one "|"-joined pair of
            // column 1 and column 2 OriIds per column 0 row.
            if (linkDictionary.Count == allcount)
            {
                for (int i = 0; i < allcount / 2; i++)
                {
                    var item = linkDictionary.FirstOrDefault(x => x.Key.OriId == i + 1 && x.Key.ColumNum == 0).Value;
                    // item is the column 1 left dot linked from row i+1. The lookup then finds the
                    // same item's right dot by OriId, since both dots of a column 1 item share it,
                    // and takes its column 2 partner.
                    var ritem = linkDictionary.FirstOrDefault(x => x.Key.OriId == item.OriId && x.Key.ColumNum == 1).Value;

                    ans += item.OriId + "|" + ritem.OriId + "||";
                }
            }
            else
            {
                // Otherwise the two-part form lists, per row, the column 1 partner of each column
                // 0 item, then the column 2 partner of each column 1 item, with " " for a missing
                // link.
                for (int i = 0; i < allcount / 2; i++)
                {
                    var item = linkDictionary.FirstOrDefault(x => x.Key.OriId == i + 1 && x.Key.ColumNum == 0).Value;
                    if (item != null)
                    {
                        ans += item.OriId + "|";
                    }
                    else
                    {
                        ans += " " + "|";
                    }

                }

                // Drops the trailing "|" of the first part before the "||" separator.
                ans = ans.Remove(ans.LastIndexOf("|"));
                ans += "||";

                for (int i = 0; i < allcount / 2; i++)
                {
                    var item = linkDictionary.FirstOrDefault(x => x.Key.OriId == i + 1 && x.Key.ColumNum == 1).Value;
                    if (item != null)
                    {
                        ans += item.OriId + "|";
                    }
                    else
                    {
                        ans += " " + "|";
                    }
                }
            }


            // For example, two rows with all links give "2|1||1|2||", which is trimmed to
            // "2|1||1|2". A partial answer such as "2| ||1| |" becomes "2| ||1| ", which keeps its
            // spaces for RefreshLayout to detect.
            Result.Answer = ans.TrimEnd('|');

            return Result;
        }
    }
}
