/*
 * Lays out a letter grid from the title text and lets the user tap a straight run of neighbouring
 * letters, then reports the run as a word and as a list of coordinates. Init builds the header (a
 * label or an image) and an empty RelativeLayout. The first OnSizeAllocated with a positive size
 * measures that layout and places the cells, then restores any saved answer. Each tap goes through
 * PanGensture_Tapped, SetFrame and SetExpectList, which share answerGridList, ExpectedLetterList
 * and the direction fields. GetResult turns answerGridList back into the answer strings.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Xamarin.Forms;
using SkiaSharp.Views.Forms;
using FFImageLoading.Forms;

using Wellavio.Shared.Model;
using Wellavio.Shared.Control;

namespace Wellavio.Shared
{
    public class SL10 : TemplateBase
    {
        /// <summary>
        /// Size of relativeLayout at layout time, used only to centre the letter block.
        /// </summary>
        private double totalHeight;
        private double totalWidth;
        /// <summary>
        /// Side length of each square cell, and the gap between neighbouring cells.
        /// </summary>
        private int size = 30;
        private int margin = 2;

        private double startX;
        private double startY;

        CustomImage image;
        Grid grid;
        CustomLabel CustomLabel;
        RelativeLayout relativeLayout;

        /// <summary>
        /// Cells indexed as [row][column]; rows may hold different numbers of letters.
        /// </summary>
        List<List<OneLetter>> _leters;
        List<string> _selectedLetters;
        /// <summary>
        /// Cell grids in the order they were selected; this order becomes the answer.
        /// </summary>
        List<Grid> answerGridList;

        /// <summary>
        /// Cells that may extend the current selection, each with the step that leads to it from
        /// the last selected cell.
        /// </summary>
        List<ExpectedLetter> ExpectedLetterList = new List<ExpectedLetter>();

        /// <summary>
        /// Step of the current run; (0,0) means no direction is fixed yet, so all eight neighbours
        /// are allowed.
        /// </summary>
        private int veryXadd;
        private int veryYadd;

        public SL10()
        {
            Orientation = ScrollOrientation.Both;
        }

        /// <summary>
        /// Reads relativeLayout's size, so Init must already have run. Cells are built only once,
        /// on the first call with a positive size, but RaiseLoadCompleted fires on every such call.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            if (width <= 0 || height <= 0)
                return;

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
        /// Creates fresh selection state, then fills the two-row grid, with either the subtitle
        /// text or the image as the header.
        /// </summary>
        public override void Init()
        {
            grid = new Grid();
            relativeLayout = new RelativeLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };
            Content = grid;

            ExpectedLetterList.Clear();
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

        /// <summary>
        /// The Auto row fits the label, and the star row gives the rest of the height to the letter
        /// area.
        /// </summary>
        private void SetTextContent(string text)
        {
            grid.RowDefinitions = new RowDefinitionCollection()
            {
                new RowDefinition {Height = GridLength.Auto},
                new RowDefinition(),
            };

            CustomLabel = new CustomLabel(text)
            {
                Margin = new Thickness(10, 0, 10, 10),
                TextColor = Color.Purple,
                FontSize = 30,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Start
            };
            Grid.SetRow(CustomLabel, 0);

            Grid.SetRow(relativeLayout, 1);
            grid.Children.Add(CustomLabel);
            grid.Children.Add(relativeLayout);
        }
        /// <summary>
        /// The two equal star rows split the height evenly between the image and the letters.
        /// </summary>
        private void SetImageContent(string imagePath)
        {
            grid.RowDefinitions = new RowDefinitionCollection()
            {
                new RowDefinition {Height = new GridLength(1, GridUnitType.Star)},
                new RowDefinition {Height = new GridLength(1, GridUnitType.Star)},
            };

            image = new CustomImage();
            // The name has ResourcePath in front and ".png" after it.
            image.Source = ResourcePath + imagePath+ ".png";
            image.HorizontalOptions = LayoutOptions.Center;
            image.VerticalOptions = LayoutOptions.Center;
            Grid.SetRow(image, 0);

            Grid.SetRow(relativeLayout, 1);
            grid.Children.Add(image);
            grid.Children.Add(relativeLayout);
        }



        /// <summary>
        /// Removes children from the end so that the remaining indices stay valid. It returns early
        /// when there are no children, and then _leters is left as it is.
        /// </summary>
        private void ClearRelativeContent()
        {
            if (relativeLayout == null || relativeLayout.Children.Count == 0)
            {
                return;
            }

            _leters.Clear();

            for (int i = relativeLayout.Children.Count - 1; i >= 0; i--)
            {
                relativeLayout.Children.RemoveAt(i);
            }
        }
        /// <summary>
        /// "||" separates rows and "|" separates letters. Example: "A|B||C|D" gives two rows of two
        /// letters.
        /// </summary>
        private void SetRelativeContent()
        {
            int columnCount = 0;
            int rowCount = 0;

            int originalRowCount = 0;//每一行的字母个数
            int row = 0;

            //标题
            string[] tt = Title.Split(new string[] { "||" }, StringSplitOptions.None);
            
            // The block is centred using the first row's letter count only. Example: 5 letters, 3
            // rows, width 300, height 200 gives startX = (300-150-8)/2 = 71 and startY =
            // (200-90-4)/2 = 53.
            rowCount = tt.Count();
            foreach (string str in tt)
            {
                List<OneLetter> linearTemp = new List<OneLetter>();

                string[] m = str.Split(new string[] { "|" }, StringSplitOptions.None);
                if (row == 0)
                {
                    originalRowCount = m.Count();
                    startX = (totalWidth - originalRowCount * size - (originalRowCount - 1) * margin) / 2.0;
                    startY = (totalHeight - rowCount * size - (rowCount - 1) * margin) / 2.0;
                }
                int countTemp = 0;
                foreach (string n in m)
                {
                    // XX holds the row and YY the column. The tap logic reads them back to index
                    // _leters.
                    CustomLabel oneLabel = new CustomLabel(n)
                    {
                        XX = row,
                        YY = countTemp,
                        HorizontalTextAlignment = TextAlignment.Center,
                        TextColor = Color.Black,
                        HorizontalOptions = LayoutOptions.Fill,
                        VerticalOptions = LayoutOptions.Fill,
                        WidthRequest = size,
                        HeightRequest = size,
                    };
                    TapGestureRecognizer panGensture = new TapGestureRecognizer();
                    panGensture.Tapped += PanGensture_Tapped;
                    oneLabel.GestureRecognizers.Add(panGensture);

                    Frame frame = new Frame
                    {
                        HasShadow = false,
                        BorderColor = Color.FromRgb(192, 192, 192),
                        BackgroundColor = Color.FromRgb(192, 192, 192),
                        WidthRequest = size,
                        HeightRequest = size,
                    };
                    Frame selectedFrame = new Frame
                    {
                        HasShadow = false,
                        BorderColor = Color.FromRgb(192, 192, 192),
                        BackgroundColor = Color.Yellow,
                        IsVisible= false,
                        WidthRequest = size,
                        HeightRequest = size,
                    };

                    // The order of the children matters. Index 0 is the yellow highlight, index 1
                    // is the grey base and index 2 is the label, and the other methods use these
                    // indices.
                    Grid layout = new Grid
                    {
                        Padding = new Thickness(1),
                        Children = { selectedFrame, frame, oneLabel }
                    };

                    // Each cell is placed at an absolute position: (size + margin) times its
                    // column and row, added to the start offsets.
                    relativeLayout.Children.Add(layout, Constraint.Constant(startX + countTemp * size + countTemp * margin), Constraint.Constant(startY + row * size + row * margin),
                      Constraint.Constant(size), Constraint.Constant(size));

                    OneLetter oneLetter = new OneLetter() { OneSelf = layout, Letter = n, IsSelected = false };
                    linearTemp.Add(oneLetter);
                    countTemp++;
                }
                _leters.Add(linearTemp);
                row++;
            }

            SetPreAnswer();
        }

        /// <summary>
        /// Replays saved "row|col" entries through SetFrame to restore the highlight. The direction
        /// is still (0,0) during the replay.
        /// </summary>
        private void SetPreAnswer()
        {
            if (Result.AnswerXY != null)
            {
                foreach (var item in Result.AnswerXY as List<string>)
                {
                    string[] ss = item.Split(new string[] { "|" }, StringSplitOptions.None);
                    SetFrame(int.Parse(ss[0]), int.Parse(ss[1]));
                }
            }
        }

        /// <summary>
        /// The sender is the label, so its parent is the cell grid. Tapping a cell that is already
        /// selected does nothing.
        /// </summary>
        private void PanGensture_Tapped(object sender, EventArgs e)
        {
            CustomLabel obj = sender as CustomLabel;
            Grid parent = obj.Parent as Grid;
            
            if (answerGridList.Contains(parent))
            {
                return;
            }

            // When nothing can be extended, the tap starts a new selection from this cell.
            if (ExpectedLetterList.Count == 0)
            {
                veryXadd = 0;
                veryYadd = 0;
                ResetFrame();
                SetFrame((parent.Children[2] as CustomLabel).XX, (parent.Children[2] as CustomLabel).YY);
                return;
            }
            bool isContain = false;
            // A tapped cell found in the expected list extends the run, and its step becomes the
            // fixed direction. Example: start at (1,1), then tap (1,2) to fix the step at (0,1),
            // so only (1,3) is expected next.
            foreach (var item in ExpectedLetterList)
            {
                if (item.oneLetter.OneSelf as Grid == parent)
                {
                    veryXadd = item.Xadd;
                    veryYadd = item.Yadd;
                    SetFrame((parent.Children[2] as CustomLabel).XX, (parent.Children[2] as CustomLabel).YY);
                    isContain = true;
                    break;
                }
            }
            // Tapping any other cell drops the current run and starts a new one there.
            if (!isContain)
            {
                veryXadd = 0;
                veryYadd = 0;
                ResetFrame();
                SetFrame((parent.Children[2] as CustomLabel).XX, (parent.Children[2] as CustomLabel).YY);
            }
        }

        /// <summary>
        /// Turns each selected cell back to grey and clears its IsSelected flag. An exception on
        /// one cell is ignored and the loop continues.
        /// </summary>
        private void ResetFrame()
        {
            foreach (var item in answerGridList)
            {
                try
                {
                    _leters[(item.Children[2] as CustomLabel).XX][(item.Children[2] as CustomLabel).YY].IsSelected = false;
                    item.Children[0].IsVisible = false;//框
                    item.Children[1].IsVisible = true;//底
                }
                catch (Exception)
                {
                }
            }
            answerGridList.Clear();
        }

        /// <summary>
        /// Indexing _leters comes before any change, so out-of-range coordinates throw before
        /// anything is added. The catch then leaves the state as it was.
        /// </summary>
        private void SetFrame(int x, int y)
        {
            try
            {
                answerGridList.Add(_leters[x][y].OneSelf as Grid);
                SetExpectList(_leters[x][y].OneSelf as Grid);
                _leters[x][y].IsSelected = true;
                (_leters[x][y].OneSelf as Grid).Children[0].IsVisible = true;//框
                (_leters[x][y].OneSelf as Grid).Children[1].IsVisible = false;//底
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds the candidates from the cell just selected. With no direction fixed it lists up
        /// to eight neighbours, and otherwise only the next cell along the fixed step.
        /// </summary>
        private void SetExpectList(Grid grid)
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
        /// Keeps a neighbour only if its row exists and its column fits within that row's own
        /// length. Example: in a row of 5, (0,4) plus (0,1) gives column 5, which is rejected.
        /// </summary>
        private void addOneExpectedLetter(Grid grid, int xadd, int yadd)
        {
            int x = (grid.Children[2] as CustomLabel).XX + xadd;
            int y = (grid.Children[2] as CustomLabel).YY + yadd;
            if (x >= 0 && x <= _leters.Count - 1 && y >= 0 && y <= _leters[x].Count - 1)
            {
                ExpectedLetterList.Add(new ExpectedLetter() { Xadd = xadd, Yadd = yadd, oneLetter = _leters[x][y] });
            }
        }



        /// <summary>
        /// Answer joins the label texts in tap order. AnswerXY holds "row|col" strings in the same
        /// form that SetPreAnswer parses.
        /// </summary>
        public override TitleResult GetResult(bool isTimeout)
        {
            string str = "";
            List<string> ans = new List<string>();
            if (answerGridList.Count != 0)
            {
                foreach (var item in answerGridList)
                {
                    str += (item.Children[2] as CustomLabel).Text;
                    ans.Add((item.Children[2] as CustomLabel).XX.ToString() + "|" + (item.Children[2] as CustomLabel).YY.ToString());
                }
            }

            Result.Answer = str;
            Result.AnswerXY = ans;
            return Result;
        }
    }
}
