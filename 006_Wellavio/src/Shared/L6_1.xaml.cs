/*
 * Builds a fill-in-the-blank table exercise from the question title and keeps its blanks so
 * answers can be loaded and saved. Init splits the title on "|||" into a purple heading and a
 * table spec, where "||" separates rows and "|" separates cells. Each non-empty cell becomes an
 * UnderlineLayout, and its entries are numbered into answerlabels in creation order. Init then
 * fills those entries from the stored "||"-joined answer, and GetResult joins them back in the
 * same order, so the numbering is what ties a saved answer to its blank.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Wellavio.Shared.Control;
using Wellavio.Shared.Model;
using Xamarin.Forms;

namespace Wellavio.Shared
{
    public partial class L6_1 : TemplateBase
    {
        /// <summary>
        /// Maps a running blank index to its entry, in the order cells are built (row by row, left
        /// to right, then each layout's own entry order); Init and GetResult both rely on keys
        /// running 0..Count-1 with no gaps.
        /// </summary>
        Dictionary<int, HomeworkEntry> answerlabels;
        /// <summary>
        /// Next free key for answerlabels; it is only advanced when an entry is added, so keys stay
        /// contiguous.
        /// </summary>
        int answerOrder = 0;
        public L6_1() : base()
        {
            InitializeComponent();
            Orientation = Xamarin.Forms.ScrollOrientation.Vertical;
        }

        /// <summary>
        /// The whole build is posted to the main thread, so GetResult returns Result unchanged
        /// (answerlabels still null) if it is called before this work has run.
        /// </summary>
        public override void Init()
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                // Rebuilt on every Init so blank numbering restarts at 0 and matches a freshly
                // parsed answer string.
                answerlabels = new Dictionary<int, HomeworkEntry>();
                answerOrder = 0;
                #region 加载标题
                string headstr = "";
                string tablestr = "";
                if (!string.IsNullOrEmpty(this.SubTitle.Title))
                {
                    if (SubTitle.Title.Contains("|||"))
                    {
                        // Only the first two "|||" parts are used; for "Fill in|||a|b||c|d", the
                        // heading is "Fill in" and the table spec is "a|b||c|d".
                        headstr = this.SubTitle.Title.Split(new string[] { "|||" }, StringSplitOptions.None)[0];
                        tablestr = this.SubTitle.Title.Split(new string[] { "|||" }, StringSplitOptions.None)[1];
                        this.grid.RowDefinitions.Add(new RowDefinition()
                        {
                            Height = new GridLength(2, GridUnitType.Auto)
                        });
                        // In the heading, both spellings of the break tag become real line breaks.
                        CustomLabel headlabel = new CustomLabel(headstr.Replace("<br>", "\n").Replace("< br >", "\n"))
                        {
                            FontSize = Xamarin.Forms.Device.GetNamedSize(Xamarin.Forms.NamedSize.Large, typeof(Xamarin.Forms.Label)),
                            TextColor = Xamarin.Forms.Color.Purple
                        };
                        Xamarin.Forms.Grid.SetRow(headlabel, 0);
                        grid.Children.Add(headlabel);
                    }
                    else
                    {
                        // Without a heading, break tags are stripped rather than turned into
                        // newlines. An empty or null title leaves tablestr empty, which still
                        // yields one empty cell, drawn with borders only.
                        tablestr = this.SubTitle.Title.Replace("<br>", "").Replace("< br >", "");
                    }
                }
                #endregion
                #region 加载表格
                string[] gridStr = tablestr.Split(new[] { "||" }, StringSplitOptions.None);
                // The column count comes from the first row alone; for "a|b||c|d|e" two columns
                // are defined even though the second row has three cells.
                string[] tablecols = gridStr[0].Split(new[] { "|" }, StringSplitOptions.None);

                Xamarin.Forms.Grid tablegrid = new Xamarin.Forms.Grid(){HorizontalOptions = Xamarin.Forms.LayoutOptions.Fill, VerticalOptions = Xamarin.Forms.LayoutOptions.Fill};
                // The border around the whole table sits in cell 0,0 of the outer grid, and the
                // padded content grid is layered on top of it.
                CreateBoxView(tablegrid, 0, 0);

                //内容
                Xamarin.Forms.Grid tablegridcontent = new Xamarin.Forms.Grid(){ Padding = 10, HorizontalOptions = Xamarin.Forms.LayoutOptions.Fill, VerticalOptions = Xamarin.Forms.LayoutOptions.Fill };

                int row = 0;
                int col = 0;
                // One auto-height row per "||" segment, so each row grows to fit its blanks.
                for (int i = 0; i < gridStr.Length; i++)
                {
                    tablegridcontent.RowDefinitions.Add(new RowDefinition()
                    {
                        Height = new GridLength(1,GridUnitType.Auto)
                    });
                }

                for (int i = 0; i < tablecols.Length; i++)
                {
                    tablegridcontent.ColumnDefinitions.Add(new ColumnDefinition());
                }

                foreach (string tempSubline in gridStr)
                {
                    string[] _temp = tempSubline.Split(new[] { "|" }, StringSplitOptions.None);
                    foreach (string temp in _temp)
                    {
                        this.CreateEntryCotent(tablegridcontent, row, col, temp);
                        col++;
                    }
                    row++;
                    // Column resets for each row so cells restart at column 0.
                    col = 0;
                }
                tablegrid.Children.Add(tablegridcontent);
                // The table always goes in row 1 of the page grid; the heading, when present,
                // takes row 0.
                Xamarin.Forms.Grid.SetRow(tablegrid, 1);
                grid.Children.Add(tablegrid);
                #endregion
                #region 加载答案
                List<string> answersarr = new List<string>();
                if (!string.IsNullOrEmpty(Result.Answer) && Result.Answer != "")
                {
                    answersarr = Result.Answer.Split(new string[] { "||" }, StringSplitOptions.None).ToList();
                }

                // Answer segment k goes to blank k. For "x|| ||z", blanks 0 and 2 get "x" and "z",
                // and blank 1 keeps its empty text because " " is the placeholder GetResult writes
                // for an empty blank.
                for (int i = 1; i < answersarr.Count + 1; i++)
                {
                    if (!string.IsNullOrEmpty(answersarr[i - 1]) && answersarr[i - 1] != " ")
                    {
                        this.answerlabels[i - 1].Text = answersarr[i - 1];
                    }
                }
                #endregion
            });
        }
        /// <summary>
        /// Raises the load-completed event once, on the first layout pass with a positive size;
        /// IsLoaded blocks repeats on later resizes.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            if (width <= 0 || height <= 0 || IsLoaded) return;
            IsLoaded = true;
            RaiseLoadCompleted();
        }
        /// <summary>
        /// Draws the cell borders first and then, only for non-empty text, lays the UnderlineLayout
        /// into the same cell. Its entries are registered here, which is the only place in Init's
        /// path that extends the blank numbering.
        /// </summary>
        private void CreateEntryCotent(Xamarin.Forms.Grid child, int row, int col, string text)
        {
            CreateBoxView(child, row, col);
            if (text.Length > 0)
            {

                UnderlineLayout underlineLayout = new UnderlineLayout(text,false);
                underlineLayout.VerticalOptions = Xamarin.Forms.LayoutOptions.Start;
                underlineLayout.Direction = Xamarin.Forms.FlexDirection.Row;
                underlineLayout.Wrap = Xamarin.Forms.FlexWrap.NoWrap;
                underlineLayout.JustifyContent = Xamarin.Forms.FlexJustify.End;
                underlineLayout.AlignContent = Xamarin.Forms.FlexAlignContent.End;
                underlineLayout.AlignItems = Xamarin.Forms.FlexAlignItems.End;

                foreach (var item in underlineLayout.returnUnderLineEntrys)
                {
                    answerlabels.Add(answerOrder++, item);
                }

                StackLayout layout = new StackLayout() { VerticalOptions = Xamarin.Forms.LayoutOptions.Start };
                layout.Children.Add(underlineLayout);
                Xamarin.Forms.Grid.SetRow(layout, row);
                Xamarin.Forms.Grid.SetColumn(layout, col);
                child.Children.Add(layout);
            }
        }

        /// <summary>
        /// Scans the text character by character. Plain runs become large labels, and an underscore
        /// run counts its length in templength. A non-underscore character right after a run adds
        /// an UnderlineLayout of the full text and registers its entries. A trailing run becomes a
        /// silver CustomEntry whose width is the run length times the large font size, so "ab__"
        /// gives a label "ab" and an entry two font sizes wide.
        /// </summary>
        private void CreateSpecialCotent(Xamarin.Forms.Grid child, int row, int col, string text)
        {
            if (text.Length > 0)
            {
                StackLayout layout = new StackLayout()
                {
                    Padding = new Xamarin.Forms.Thickness(1),
                    Spacing = 0,
                    Orientation = Xamarin.Forms.StackOrientation.Horizontal
                };

                int templength = 0;
                string tempstr = string.Empty;
                for (int i = 0; i < text.Length; i++)
                {
                    string tempChar = text.Substring(i,1);
                    if (tempChar == "_")
                    {
                        // Flushes pending text before counting underscores, so labels and blanks
                        // keep their order in the row.
                        if (!string.IsNullOrEmpty(tempstr))
                        {
                            layout.Children.Add(new CustomLabel(tempstr) { FontSize = Xamarin.Forms.Device.GetNamedSize(Xamarin.Forms.NamedSize.Large, typeof(Xamarin.Forms.Label)) });
                            tempstr = string.Empty;
                        }
                        templength += 1;
                    }
                    else
                    {
                        tempstr += tempChar;
                        if (templength > 0)
                        {
                            UnderlineLayout underline = new UnderlineLayout(text, false);
                            foreach (var item in underline.returnUnderLineEntrys)
                            {
                                answerlabels.Add(answerOrder++, item);
                            }
                            layout.Children.Add(underline);
                        }
                        templength = 0;
                    }
                }
                if (!string.IsNullOrEmpty(tempstr))
                {
                    layout.Children.Add(new CustomLabel(tempstr) { FontSize = Xamarin.Forms.Device.GetNamedSize(Xamarin.Forms.NamedSize.Large, typeof(Xamarin.Forms.Label)) });
                }
                if (templength > 0)
                {
                    CustomEntry entry = new CustomEntry(string.Empty, Xamarin.Forms.Color.Silver, (templength * Xamarin.Forms.Device.GetNamedSize(Xamarin.Forms.NamedSize.Large, typeof(Xamarin.Forms.Label))));
                    layout.Children.Add(entry);
                }
                Xamarin.Forms.Grid.SetRow(layout, row);
                Xamarin.Forms.Grid.SetColumn(layout, col);

                child.Children.Add(layout);
            }
            // Borders are added after the content here, so they are drawn above it.
            CreateBoxView(child, row, col);
        }

        private void Entry_TextChanged(object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            // Only a CustomEntry sender is handled. Spaces are trimmed from both ends whenever the
            // text contains a space, and inner spaces are kept.
            CustomEntry entry = sender as CustomEntry;
            if (entry != null)
            {
                if (entry.Text.Contains(" "))
                {
                    entry.Text = entry.Text.Trim(' ');
                }
            }
        }
        /// <summary>
        /// Adds four styled BoxViews (top, bottom, left, right) to the same cell, so the Resources
        /// styles decide each edge's look and placement; the cell is framed by these views rather
        /// than by grid lines.
        /// </summary>
        private void CreateBoxView(Xamarin.Forms.Grid child,int row, int col)
        {
            //上
            var topBoxView = new Xamarin.Forms.BoxView { Style = (Xamarin.Forms.Style)Resources["topBorderStyle"] };
            Xamarin.Forms.Grid.SetRow(topBoxView, row);
            Xamarin.Forms.Grid.SetColumn(topBoxView, col);
            child.Children.Add(topBoxView);
            //下
            var bottomBoxView = new Xamarin.Forms.BoxView { Style = (Xamarin.Forms.Style)Resources["bottomBorderStyle"] };
            Xamarin.Forms.Grid.SetRow(bottomBoxView, row);
            Xamarin.Forms.Grid.SetColumn(bottomBoxView, col);
            child.Children.Add(bottomBoxView);
            //左
            var leftBoxView = new Xamarin.Forms.BoxView { Style = (Xamarin.Forms.Style)Resources["leftBorderStyle"] };
            Xamarin.Forms.Grid.SetRow(leftBoxView, row);
            Xamarin.Forms.Grid.SetColumn(leftBoxView, col);
            child.Children.Add(leftBoxView);
            //右
            var rightBoxView = new Xamarin.Forms.BoxView { Style = (Xamarin.Forms.Style)Resources["rightBorderStyle"] };
            Xamarin.Forms.Grid.SetRow(rightBoxView, row);
            Xamarin.Forms.Grid.SetColumn(rightBoxView, col);
            child.Children.Add(rightBoxView);
        }
        private void HomeworkEntryTapped(object sender, bool e)
        {
        }
        /// <summary>
        /// Joins the blanks in key order with "||", writing " " for an empty blank so positions
        /// survive. For blanks "a", "", "c", the string is "a|| ||c||", and the trailing separator
        /// is then cut to leave "a|| ||c". With no blanks the answer becomes an empty string.
        /// </summary>
        public override TitleResult GetResult(bool isTimeout)
        {
            string answerList = "";
            if(answerlabels == null)
            {
                return Result;
            }
            for (int i = 0; i < answerlabels.Count; i++)
            {
                if (string.IsNullOrEmpty(answerlabels[i].Text))
                {
                    answerList += " ||";
                }
                else
                {
                    answerList += answerlabels[i].Text + "||";
                }
            }
            // Removes only the final separator; LastIndexOf finds the one the loop appended.
            if (answerList.EndsWith("||"))
            {
                answerList = answerList.Remove(answerList.LastIndexOf("||"));
            }
            Result.Answer = answerList;
            return Result;
        }
    }
}
