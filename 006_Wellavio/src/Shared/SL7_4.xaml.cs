/*
 * Builds a three-column matching exercise. Each column is a stack of square cells, showing labels
 * or images, with small circles beside them. The learner links an item to one in a neighbouring
 * column by tapping the two in turn, and double-taps to remove links. On the first sized layout,
 * RefreshLayout uses the template name to choose which of SubTitle.Title and SubTitle.Image feed
 * columns 0, 1 and 2, and SetView records every cell in ObjectDetailList. Links are kept twice: as
 * Line shapes in Lines and the absolute layout, and as start-to-end circle pairs in
 * linkDictionary. GetResult writes linkDictionary into Result.Answer, and RefreshAnswer reads that
 * string back to redraw the lines through SetLine.
 */
#pragma warning disable IDE1006 // 命名样式

namespace Wellavio.Shared
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Input;
    using Wellavio.Shared.Control;
    using Wellavio.Shared.Core;
    using Wellavio.Shared.Model;
    using Xamarin.Forms;
    using Xamarin.Forms.Shapes;
    using Rectangle = Xamarin.Forms.Rectangle;

#pragma warning disable IDE1006
    public partial class SL7_4 : TemplateBase
    {
        /// <summary>
        /// Image names for the extra first column of template L7-3-8. Each is loaded as
        /// ResourcePath plus the name plus ".png", at size 50.
        /// </summary>
        private string[] numberArray = { "a1", "a2", "a3", "a4", "a5" };
        /// <summary>
        /// Label texts for the third column of L7-3-7, whose circles may take several links at
        /// once.
        /// </summary>
        private string[] yesNoArray = { "yes", "no" };
        /// <summary>
        /// One entry per built cell, holding its column, its 1-based row OriId, its grid and the
        /// circles it owns. Tapping, line drawing and answer building all find cells through this
        /// list.
        /// </summary>
        public List<ObjectDetail> ObjectDetailList = new List<ObjectDetail>();
        /// <summary>
        /// Maps the start circle of each link to its end circle. Column 0 circles and the right
        /// circles of the middle column are the keys. A circle can start only one link, while a
        /// value may repeat at the yes/no circles of L7-3-7. GetResult builds the answer from this
        /// map, not from Lines.
        /// </summary>
        private Dictionary<CustomShapeView, CustomShapeView> linkDictionary = new Dictionary<CustomShapeView, CustomShapeView>();
        /// <summary>
        /// Every drawn link line. Lines are later found again by comparing their end coordinates
        /// with circle centres.
        /// </summary>
        private List<Line> Lines = new List<Line>();
        /// <summary>
        /// Gap between a cell and its circle. With circleWidth it fixes every circle position
        /// computed in SetView.
        /// </summary>
        private double imageToCircle = 8;
        private double circleWidth = 15;
        private double betweenHeight = 10;
        /// <summary>
        /// Side of each square cell. Init sets it to 100 on phones and 120 otherwise.
        /// </summary>
        private double _contentWidth = 100;
        /// <summary>
        /// Horizontal gap between neighbouring columns. RefreshLayout recomputes it from the view
        /// width before any column is built.
        /// </summary>
        private double midWidth = 40;

        private bool isHasBigTitle;
        /// <summary>
        /// The three flags raise a change notification only when the value really changes; Init
        /// sets IsHasAudio and IsHasBigImage.
        /// </summary>
        public bool IsHasBigTitle
        {
            get => isHasBigTitle;
            set
            {
                if (isHasBigTitle == value)
                {
                    return;
                }

                isHasBigTitle = value;
                OnPropertyChanged(nameof(IsHasBigTitle));
            }
        }

        private bool isHasAudio;
        public bool IsHasAudio
        {
            get => isHasAudio;
            set
            {
                if (isHasAudio == value)
                {
                    return;
                }

                isHasAudio = value;
                OnPropertyChanged(nameof(IsHasAudio));
            }
        }

        private bool isHasBigImage;
        public bool IsHasBigImage
        {
            get => isHasBigImage;
            set
            {
                if (isHasBigImage == value)
                {
                    return;
                }

                isHasBigImage = value;
                OnPropertyChanged(nameof(IsHasBigImage));
            }
        }

        public SL7_4()
        {
            InitializeComponent();
            Orientation = ScrollOrientation.Both;

            // Removing the handler before adding it keeps a single subscription even if this runs
            // again on the same instance.
            SizeChanged -= SL7_12_SizeChanged;
            SizeChanged += SL7_12_SizeChanged;
        }

        /// <summary>
        /// Empties both layouts and all link and selection state. IsLoaded is left as it is, so
        /// SizeChanged will not rebuild the columns by itself afterwards.
        /// </summary>
        public void Clear()
        {
            _selectedItem = null;
            LastSelectObject = null;
            this._flexLayout.Children.Clear();
            absoluteLayout.Children.Clear();
            Lines.Clear();
            linkDictionary.Clear();
            ObjectDetailList.Clear();
        }

        public override void Init()
        {
            // These spacings are read by RefreshLayout and SetView, so they only affect columns
            // built after this call.
            betweenHeight = Device.Idiom == TargetIdiom.Phone ? 10 : 20;
            _contentWidth = Device.Idiom == TargetIdiom.Phone ? 100 : 120;
            CorrectAnswer = SubTitle.Answer;
            _description.Text = Description;
                if (!string.IsNullOrEmpty(Title))
                {
                // Both spellings of the break tag become newlines in the heading.
                _bigTitleText.Text = Title.Replace("<br>", "\n").Replace("< br >", "\n");
            }

            if (!string.IsNullOrEmpty(SubTitle.Audio))
            {
                IsHasAudio = true;
            }

            if (!string.IsNullOrEmpty(Image))
            {
                // Each "||" part of Image becomes one picture in the flex layout, apart from the
                // matching columns.
                string[] imageArray = Image.Split(new[] { "||" }, StringSplitOptions.None);
                var i = 0;
                foreach (var T in imageArray)
                {
                    var cachedImage = new FFImageLoading.Forms.CachedImage();
                    cachedImage.Source = T;
                    cachedImage.HeightRequest = Device.Idiom == TargetIdiom.Phone ? 180 : 200;
                    cachedImage.WidthRequest = Device.Idiom == TargetIdiom.Phone ? 180 : 200;
                    HorizontalOptions = LayoutOptions.FillAndExpand;
                    VerticalOptions = LayoutOptions.FillAndExpand;
                    cachedImage.Aspect = Aspect.AspectFit;
                    _flexLayout.Children.Add(cachedImage);
                    i++;
                }

                IsHasBigImage = true;
            }
        }

        /// <summary>
        /// Redraws the saved links over the cells already built, and only once the view has a size.
        /// The columns themselves are not rebuilt here.
        /// </summary>
        public override void NeedInit()
        {
            if (this.Width > 0 && this.Height > 0)
            {
                ClearLines();
                RefreshAnswer();
            }
        }

        /// <summary>
        /// Removes only Line children and keeps grids and circles, so RefreshAnswer can draw again
        /// on the same cells.
        /// </summary>
        void ClearLines()
        {
            _selectedItem = null;
            LastSelectObject = null;
            linkDictionary.Clear();
            Lines.Clear();
            if (_selectedItem != null)
            {
                _selectedItem.Opacity = 1;
                _selectedItem = null;
            }

            // ToList loops over a copy, so removing children does not change the collection being
            // walked.
            foreach (View item in absoluteLayout.Children.ToList())
            {
                if (item is Line)
                {
                    absoluteLayout.Children.Remove(item);
                }
            }
        }

        /// <summary>
        /// Builds the columns on the first size change that has a nonzero width and height.
        /// IsLoaded turns true at the end of the queued build, after which size changes do nothing.
        /// </summary>
        private void SL7_12_SizeChanged(object sender, EventArgs e)
        {
            if (this.Width > 0 && this.Height > 0 && !this.IsLoaded)
            {
                this.RefreshLayout();
            }
        }

        private void RefreshLayout()
        {
            // The whole build is queued on the main thread, so ObjectDetailList is empty until the
            // queued action runs.
            Device.BeginInvokeOnMainThread(() =>
            {
                ObjectDetailList.Clear();
                // Worked example: a phone view 400 wide gives 400 - 40 - 16 - 30 - 200 = 114.
                // SetView then places the columns 100 + 46 + 114 = 260 apart, at x 0, 260 and 520.
                midWidth = Width - 40 - (imageToCircle * 2) - (circleWidth * 2) - (_contentWidth * 2);
				// Contains, not equality, so any template name holding L7-3-7 takes this branch.
				// Its third column is the fixed yes/no labels.
				if (Template.Contains("L7-3-7"))
                {
                    var itemArray = SubTitle.Title.Split(new[] { "||" }, StringSplitOptions.None);
                    SetView(itemArray[0].Split(new[] { "|" }, StringSplitOptions.None), 0, true, 80);
                    SetView(itemArray[1].Split(new[] { "|" }, StringSplitOptions.None), 1, true, 80);
                    SetView(yesNoArray, 2, true, 80);
				}
				else if (!string.IsNullOrEmpty(SubTitle.Title) && string.IsNullOrEmpty(SubTitle.Image))
                {
                    // Title alone: each "||" part becomes one label column, and its "|" parts
                    // become that column's rows.
                    var itemArray = SubTitle.Title.Split(new[] { "||" }, StringSplitOptions.None);
                    var i = 0;
                    foreach (var item in itemArray)
                    {
                        var itemArray2 = item.Split(new[] { "|" }, StringSplitOptions.None);
                        SetView(itemArray2, i, true, 80);
                        i++;
                    }
                }
                else if (!string.IsNullOrEmpty(SubTitle.Title) && !string.IsNullOrEmpty(SubTitle.Image))
                {
                    // The listed template names decide which columns come from Title and which
                    // from Image. Any other name builds no columns here.
                    switch (Template)
                    {
                        case "L7-3-5":
                        case "L7-4-1":
                            // Column 1 here is Title split only on "||", so each "||" part becomes
                            // one label row rather than a column.
                            var imageArray = SubTitle.Image.Split(new[] { "||" }, StringSplitOptions.None);
                            var titleArray = imageArray[0].Split(new[] { "|" }, StringSplitOptions.None);
                            SetView(titleArray, 0, false, 80);
                            var titleArray1 = SubTitle.Title.Split(new[] { "||" }, StringSplitOptions.None);
                            SetView(titleArray1, 1, true, 80);
                            titleArray = imageArray[1].Split(new[] { "|" }, StringSplitOptions.None);
                            SetView(titleArray, 2, false, 80);
                            break;
                        case "L7-4-2":
                            var titleArray2 = SubTitle.Title.Split(new[] { "||" }, StringSplitOptions.None);
                            SetView(titleArray2, 0, true, 80);
                            var imageArray2 = SubTitle.Image.Split(new[] { "||" }, StringSplitOptions.None);
                            var titleArray3 = imageArray2[0].Split(new[] { "|" }, StringSplitOptions.None);
                            SetView(titleArray3, 1, false, 80);
                            titleArray3 = imageArray2[1].Split(new[] { "|" }, StringSplitOptions.None);
                            SetView(titleArray3, 2, false, 80);
                            break;
                        case "L7-4-3":
                            var imageArray3 = SubTitle.Image.Split(new[] { "||" }, StringSplitOptions.None);
                            var titleArray4 = imageArray3[0].Split(new[] { "|" }, StringSplitOptions.None);
                            SetView(titleArray4, 0, false, 80);
                            titleArray4 = imageArray3[1].Split(new[] { "|" }, StringSplitOptions.None);
                            SetView(titleArray4, 1, false, 80);
                            var titleArray5 = SubTitle.Title.Split(new[] { "||" }, StringSplitOptions.None);
                            SetView(titleArray5, 2, true, 80);
                            break;
                        // Column 1 is built from Image's "||" parts, but shown as labels rather
                        // than pictures.
                        case "L7-4-4":
                            var titleArray6 = SubTitle.Title.Split(new[] { "||" }, StringSplitOptions.None);
                            var titleArray7 = titleArray6[0].Split(new[] { "|" }, StringSplitOptions.None);
                            SetView(titleArray7, 0, true, 80);
                            var imageArray4 = SubTitle.Image.Split(new[] { "||" }, StringSplitOptions.None);
                            SetView(imageArray4, 1, true, 80);
                            titleArray7 = titleArray6[1].Split(new[] { "|" }, StringSplitOptions.None);
                            SetView(titleArray7, 2, true, 80);
                            break;
                        case "L7-4-5":
                            var imageArray5 = SubTitle.Image.Split(new[] { "||" }, StringSplitOptions.None);
                            SetView(imageArray5, 0, true, 80);
                            var itemArray = SubTitle.Title.Split(new[] { "||" }, StringSplitOptions.None);
                            var titleArray8 = itemArray[0].Split(new[] { "|" }, StringSplitOptions.None);
                            SetView(titleArray8, 1, true, 80);
                            titleArray8 = itemArray[1].Split(new[] { "|" }, StringSplitOptions.None);
                            SetView(titleArray8, 2, true, 80);
                            break;
							// L7-3-6 shares the L7-4-6 layout: two label columns from Title, then
							// Image's "||" parts as labels in column 2.
							case "L7-3-6":
                        case "L7-4-6":
                            var titleArray9 = SubTitle.Title.Split(new[] { "||" }, StringSplitOptions.None);
                            var titleArray10 = titleArray9[0].Split(new[] { "|" }, StringSplitOptions.None);
                            SetView(titleArray10, 0, true, 80);
                            titleArray10 = titleArray9[1].Split(new[] { "|" }, StringSplitOptions.None);
                            SetView(titleArray10, 1, true, 80);
                            var imageArray6 = SubTitle.Image.Split(new[] { "||" }, StringSplitOptions.None);
                            SetView(imageArray6, 2, true, 80);
                            break;
                    }
                }
                else if (string.IsNullOrEmpty(SubTitle.Title) && !string.IsNullOrEmpty(SubTitle.Image))
                {
                    // Image alone: L7-3-8 first gets numberArray as column 0 at size 50, which
                    // shifts every Image column one place to the right.
                    int i = 0;
                    if (Template == "L7-3-8")
                    {
                        SetView(numberArray, i++, false, 50);
                    }

                    var imageArray = SubTitle.Image.Split(new[] { "||" }, StringSplitOptions.None);
                    foreach (var item in imageArray)
                    {
                        var itemArray = item.Split(new[] { "|" }, StringSplitOptions.None);
                        SetView(itemArray, i, false, 80);
                        i++;
                    }
                }

                RefreshAnswer();
                IsLoaded = true;
            });
        }

        private void RefreshAnswer()
        {
            // Two formats are read. With exactly two "||" parts and a " ", the first part lists,
            // for each left item, the middle OriId it links to. The second part lists, for each
            // middle item, the right OriId. A single space means no link, and only this form has
            // one. Otherwise each "||" part is a "middle|right" pair for left item j+1.
            if (!string.IsNullOrEmpty(Result.Answer))
            {
                // Pair form example: "2|3||1|1" has no space, so left row 1 links to middle 2 and
                // on to right 3, and left row 2 links to middle 1 and on to right 1.
                var answer = Result.Answer.Split(new[] { "||" }, StringSplitOptions.None).ToList();
                // Partial form example: "2| || | " splits into "2| " and " | ". Left row 1 links
                // to middle 2, and no other link exists.
                if (answer.Count == 2 && Result.Answer.Contains(" "))
                {
                    var leftAnswer = answer[0].Split(new[] { "|" }, StringSplitOptions.None).ToList();
                    var rightAnswer = answer[1].Split(new[] { "|" }, StringSplitOptions.None).ToList();
                    for (var j = 0; j < leftAnswer.Count; j++)
                    {
                        if (leftAnswer[j] != " ")
                        {
                            // OriId counts from 1, hence j + 1. The target cell is matched by
                            // comparing its OriId as text with the stored entry.
                            var leftObject = ObjectDetailList.FirstOrDefault(x => x.ColumNum == 0 && x.OriId == j + 1);
                            var rightObject = ObjectDetailList.FirstOrDefault(x => x.ColumNum == 1 && x.OriId.ToString() == leftAnswer[j]);
                            // Each link runs from the lower column's right circle to the next
                            // column's left circle.
                            SetLine(leftObject.RightPoint, rightObject.LeftPoint);
                        }
                    }

                    for (var j = 0; j < rightAnswer.Count; j++)
                    {
                        if (rightAnswer[j] != " ")
                        {
                            var leftObject = ObjectDetailList.FirstOrDefault(x => x.ColumNum == 1 && x.OriId == j + 1);
                            var rightObject = ObjectDetailList.FirstOrDefault(x => x.ColumNum == 2 && x.OriId.ToString() == rightAnswer[j]);
                            SetLine(leftObject.RightPoint, rightObject.LeftPoint);
                        }
                    }
                }
                else
                {
                    // Each "||" part is read as "middle|right" for left row j + 1, giving two
                    // lines per part.
                    for (var j = 0; j < answer.Count; j++)
                    {
                        var threeObject = answer[j].Split(new[] { "|" }, StringSplitOptions.None).ToList();
                        var leftObject = ObjectDetailList.FirstOrDefault(x => x.ColumNum == 0 && x.OriId == j + 1);
                        var mitObject = ObjectDetailList.FirstOrDefault(x => x.ColumNum == 1 && x.OriId.ToString() == threeObject[0]);
                        var rightObject = ObjectDetailList.FirstOrDefault(x => x.ColumNum == 2 && x.OriId.ToString() == threeObject[1]);
                        SetLine(leftObject.RightPoint, mitObject.LeftPoint);
                        SetLine(mitObject.RightPoint, rightObject.LeftPoint);
                    }
                }
            }
        }

        /// <summary>
        /// Draws a stored link without removing any existing line, unlike LineToObject. The body is
        /// queued, so the circles' X and Y are read when it runs. A circle that already holds a key
        /// keeps its first link. Adding 7.5, half of circleWidth, puts each line end on a circle's
        /// centre.
        /// </summary>
        private void SetLine(CustomShapeView leftPoint, CustomShapeView rightPoint)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                Line line = new Line()
                {
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Start,
                    X1 = leftPoint.X + circleWidth / 2,
                    Y1 = leftPoint.Y + (circleWidth / 2),
                    X2 = rightPoint.X + (circleWidth / 2),
                    Y2 = rightPoint.Y + (circleWidth / 2),
                    Stroke = Brush.DarkBlue,
                    StrokeThickness = 3
                };
                if (!linkDictionary.ContainsKey(leftPoint))
                {
                    linkDictionary.Add(leftPoint, rightPoint);
                }

                // Inserting at index 0 puts the line before every grid and circle in the children,
                // so those draw over it.
                this.absoluteLayout.Children.Insert(0, line);
                Lines.Add(line);
            });
        }

        /// <summary>
        /// Builds one column. Each entry becomes a grey cell holding either a label or an image
        /// named ResourcePath + name + ".png", plus its circles, and the cell is recorded in
        /// ObjectDetailList. Row OriIds count from 1 in array order. TabIndex carries the column
        /// number.
        /// </summary>
        private void SetView(string[] contentArray, int columNum, bool isLabel, double picSize = 80)
        {
            var i = 0;
            foreach (var title in contentArray)
            {
                var grid = new Grid()
                {
                    Padding = 5,
                    BackgroundColor = Color.FromHex("#E8E8E8"),
                };
                if (!isLabel)
                {
                    var customImage = new CustomImage()
                    {
                        OriId = i + 1,
                        Source = ResourcePath + title + ".png",
                        HeightRequest = picSize,
                        WidthRequest = picSize,
                        Aspect = Aspect.AspectFit,
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.Center,
                    };
                    grid.TabIndex = columNum;
                    grid.Children.Add(customImage);
                }
                else
                {
                    var customLabel = new CustomLabel()
                    {
                        OriId = i + 1,
                        Text = title,
                        FontSize = Device.Idiom == TargetIdiom.Phone ? 18 : 20,
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.Center,
                    };
                    grid.TabIndex = columNum;
                    grid.Children.Add(customLabel);
                }

                // Cell position example with phone sizes and midWidth 114: column 1, row 2 sits at
                // x = (100 + 46 + 114) × 1 = 260 and y = (100 + 10) × 2 = 220.
                AbsoluteLayout.SetLayoutBounds(grid, new Rectangle(((_contentWidth + (circleWidth + imageToCircle) * 2 + midWidth) * columNum), ((_contentWidth + betweenHeight) * i), _contentWidth, _contentWidth));
                AbsoluteLayout.SetLayoutFlags(grid, AbsoluteLayoutFlags.None);

                var leftPoint = new CustomShapeView();
                var rightPoint = new CustomShapeView();
                // Column 0 gets only a circle on the cell's right, column 2 only one on its left,
                // and column 1 both. Every other column number takes the last branch.
                if (columNum == 0)
                {
                    leftPoint.OriId = i + 1;
                    leftPoint.ColumNum = columNum;
                    leftPoint.ShapeType = XFShapeView.ShapeType.Circle;
                    leftPoint.Color = Color.Orange;
                    // Row 0 circle example: x = 100 + 8 = 108, just right of the cell. y = 50 -
                    // 7.5 = 42.5, which centres the 15-high circle on the 100-high cell.
                    AbsoluteLayout.SetLayoutBounds(leftPoint, new Rectangle((_contentWidth + imageToCircle), (_contentWidth / 2 - circleWidth / 2 + (_contentWidth + betweenHeight) * i), 15, 15));
                    AbsoluteLayout.SetLayoutFlags(leftPoint, AbsoluteLayoutFlags.None);
                }
                else if (columNum == 1)
                {
                    rightPoint.OriId = i + 1;
                    rightPoint.ColumNum = columNum;
                    rightPoint.ShapeType = XFShapeView.ShapeType.Circle;
                    rightPoint.Color = Color.Orange;
                    // With midWidth 114 this gives 200 + 24 + 30 + 114 = 368. That is the cell's
                    // right edge (260 + 100) plus the 8 gap.
                    AbsoluteLayout.SetLayoutBounds(rightPoint, new Rectangle((((columNum + 1) * _contentWidth) + ((2 * columNum + 1) * imageToCircle) + 2 * columNum * circleWidth + midWidth * columNum), _contentWidth / 2 - circleWidth / 2 + (_contentWidth + betweenHeight) * i, 15, 15));
                    AbsoluteLayout.SetLayoutFlags(rightPoint, AbsoluteLayoutFlags.None);

                    leftPoint.OriId = i + 1;
                    leftPoint.ColumNum = columNum;
                    leftPoint.ShapeType = XFShapeView.ShapeType.Circle;
                    leftPoint.Color = Color.Orange;
                    // With midWidth 114 this gives 214 + 23 = 237. That is the cell's left edge
                    // 260 minus the 8 gap and the 15 circle.
                    AbsoluteLayout.SetLayoutBounds(leftPoint, new Rectangle(((_contentWidth + midWidth) * columNum + (imageToCircle + circleWidth) * (2 * columNum - 1)), (_contentWidth / 2 - circleWidth / 2 + (_contentWidth + betweenHeight) * i), 15, 15));
                    AbsoluteLayout.SetLayoutFlags(leftPoint, AbsoluteLayoutFlags.None);
                }
                else
                {
                    leftPoint.OriId = i + 1;
                    leftPoint.ColumNum = columNum;
                    leftPoint.ShapeType = XFShapeView.ShapeType.Circle;
                    leftPoint.Color = Color.Orange;
                    AbsoluteLayout.SetLayoutBounds(leftPoint, new Rectangle(((_contentWidth + midWidth) * columNum + (imageToCircle + circleWidth) * (2 * columNum - 1)), (_contentWidth / 2 - circleWidth / 2 + (_contentWidth + betweenHeight) * i), 15, 15));
                    AbsoluteLayout.SetLayoutFlags(leftPoint, AbsoluteLayoutFlags.None);
                }

                // Three recognizers share each grid: Tapped toggles dimming, ImageTapCommand forms
                // links, and the two-tap one deletes lines.
                var gestureRecognizer = new TapGestureRecognizer();
                gestureRecognizer.Command = ImageTapCommand;
                gestureRecognizer.CommandParameter = grid;
                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.Tapped += TapGestureRecognizer_Tapped;
                grid.GestureRecognizers.Add(tapGestureRecognizer);
                grid.GestureRecognizers.Add(gestureRecognizer);
                var doubleTapGestureRecognizer = new TapGestureRecognizer();
                doubleTapGestureRecognizer.Command = PicDoubleTapCommand;
                doubleTapGestureRecognizer.CommandParameter = grid;
                doubleTapGestureRecognizer.NumberOfTapsRequired = 2;
                grid.GestureRecognizers.Add(doubleTapGestureRecognizer);

                this.absoluteLayout.Children.Add(grid);
                this.absoluteLayout.Children.Add(leftPoint);
                // The second circle is put on screen only for column 1. In the other columns it is
                // built but never added.
                if (columNum == 1)
                {
                    this.absoluteLayout.Children.Add(rightPoint);
                }

                if (columNum == 0)
                {
                    // In column 0 the circle named leftPoint sits on the cell's right, so it is
                    // stored as RightPoint.
                    ObjectDetailList.Add(new ObjectDetail() { OriId = i + 1, ColumNum = columNum, ItemGrid = grid, RightPoint = leftPoint });
                }
                else if (columNum == 1)
                {
                    ObjectDetailList.Add(new ObjectDetail() { OriId = i + 1, ColumNum = columNum, ItemGrid = grid, LeftPoint = leftPoint, RightPoint = rightPoint });
                }
                else
                {
                    ObjectDetailList.Add(new ObjectDetail() { OriId = i + 1, ColumNum = columNum, ItemGrid = grid, LeftPoint = leftPoint });
                }

                i++;
            }
        }

        /// <summary>
        /// First end of a pending link from ImageTapCommand. This is separate from _selectedItem,
        /// which only drives the dimming.
        /// </summary>
        private ObjectDetail LastSelectObject;
        private Grid _selectedItem;

        /// <summary>
        /// The tapped cell shows as chosen (dimmed) until another cell is tapped; a second tap on
        /// it shows it plain again.
        /// </summary>
        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            var grid = sender as Grid;
            if (_selectedItem != null)
                _selectedItem.Opacity = 1;
            // Tapping the dimmed grid again clears the choice, because the comparison yields null.
            _selectedItem = _selectedItem == grid ? null : grid;
            if (_selectedItem != null)
                _selectedItem.Opacity = 0.5;
        }

        public ICommand ImageTapCommand
        {
            get
            {
                // Each read of the property builds a new command. The task source must be
                // completed on every path, as each branch does.
                return new FreshAwaitCommand((obj, tcs) =>
                {
                    var currentGrid = (Grid)obj;
                    var current = ObjectDetailList.FirstOrDefault(x => x.ItemGrid == currentGrid);
                    // A second tap on another cell in a different column tries to form a link.
                    if (LastSelectObject != null && LastSelectObject != current && LastSelectObject.ColumNum != current.ColumNum)
                    {
                        // Columns 0 and 2 are not neighbours, so the pending choice is dropped
                        // without a link.
                        if (Math.Abs(LastSelectObject.ColumNum - current.ColumNum) > 1)
                        {
                            LastSelectObject = null;
                            tcs.SetResult(true);
                            return;
                        }
                        else if (LastSelectObject.ColumNum == 0 && current.ColumNum == 1 || LastSelectObject.ColumNum == 1 && current.ColumNum == 2)
                        {
                            var leftPoint = LastSelectObject.RightPoint;
                            var rightPoint = current.LeftPoint;
                            LineToObject(leftPoint, rightPoint);
                            LastSelectObject = null;
                        }
                        else if (LastSelectObject.ColumNum == 1 && current.ColumNum == 0 || LastSelectObject.ColumNum == 2 && current.ColumNum == 1)
                        {
                            var leftPoint = current.RightPoint;
                            var rightPoint = LastSelectObject.LeftPoint;
                            LineToObject(leftPoint, rightPoint);
                            LastSelectObject = null;
                        }
                    }
                    else if (LastSelectObject == current)
                    {
                        LastSelectObject = null;
                    }
                    else
                    {
                        LastSelectObject = current;
                    }

                    tcs.SetResult(true);
                });
            }
        }

        /// <summary>
        /// Each row circle keeps at most one line per side. An older line that shares this line's
        /// start circle or end circle is removed first, except at the yes/no circles of L7-3-7,
        /// which take a line from every middle item. Lines are matched by the X and Y of that
        /// end, because circles in the same row share a Y.
        /// </summary>
        private void LineToObject(CustomShapeView leftPoint, CustomShapeView rightPoint)
        {
            Line line = new Line()
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                X1 = leftPoint.X + circleWidth / 2,
                Y1 = leftPoint.Y + (circleWidth / 2),
                X2 = rightPoint.X + (circleWidth / 2),
                Y2 = rightPoint.Y + (circleWidth / 2),
                Stroke = Brush.DarkBlue,
                StrokeThickness = 3
            };
            // False only when an L7-3-7 link ends on a yes/no circle; there, lines that share the
            // end are kept.
            var sharedEnd = !(Template.Contains("L7-3-7") && rightPoint.ColumNum == 2);
            // Finds an older line that starts at the same circle, or, when sharedEnd is true, one
            // that ends at the same circle.
            var line1 = Lines.FirstOrDefault(x => (sharedEnd && x.X2 == line.X2 && x.Y2 == line.Y2) || (x.X1 == line.X1 && x.Y1 == line.Y1));
            if (line1 != null)
            {
                Lines.Remove(line1);
                this.absoluteLayout.Children.Remove(line1);
                // When the starts match, the old key is leftPoint itself. Otherwise it is
                // whichever circle was linked to rightPoint. FirstOrDefault on a dictionary yields
                // a pair with a null Key when nothing matches, hence the check.
                var oldKey = line1.X1 == line.X1 && line1.Y1 == line.Y1 ? leftPoint : linkDictionary.FirstOrDefault(x => x.Value == rightPoint).Key;
                if (oldKey != null)
                {
                    linkDictionary.Remove(oldKey);
                }
            }

            // A second older line, sharing the other end, is removed as well.
            if (sharedEnd)
            {
                // Example: middle row 2 already links to right 1, and right 3 already takes a line
                // from middle 1. Linking middle 2 to right 3 removes the first line here and the
                // second in this step.
                var line2 = Lines.FirstOrDefault(x => (x.X1 == line.X1 && x.Y1 == line.Y1) || (x.X2 == line.X2 && x.Y2 == line.Y2));
                if (line2 != null)
                {
                    Lines.Remove(line2);
                    this.absoluteLayout.Children.Remove(line2);
                    var keyPoint = line2.X1 == line.X1 && line2.Y1 == line.Y1 ? leftPoint : linkDictionary.FirstOrDefault(x => x.Value == rightPoint).Key;
                    if (keyPoint != null)
                    {
                        linkDictionary.Remove(keyPoint);
                    }
                }
            }

            // Dictionary.Add throws on a repeated key, so an existing entry for this start circle
            // is kept.
            if (!linkDictionary.ContainsKey(leftPoint))
            {
                linkDictionary.Add(leftPoint, rightPoint);
            }

            this.absoluteLayout.Children.Insert(0, line);
            Lines.Add(line);
        }

        public ICommand PicDoubleTapCommand
        {
            get
            {
                // Removes at most one line at each circle of the cell, so column 1 cells can lose
                // two. A yes/no circle holding several lines needs one double tap per line.
                return new FreshAwaitCommand((obj, tcs) =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        var currentGrid = (Grid)obj;
                        var current = ObjectDetailList.FirstOrDefault(x => x.ItemGrid == currentGrid);
                        if (current.ColumNum == 0)
                        {
                            DeleteLine(current.RightPoint);
                        }
                        else if (current.ColumNum == 1)
                        {
                            DeleteLine(current.LeftPoint);
                            DeleteLine(current.RightPoint);
                        }
                        else
                        {
                            DeleteLine(current.LeftPoint);
                        }

                        tcs.SetResult(true);
                    });
                });
            }
        }

        private void DeleteLine(CustomShapeView currentPoint)
        {
            // The line is found by the circle's centre X and Y matching either end, so only a line
            // on this exact circle matches.
            var line = Lines.FirstOrDefault(x => (x.X2 == currentPoint.X + circleWidth / 2 && x.Y2 == currentPoint.Y + circleWidth / 2) || (x.X1 == currentPoint.X + circleWidth / 2 && x.Y1 == currentPoint.Y + circleWidth / 2));
            if (line != null)
            {
                Lines.Remove(line);
                // A yes/no circle of L7-3-7 may end several links, so the key is the line's start.
                var rightPoint = linkDictionary.FirstOrDefault(x => x.Value == currentPoint && x.Key.X + circleWidth / 2 == line.X1 && x.Key.Y + circleWidth / 2 == line.Y1).Key;
                // Nothing matched means currentPoint is the start of the link, so it is removed as
                // the key itself. Remove on a missing key does nothing.
                if (rightPoint != null)
                {
                    linkDictionary.Remove(rightPoint);
                }
                else
                {
                    linkDictionary.Remove(currentPoint);
                }

                this.absoluteLayout.Children.Remove(line);
            }
        }

        /// <summary>
        /// Builds the answer string that RefreshAnswer reads back. It expects one link into and
        /// one out of each middle item, so 4 middle items give 8 expected links.
        /// </summary>
        public override TitleResult GetResult(bool isTimeout)
        {
            string answer = string.Empty;
            // Example: 4 middle cells give count 8, and count / 2 = 4 left rows are read.
            int count = ObjectDetailList.Count(x => x.ColumNum == 1) * 2;
            // A full set of links is written as one "middle|right" pair per left row. Otherwise
            // the two-part form is used, with a single space for each missing link.
            if (linkDictionary.Count == count)
            {
                for (int i = 0; i < count / 2; i++)
                {
                    // Here rightPoint is the middle cell's left circle linked from left row i + 1.
                    // Its OriId then finds that middle cell's own link to the right column.
                    var rightPoint = linkDictionary.FirstOrDefault(x => x.Key.OriId == i + 1 && x.Key.ColumNum == 0).Value;
                    var leftPoint = linkDictionary.FirstOrDefault(x => x.Key.OriId == rightPoint.OriId && x.Key.ColumNum == 1).Value;
                    // Example with links left1→middle2, left2→middle1, middle1→right1 and
                    // middle2→right3: the loop builds "2|3||1|1||", which the final TrimEnd turns
                    // into "2|3||1|1".
                    answer = $"{answer}{rightPoint.OriId}|{leftPoint.OriId}||";
                }
            }
            else
            {
                // Example with two middle cells and only left1→middle2: the first loop gives "2|
                // |", and cutting at the last "|" and appending "||" gives "2| ||".
                for (int i = 0; i < count / 2; i++)
                {
                    var leftPoint = linkDictionary.FirstOrDefault(x => x.Key.OriId == i + 1 && x.Key.ColumNum == 0).Value;
                    if (leftPoint != null)
                    {
                        answer = $"{answer}{leftPoint.OriId}|";
                    }
                    else
                    {
                        answer += " |";
                    }
                }

                answer = answer.Remove(answer.LastIndexOf("|"));
                answer += "||";
                // Continuing the example, two missing middle links add " | |". TrimEnd then leaves
                // "2| || | ", which RefreshAnswer reads back as the partial form.
                for (int i = 0; i < count / 2; i++)
                {
                    var rightPoint = linkDictionary.FirstOrDefault(x => x.Key.OriId == i + 1 && x.Key.ColumNum == 1).Value;
                    if (rightPoint != null)
                    {
                        answer = $"{answer}{rightPoint.OriId}|";
                    }
                    else
                    {
                        answer += " |";
                    }
                }
            }

            // TrimEnd strips every trailing "|", both the pair separator and the last field
            // separator.
            Result.Answer = answer.TrimEnd('|');
            return Result;
        }
    }
}
