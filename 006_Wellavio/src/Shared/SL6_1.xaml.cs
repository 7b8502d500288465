/*
 * Builds a fill-in-the-blank table page from the question text and stores the learner's blanks as
 * one delimited answer string. Init splits SubTitle.Title into an optional heading before "|||"
 * and a table body, with rows separated by "||" and cells by "|". It builds a bordered Grid in
 * which each non-empty cell becomes an UnderlineLayout, and it records every entry that layout
 * exposes under a running index. The same index order is used to restore the saved Result.Answer
 * into the entries and, in GetResult, to join their text back into that string.
 */
using Wellavio.Shared.Control;
using Wellavio.Shared.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Shared
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SL6_1 : TemplateBase
    {

        /// <summary>
        /// Maps a zero-based creation index to each answer entry, so the keys are always
        /// 0..Count-1. Init recreates it, and GetResult depends on the keys being contiguous.
        /// </summary>
        Dictionary<int, HomeworkEntry> answerlabels;
        /// <summary>
        /// Next free key in answerlabels. Init resets it so that Dictionary.Add does not hit
        /// duplicate keys when the page is built again.
        /// </summary>
        int answerOrder = 0;
        bool isHasAudio;
        bool isHasTitle;
        double lableWidth;

        public bool IsHasAudio
        {
            get => isHasAudio;
            set
            {
                // Returning early on an unchanged value stops bindings from receiving redundant
                // change notifications; the other two setters follow the same pattern.
                if (isHasAudio == value) return;

                isHasAudio = value;
                OnPropertyChanged("IsHasAudio");
            }
        }

        public bool IsHasTitle
        {
            get => isHasTitle;
            set
            {
                if (isHasTitle == value) return;

                isHasTitle = value;
                OnPropertyChanged("IsHasTitle");
            }
        }

        public double LableWidth
        {
            get => lableWidth;
            set
            {
                if (lableWidth == value) return;

                lableWidth = value;
                OnPropertyChanged("LableWidth");
            }
        }


        public SL6_1()
        {
            InitializeComponent();
            // Lets a table that is wider or taller than the screen be scrolled in both directions.
            Orientation = ScrollOrientation.Both;
        }



        /// <summary>
        /// 初始化方法， 整理数据 生成题例
        /// </summary>
        public override void Init()
        {
            // Clears the previous build so that repeated Init calls do not stack grids or reuse
            // stale entry keys.
            lineGrid.Children.Clear();
            answerlabels = new Dictionary<int, HomeworkEntry>();



            answerOrder = 0;
            string SubTitleText = "";
            string contentString = "";
            _description.Text = Description;
            if (!string.IsNullOrEmpty(SubTitle.Title))
            {
                // Only the first two "|||" parts are used. The Contains check guarantees that
                // index 1 exists.
                if (SubTitle.Title.Contains("|||"))
                {
                    SubTitleText = SubTitle.Title.Split(new string[] { "|||" }, StringSplitOptions.None)[0];
                    contentString = SubTitle.Title.Split(new string[] { "|||" }, StringSplitOptions.None)[1];

                    _titleText.Text = SubTitleText.Replace("<br>", "\n").Replace("< br >", "\n");
                    IsHasTitle = true;

                    // In landscape (for example 800x400) the width is the screen height, 400, with
                    // no margin taken off. In portrait (400x800) it is the screen width minus 20,
                    // which gives 380.
                    LableWidth = CommonConstant.ScreenWidth > CommonConstant.ScreenHeight
                        ? CommonConstant.ScreenHeight
                        : CommonConstant.ScreenWidth - 20;
                }
                else
                {
                    // Without a heading, the whole title is the table body, and "<br>" is removed
                    // here rather than turned into a newline.
                    contentString = SubTitle.Title.Replace("<br>", "").Replace("< br >", "");
                }
                
            }

            if (!string.IsNullOrEmpty(SubTitle.Audio))
            {
                IsHasAudio = true;
            }

            // An empty body still yields one empty row and cell, so the result is a single
            // bordered cell with no entries.
            string[] rows = contentString.Split(new string[] { "||" }, StringSplitOptions.None);
            // The column count comes from the first row only.
            string[] cells = rows[0].Split(new string[] { "|" }, StringSplitOptions.None);



            // Draws the outer border around the whole table in the single cell of lineGrid.
            CreateBoxView(lineGrid, 0, 0);
            Grid grid = new Grid
            {
                Padding = 10,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };
            int i = 0;
            int j = 0;
            for (int x = 0; x < rows.Length; x++)
            {

                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            }


            for (int y = 0; y < cells.Length; y++)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition());
            }

            // Computed once from SubTitle.Answer and passed to every cell's UnderlineLayout.
            var maxAnswerLen = SL8_2.GetAnswerTextMaxLength(SubTitle.Answer);

            // Cells are visited row by row and left to right. This fixes the order in which
            // entries get their answer indexes.
            foreach (string row in rows)
            {
                string[] eachrows = row.Split(new string[] { "|" }, StringSplitOptions.None);
                foreach (string x in eachrows)
                {
                    CreateEntryCotent(grid, i, j, x, maxAnswerLen);
                    j++;
                }
                i++;
                j = 0;
            }
            lineGrid.Children.Add(grid);

            List<string> ans = new List<string>();
            if (!string.IsNullOrEmpty(Result.Answer)&&Result.Answer!="")
            {
                ans = Result.Answer.Split(new string[] { "||" }, StringSplitOptions.None).ToList();
            }

            // Saved part n fills entry n, which works because the entries are recreated in the
            // same order. Parts that are empty or a single space stay blank, since GetResult
            // writes " " for an unanswered entry. For example, "cat|| ||dog" fills entries 0 and 2
            // and leaves entry 1 empty.
            for (int k = 1; k < ans.Count + 1; k++)
            {
                if (!string.IsNullOrEmpty(ans[k - 1]) && ans[k - 1] != " ")
                {
                    answerlabels[k - 1].Text = ans[k - 1];
                }
            }
            
        }


        private void CreateEntryCotent(Grid child, int row, int col, string text, int ansLen = 0)
        {
            // Borders are drawn even for empty cells, so the table keeps its grid lines.
            CreateBoxView(child, row, col);
            if (text.Length <= 0) return;

            UnderlineLayout underlineLayout = new UnderlineLayout(text,false, ansLen)
            {
                VerticalOptions = LayoutOptions.Start,
                Direction = FlexDirection.Row,
                Wrap = FlexWrap.NoWrap,
                JustifyContent = FlexJustify.Start,
                AlignContent = FlexAlignContent.Start,
                AlignItems =  FlexAlignItems.Start
            };
            // Each entry in the layout gets the next answer index, in the order the layout returns
            // them.
            foreach (var homeworkEntry in underlineLayout.returnUnderLineEntrys)
            {
                answerlabels.Add(answerOrder++, homeworkEntry);

            }
            // Wrapping the layout in a StackLayout with Start alignment keeps the row pinned to
            // the top of its star-sized grid row instead of stretching it.
            StackLayout specialCotent = new StackLayout
            {
                VerticalOptions = LayoutOptions.Start
            };
            specialCotent.Children.Add(underlineLayout);

            Grid.SetRow(specialCotent, row);
            Grid.SetColumn(specialCotent, col);
            child.Children.Add(specialCotent);

        }
        private void CreateSpecialCotent(Grid child, int row, int col, string text)
        {
            
            if (text.Length > 0)
            {
                StackLayout specialCotent = new StackLayout
                {
                    Padding = 1,
                    Spacing = 0,
                    Orientation = StackOrientation.Horizontal
                };

                int number = 0;
                string stringParts = string.Empty;
                for (int i = 0; i < text.Length; i++)
                {
                    string tempChar = text.Substring(i, 1);
                    if (tempChar == "_")
                    {
                        #region Create Real Rext
                        if (!string.IsNullOrEmpty(stringParts))
                        {
                            specialCotent.Children.Add(
                                new CustomLabel(stringParts)
                                {
                                    FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
                                });
                            stringParts = string.Empty;
                        }
                        #endregion
                        number++;
                    }
                    else
                    {
                        stringParts += tempChar;
                        if (number > 0)
                        {
                            UnderlineLayout underlineLayout = new UnderlineLayout(text, false);

                            foreach (var homeworkEntry in underlineLayout.returnUnderLineEntrys)
                            {
                                answerlabels.Add(answerOrder++, homeworkEntry);
                            }

                            specialCotent.Children.Add(underlineLayout);
                        }
                           


                        number = 0;
                    }
                }
                #region Create Real Rext
                if (!string.IsNullOrEmpty(stringParts))
                {
                    specialCotent.Children.Add(
                        new CustomLabel(stringParts)
                        {
                            FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
                        });
                }
                #endregion
                if (number > 0)
                {
                    var customEntry = new CustomEntry(string.Empty, Color.Silver, number * Device.GetNamedSize(NamedSize.Large, typeof(Label)));
                    specialCotent.Children.Add(customEntry);

                }
                Grid.SetRow(specialCotent, row);
                Grid.SetColumn(specialCotent, col);
                child.Children.Add(specialCotent);

            }

            CreateBoxView(child, row, col);
        }

        private void Entry_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Removes spaces only from the start and end of the text. A space in the middle is
            // kept.
            CustomEntry item = sender as CustomEntry;
            if (item != null)
            {
                if (item.Text.Contains(" "))
                {
                    item.Text = item.Text.Trim(' ');
                }
            }

        }

        private void CreateBoxView(Grid child, int row, int col)
        {
            // All four border BoxViews go into the same cell. Their placement within the cell
            // depends on the page resource styles named here.
            BoxView topBorder = new BoxView { Style = (Style)this.Resources["topBorderStyle"] };
            Grid.SetRow(topBorder, row);
            Grid.SetColumn(topBorder, col);
            child.Children.Add(topBorder);

            BoxView bottomBorder = new BoxView { Style = (Style)this.Resources["bottomBorderStyle"] };
            Grid.SetRow(bottomBorder, row);
            Grid.SetColumn(bottomBorder, col);
            child.Children.Add(bottomBorder);

            BoxView leftBorder = new BoxView { Style = (Style)this.Resources["leftBorderStyle"] };
            Grid.SetRow(leftBorder, row);
            Grid.SetColumn(leftBorder, col);
            child.Children.Add(leftBorder);

            BoxView rightBorder = new BoxView { Style = (Style)this.Resources["rightBorderStyle"] };
            Grid.SetRow(rightBorder, row);
            Grid.SetColumn(rightBorder, col);
            child.Children.Add(rightBorder);
        }

        private void HomeworkEntryTapped(object sender, bool e)
        {

        }
      
        /// <summary>
        /// 當題目頁面離開前組織答案並回傳答案 
        /// </summary>
        /// <returns>TitleResult</returns>
        public override TitleResult GetResult(bool isTimeout)
        {
            string Answer = "";
            // If Init has not run, there are no entries, and Result is returned unchanged.
            if (answerlabels == null) return Result;
            // Blank entries are written as a single space so that every entry keeps its slot. For
            // example, the entries "a", "" and "b" build "a|| ||b||".
            for (int i = 0; i < answerlabels.Count; i++)
            {
                if (string.IsNullOrEmpty(answerlabels[i].Text))
                {
                    Answer += " " + "||";
                }
                else
                {
                    Answer += answerlabels[i].Text + "||";
                }
              
            }
            // Removes the trailing "||", so the example above becomes "a|| ||b". With no entries,
            // Answer stays "".
            if (Answer.EndsWith("||"))
            {
                Answer = Answer.Remove(Answer.LastIndexOf("||"));
            }
            Result.Answer = Answer;
            return Result;
        }

    }
}
