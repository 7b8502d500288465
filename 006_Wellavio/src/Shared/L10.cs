/*
 * Shows a grid of letters parsed from Title and lets the player tap out a straight run of adjacent
 * cells. The selection is returned as the joined letters plus their row|column positions. Init
 * builds the outer layout, with either a caption or an image beside a RelativeLayout, and must run
 * before sizing. The first valid OnSizeAllocated then fills that layout with one tappable cell per
 * letter and replays any stored answer. Taps go through PanGensture_Tapped, which shares
 * answerGridList, ExpectedLetterList and the direction pair veryXadd/veryYadd with SetFrame and
 * SetExpectList, and GetResult reads answerGridList in tap order.
 */
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;
using Wellavio.Shared.Model;
using Wellavio.Shared.Control;
using System.Linq;

namespace Wellavio.Shared
{
    public class L10 : TemplateBase
    {
        /// <summary>
        /// Size of relativeLayout captured at the first valid allocation; SetRelativeContent
        /// centres the letter block inside it.
        /// </summary>
        double totalHeight;
        double totalWidth;
        double startX;
        double startY;
        /// <summary>
        /// Side of each square cell, and the gap between neighbouring cells, in layout units.
        /// </summary>
        int size = 30;
        int margin = 2;

        CustomImage image;
        Grid grid;
        CustomLabel CustomLabel;
        RelativeLayout relativeLayout;

        /// <summary>
        /// Cells indexed as _leters[row][column], one inner list per "||"-separated row of Title.
        /// </summary>
        List<List<OneLetter>> _leters;
        List<string> _selectedLetters;
        /// <summary>
        /// Grids of the currently selected cells, in the order they were tapped.
        /// </summary>
        List<Grid> answerGridList;

        /// <summary>
        /// Cells a tap may extend the current run to, each with its offset from the last selected
        /// cell.
        /// </summary>
        List<ExpectedLetter> ExpectedLetterList = new List<ExpectedLetter>();
        /// <summary>
        /// Locked direction of the run as row and column steps; 0,0 means no direction is locked
        /// yet and any of the eight neighbours may follow.
        /// </summary>
        int veryXadd;
        int veryYadd;

        public L10()
        {

        }

        /// <summary>
        /// Runs on every resize but builds the cells only once, so later size changes do not
        /// reposition them. IsLoaded is set and load completion is raised on each positive
        /// allocation.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if(width <= 0 || height <= 0)
            {
                return;
            }
            // relativeLayout is created in Init, so Init must run before the first allocation.
            totalHeight = relativeLayout.Height;
            totalWidth = relativeLayout.Width;
            if (!IsLoaded)
            {
                SetRelativeContent();
            }
            IsLoaded = true;
            RaiseLoadCompleted();
        }

        /// <summary>
        /// Chooses the layout from SubTitle.Image: an empty value gives a caption above the
        /// letters, otherwise an image takes one third of the width and the letters take two
        /// thirds.
        /// </summary>
        public override void Init()
        {
            grid = new Grid();
            relativeLayout = new RelativeLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Content = grid;
            _selectedLetters = new List<string>();
            _leters = new List<List<OneLetter>>();
            answerGridList = new List<Grid>();
            if (string.IsNullOrEmpty(SubTitle.Image))
            {
                SetTextContent(SubTitle.Title);
            }
            else
            {
                SetImageContent(SubTitle.Image);
            }
        }

        void SetTextContent(string text)
        {
            // The letter area gets a fixed row height of 200, or 300 on a tablet.
            grid.RowDefinitions = new RowDefinitionCollection
            {
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = new OnIdiom<GridLength>{Default= new GridLength(200),Tablet= new GridLength(300) } }
            };
            CustomLabel = new CustomLabel(text)
            {
                Margin = new Thickness(10, 0, 10, 10),
                TextColor = Color.Purple,
                FontSize = 30,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Start,
            };
            Grid.SetRow(CustomLabel, 0);
            Grid.SetRow(relativeLayout, 1);
            grid.Children.Add(CustomLabel);
            grid.Children.Add(relativeLayout);
        }

        void SetImageContent(string imagePath)
        {
            grid.ColumnDefinitions = new ColumnDefinitionCollection
            {
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star)},
                new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) }
            };
            image = new CustomImage();
            image.Source = ResourcePath + imagePath + ".png";
            image.HorizontalOptions = LayoutOptions.Center;
            image.VerticalOptions = LayoutOptions.Center;
            Grid.SetColumn(image, 0);
            Grid.SetColumn(relativeLayout, 1);

            grid.Children.Add(image);
            grid.Children.Add(relativeLayout);
        }

        /// <summary>
        /// Empties the letter index and removes the children from the last to the first.
        /// </summary>
        void ClearRelativeContent()
        {
            if (relativeLayout == null || relativeLayout.Children.Count == 0) return;
            _leters.Clear();
            for (var i = relativeLayout.Children.Count - 1; i >= 0; i--)
            {
                relativeLayout.Children.RemoveAt(i);
            }
        }

        /// <summary>
        /// Parses Title into cells and places each at an absolute position. Worked example: width
        /// 300 with 5 columns gives startX = (300 - 150 - 8) / 2 = 71, and the cell in column 2
        /// sits at 71 + 60 + 4 = 135. Height 200 with 4 rows gives startY = (200 - 120 - 6) / 2 =
        /// 37.
        /// </summary>
        void SetRelativeContent()
        {
            int xCount = 0; int yCount = 0; int yTemp = 0;
            var rows = Title.Split(new[] { "||" }, StringSplitOptions.None);
            yCount = rows.Count();
            foreach (var item in rows)
            {
                List<OneLetter> letterList = new List<OneLetter>();
                var cells = item.Split(new[] { "|" }, StringSplitOptions.None);
                // Centring uses the first row's cell count, so rows of other lengths are still
                // placed from the same startX.
                if (yTemp == 0)
                {
                    xCount = cells.Count();
                    startX = (totalWidth - xCount * size - (xCount - 1) * margin) / 2;
                    startY = (totalHeight - yCount * size - (yCount - 1) * margin) / 2;
                }
                var xTemp = 0;
                foreach (var x in cells)
                {
                    // XX holds the row index and YY the column index, matching the
                    // _leters[row][column] order used by SetFrame.
                    var lable = new CustomLabel(x)
                    {
                        XX = yTemp,
                        YY = xTemp,
                        HorizontalTextAlignment = TextAlignment.Center,
                        TextColor = Color.Black,
                        HorizontalOptions = LayoutOptions.Fill,
                        VerticalOptions = LayoutOptions.Fill,
                        WidthRequest = size,
                        HeightRequest = size
                    };
                    var tap = new TapGestureRecognizer();
                    tap.Tapped += PanGensture_Tapped;

                    Frame frame = new Frame() { HasShadow = false, BorderColor = Color.FromRgb(192, 192, 192), BackgroundColor = Color.FromRgb(192, 192, 192), WidthRequest = size, HeightRequest = size };
                    Frame frame2 = new Frame() { HasShadow = false, BorderColor = Color.FromRgb(192, 192, 192), BackgroundColor = Color.Yellow, IsVisible = false, WidthRequest = size, HeightRequest = size };

                    // The child order matters: index 0 is the yellow selected frame, 1 the grey
                    // normal frame, 2 the label. The other methods read these by index.
                    Grid grid = new Grid() { Padding = 1 };
                    grid.Children.Add(frame2);
                    grid.Children.Add(frame);
                    grid.Children.Add(lable);
                    grid.GestureRecognizers.Add(tap);

                    relativeLayout.Children.Add(grid,
                              Constraint.Constant(startX + xTemp * size + xTemp * margin),
                              Constraint.Constant(startY + yTemp * size + yTemp * margin),
                              Constraint.Constant(size),
                              Constraint.Constant(size));

                    OneLetter oneLetter = new OneLetter
                    {
                        OneSelf = grid,
                        Letter = x,
                        IsSelected = false
                    };
                    letterList.Add(oneLetter);
                    xTemp++;
                }
                _leters.Add(letterList);
                yTemp++;
            }
            SetPreAnswer();
        }

        /// <summary>
        /// Restores a saved selection from Result.AnswerXY strings in "row|column" form, the same
        /// format GetResult writes. The cells are selected one by one in the stored order.
        /// </summary>
        void SetPreAnswer()
        {
            if (Result.AnswerXY != null)
            {
                var list = Result.AnswerXY as List<string>;
                foreach (var item in list)
                {
                    var AnswerXY = item.Split(new[] { "|" }, StringSplitOptions.None);
                    var x = int.Parse(AnswerXY[0]);
                    var y = int.Parse(AnswerXY[1]);
                    SetFrame(x, y);
                }
            }
        }

        /// <summary>
        /// A tap on a cell already in the run is ignored. A tap on a cell in ExpectedLetterList
        /// extends the run and locks its offset as the direction. Any other tap, or any tap when
        /// nothing is expected, clears the run and starts a new one at that cell. Example: tapping
        /// (2,2) then (2,3) locks direction 0,1, so only (2,4) is expected next, and tapping (3,3)
        /// instead restarts the run there.
        /// </summary>
        private void PanGensture_Tapped(object sender, EventArgs e)
        {
            var grid = sender as Grid;
            if (answerGridList.Contains(grid)) return;
            if (ExpectedLetterList.Count == 0)
            {
                // The direction must be cleared before SetFrame, because SetExpectList reads it to
                // pick the next candidates.
                veryXadd = 0;
                veryYadd = 0;
                ResetFrame();
                SetFrame((grid.Children[2] as CustomLabel).XX, (grid.Children[2] as CustomLabel).YY);
                return;
            }
            var success = false;
            foreach (var x in ExpectedLetterList)
            {
                if (x.oneLetter.OneSelf as Grid == grid)
                {
                    veryXadd = x.Xadd;
                    veryYadd = x.Yadd;
                    SetFrame((grid.Children[2] as CustomLabel).XX, (grid.Children[2] as CustomLabel).YY);
                    success = true;
                    break;
                }
            }
            if (!success)
            {
                veryXadd = 0;
                veryYadd = 0;
                ResetFrame();
                SetFrame((grid.Children[2] as CustomLabel).XX, (grid.Children[2] as CustomLabel).YY);
            }
        }

        /// <summary>
        /// Returns every selected cell to the grey frame and empties the run. A cell whose children
        /// cannot be read is skipped.
        /// </summary>
        void ResetFrame()
        {
            foreach (var x in answerGridList)
            {
                try
                {
                    _leters[(x.Children[2] as CustomLabel).XX][(x.Children[2] as CustomLabel).YY].IsSelected = false;
                    (x.Children[0] as Frame).IsVisible = false;
                    (x.Children[1] as Frame).IsVisible = true;
                }
                catch (Exception)
                {

                }
            }
            answerGridList.Clear();
        }

        /// <summary>
        /// Adds the cell to the run, recomputes the expected next cells and shows the yellow frame.
        /// An index outside the grid throws on the first line and is caught, so nothing is added.
        /// </summary>
        void SetFrame(int x, int y)
        {
            try
            {
                answerGridList.Add(_leters[x][y].OneSelf as Grid);
                SetExpectList(_leters[x][y].OneSelf as Grid);
                _leters[x][y].IsSelected = true;
                (_leters[x][y].OneSelf as Grid).Children[0].IsVisible = true;
                (_leters[x][y].OneSelf as Grid).Children[1].IsVisible = false;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// With no locked direction, all eight neighbours become candidates; otherwise only the
        /// next cell along the direction does. If that cell lies off the grid the list stays empty,
        /// so the next tap starts a new run.
        /// </summary>
        void SetExpectList(Grid grid)
        {
            ExpectedLetterList.Clear();
            if (veryXadd == 0 && veryYadd == 0)
            {
                addOneExpectedLetter(grid, -1, -1);
                addOneExpectedLetter(grid, -1, 0);
                addOneExpectedLetter(grid, -1, 1);
                addOneExpectedLetter(grid, 0, -1);
                addOneExpectedLetter(grid, 0, 1);
                addOneExpectedLetter(grid, 1, -1);
                addOneExpectedLetter(grid, 1, 0);
                addOneExpectedLetter(grid, 1, 1);
            }
            else
            {
                addOneExpectedLetter(grid, veryXadd, veryYadd);
            }
        }

        /// <summary>
        /// Adds the cell at the given row and column offset only when it exists. Rows of unequal
        /// length are bounds-checked against their own row's count.
        /// </summary>
        void addOneExpectedLetter(Grid grid, int xadd, int yadd)
        {
            int targetX = (grid.Children[2] as CustomLabel).XX + xadd;
            int targetY = (grid.Children[2] as CustomLabel).YY + yadd;
            if (targetX >= 0 && targetX <= _leters.Count - 1 && targetY >= 0 && targetY <= (_leters[targetX].Count - 1))
            {
                var oneX = new ExpectedLetter
                {
                    Xadd = xadd,
                    Yadd = yadd,
                    oneLetter = _leters[targetX][targetY]
                };
                ExpectedLetterList.Add(oneX);
            }
        }

        /// <summary>
        /// Joins the selected cells' text in tap order and records each as "row|column". An empty
        /// run gives an empty string and an empty list.
        /// </summary>
        public override TitleResult GetResult(bool isTimeout)
        {
            string answer = "";
            List<string> answerXY = new List<string>();
            if (answerGridList.Count != 0)
            {
                foreach (var x in answerGridList)
                {
                    answer += (x.Children[2] as CustomLabel).Text;
                    answerXY.Add((x.Children[2] as CustomLabel).XX + "|" + (x.Children[2] as CustomLabel).YY);
                }
            }
            Result.Answer = answer;
            Result.AnswerXY = answerXY;
            return Result;
        }
    }
    /// <summary>
    /// One parsed cell: OneSelf holds its Grid, and IsSelected is set by SetFrame and cleared by
    /// ResetFrame.
    /// </summary>
    public class OneLetter
    {
        public object OneSelf { set; get; }
        public string Letter { set; get; }
        public bool IsSelected { set; get; }
    }

    /// <summary>
    /// A candidate next cell together with the row and column offset that reaches it from the last
    /// selected cell.
    /// </summary>
    public class ExpectedLetter
    {
        public int Xadd { set; get; }
        public int Yadd { set; get; }
        public OneLetter oneLetter { set; get; }
    }
}
