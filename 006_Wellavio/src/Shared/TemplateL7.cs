/*
 * Builds two kinds of quiz screens from a template code and the question's strings, and turns what
 * the learner enters back into an answer string. L7_1 splits "||"-separated columns and
 * "|"-separated cells into a ConnectionGridLayout. It gives that layout each column twice: once in
 * source order (originItemCollection) and once shuffled for display (ItemCollection). It then
 * leaves both answer capture and grading to the layout. L7_3 lays images out in rows, lets the
 * learner pick one image per row by tapping, and encodes each row's pick as a 1-based index. In
 * both classes Init queues its work on the main thread, so the views and lists exist only once
 * that queued action has run.
 */
using Wellavio.Shared.Control;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Wellavio.Shared
{
	/// <summary>
	/// テンプレートタイプ L7-1～L7-3
	/// </summary>
	public class L7_1 : TemplateBase
    {
        /// <summary>
        /// Receives all column data in Init and is asked for the answer in GetResult; it stays null
        /// until Init's queued action has run, which GetResult checks for.
        /// </summary>
        private ConnectionGridLayout layout;
        /// <summary>
        /// Root grid: an optional header row, then one star-sized row that holds the layout.
        /// </summary>
        private Grid viewGrid;
        /// <summary>
        /// 二者択一問題のイメージ名リスト
        /// </summary>
        private List<string> yesNoArray = new List<string>() { "yes.png", "no.png", };
        /// <summary>
        /// 番数字イメージ名リスト
        /// </summary>
        private List<string> numberArray = new List<string>() { "a1.png", "a2.png", "a3.png", "a4.png", "a5.png", };

        /// <summary>
        /// 画面初期化
        /// </summary>
        public override void Init()
        {
            // All view construction is posted to the UI thread, so Init returns before layout and
            // viewGrid are assigned.
            Device.BeginInvokeOnMainThread(() =>
            {
                viewGrid = new Grid() { Margin = 20 };
                // Assigned now so the page shows the grid while rows are being added; it is
                // assigned again once the layout is in place.
                Content = viewGrid;

                //出題イメージ/問いかけ文字列部分
                int row = 0;
                // row counts the header rows. After this chain it is 1 if a header was added and 0
                // otherwise, which decides the row the choice layout lands in.
                if (Template == "L7-1-5" || Template == "L7-1-6")
                {
                    //出題イメージ部分
                    viewGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(200, GridUnitType.Absolute) });
                    // Fixed 200x200 prompt image named by the page's Image; for example, Image
                    // "q1" gives ResourcePath + "q1.png".
                    CustomImage str = new CustomImage()
                    {
                        HeightRequest = 200,
                        WidthRequest = 200,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.Center,
                        Source = ResourcePath + Image + ".png"
                    };
                    Grid.SetRow(str, row++);
                    viewGrid.Children.Add(str);
                }
                else if (Template == "L7-1-7")
                {
                    //問いかけ文字列部分
                    viewGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
                    // Both "<br>" and the spaced form "< br >" in the source text become line
                    // breaks.
                    CustomLabel front = new CustomLabel(Title.Replace("<br>", "\n").Replace("< br >", "\n"))
                    {
                        TextColor = Color.Purple
                    };
                    Grid.SetRow(front, row++);
                    viewGrid.Children.Add(front);
                }
                else if (Template == "L7-2-5")
                {
                    //問いかけ文字列部分
                    viewGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
                    // Same as the L7-1-7 header, but the prompt text comes from SubTitle.Title and
                    // is shown in green.
                    CustomLabel front = new CustomLabel(SubTitle.Title.Replace("<br>", "\n").Replace("< br >", "\n"))
                    {
                        TextColor = Color.Green
                    };
                    Grid.SetRow(front, row++);
                    viewGrid.Children.Add(front);
                }

                //選択項目部分
                viewGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });

                // Each branch below adds the same number of lists to originItemCollection (strings
                // in source order) and to ItemCollection (the items actually shown), so the two
                // collections always have equal counts.
                layout = new ConnectionGridLayout();
                layout.originItemCollection = new List<List<string>>();
                layout.ItemCollection = new List<List<ConnectionGridItem>>();
                // Grading is left to the layout; this page only passes it the expected answer and
                // the template code.
                layout.CorrectAnswer = SubTitle.Answer;
                layout.TemplateString = Template;
                layout.Orientation = StackOrientation.Vertical;

                // A stored answer from an earlier visit is handed to the layout so it can restore
                // it; a null or empty answer leaves preAnswer unset.
                if (!string.IsNullOrEmpty(Result.Answer))
                {
                    layout.preAnswer = Result.Answer;
                }
                //選択項目を横１対１ペアにするか判定
                if (Template == "L7-1-7" || Template == "L7-1-8" || Template == "L7-1-9" || Template == "L7-1-10" || Template == "L7-2-4")
                {
                    // These five templates turn off one-to-one pairing; every other code keeps it
                    // on, including codes that no branch below matches.
                    layout.OneToOneMode = false;
                }
                else
                {
                    layout.OneToOneMode = true;
                }
                //テキスト在り
                if (Template.Contains("L7-1-8"))
                {
                    //入替を作成
                    List<ConnectionGridItem> col = new List<ConnectionGridItem>();
                    List<ConnectionGridItem> col2 = new List<ConnectionGridItem>();
                    // SubTitle.Title is "||"-separated text; for example, "A||B||C" gives three
                    // text items.
                    var splitResult = SubTitle.Title.Split(new[] { "||" }, StringSplitOptions.None);

                    // Ordering by a fresh Guid per element gives a random permutation, so the
                    // shown text column is reshuffled on every Init while splitResult keeps source
                    // order.
                    foreach (string svalue in splitResult.OrderBy(x => Guid.NewGuid()).ToArray())
                    {
                        col.Add(new ConnectionGridItem() { Content = svalue });
                    }
                    foreach (string svalue in yesNoArray)
                    {
                        col2.Add(new ConnectionGridItem() { Content = svalue, IsText = false, IsFromResouce = true });
                    }

                    // Here originItemCollection lists the yes/no column first and the text column
                    // second, while ItemCollection lists the text column first and yes/no second.
                    layout.originItemCollection.Add(yesNoArray);
                    layout.originItemCollection.Add(splitResult.ToList());
                    layout.ItemCollection.Add(col);
                    layout.ItemCollection.Add(col2);
                }
                else if (Template == "L7-2-6")
                {
                    List<ConnectionGridItem> col = new List<ConnectionGridItem>();
                    List<ConnectionGridItem> col2 = new List<ConnectionGridItem>();
                    // Each "||"-separated name becomes a resource image path. The shown copy is
                    // shuffled, while ColImage keeps source order.
                    var splitResult = SubTitle.Image.Split(new[] { "||" }, StringSplitOptions.None);
                    var splitResultHide = splitResult.OrderBy(x => Guid.NewGuid()).ToArray();
                    List<string> ColImage = new List<string>();
                    foreach (string svalue in splitResult)
                    {
                        ColImage.Add(MakeImagePath(svalue));
                    }
                    foreach (string svalue in splitResultHide)
                    {
                        col.Add(new ConnectionGridItem() { Content = MakeImagePath(svalue), IsText = false, IsFromResouce = true });
                    }
                    foreach (string svalue in yesNoArray)
                    {
                        col2.Add(new ConnectionGridItem() { Content = svalue, IsText = false, IsFromResouce = true });
                    }

                    layout.originItemCollection.Add(yesNoArray);
                    layout.originItemCollection.Add(ColImage);
                    layout.ItemCollection.Add(col);
                    layout.ItemCollection.Add(col2);
                }
                else if (Template.Contains("L7-1"))
                {
                    // Reached by L7-1 codes other than L7-1-8, which the first branch already
                    // takes. It pairs a text column from SubTitle.Title with an image column from
                    // SubTitle.Image, each shuffled on its own.
                    List<ConnectionGridItem> col = new List<ConnectionGridItem>();
                    List<ConnectionGridItem> col2 = new List<ConnectionGridItem>();

                    //テキスト用
                    var splitResult = SubTitle.Title.Split(new[] { "||" }, StringSplitOptions.None);
                    var splitResultHide = splitResult.OrderBy(x => Guid.NewGuid()).ToArray();
                    //画像用
                    var splitResult2 = SubTitle.Image.Split(new[] { "||" }, StringSplitOptions.None);
                    var splitResult2Hide = splitResult2.OrderBy(x => Guid.NewGuid()).ToArray();

                    List<string> ColImage = new List<string>();

                    foreach (string svalue in splitResultHide)
                    {
                        col.Add(new ConnectionGridItem() { Content = svalue });
                    }
                    foreach (string svalue in splitResult2)
                    {
                        ColImage.Add(MakeImagePath(svalue));
                    }
                    foreach (string svalue in splitResult2Hide)
                    {
                        col2.Add(new ConnectionGridItem() { Content = MakeImagePath(svalue), IsText = false, IsFromResouce = true });
                    }

                    // The longer column goes first in both collections, and on equal counts text
                    // goes first. For example, 3 texts and 4 images put the image column first,
                    // while 4 and 4 keep text first.
                    if (splitResult2.Count() > splitResult.Count())
                    {
                        layout.originItemCollection.Add(ColImage);
                        layout.originItemCollection.Add(splitResult.ToList());
                        layout.ItemCollection.Add(col2);
                        layout.ItemCollection.Add(col);
                    }
                    else
                    {
                        layout.originItemCollection.Add(splitResult.ToList());
                        layout.originItemCollection.Add(ColImage);
                        layout.ItemCollection.Add(col);
                        layout.ItemCollection.Add(col2);
                    }
                }
                else if (Template.Contains("L7-2") || Template == "L7-3-8" || Template == "L7-3-9")
                {
                    // L7-2-6 is taken above, so this branch sees the other L7-2 codes plus L7-3-8
                    // and L7-3-9. These three codes record each column in its own position, while
                    // the remaining L7-2 codes use the mirrored order in the else part.
                    if (Template == "L7-2-4" || Template == "L7-3-8" || Template == "L7-3-9")
                    {
                        //L7-3-8の場合は番数字を付ける
                        if (Template == "L7-3-8")
                        {
                            // Adds a leading column of the five number images. It is not shuffled,
                            // so its order is the same in both collections.
                            List<ConnectionGridItem> col = new List<ConnectionGridItem>();
                            foreach (string svalue in numberArray)
                            {
                                col.Add(new ConnectionGridItem() { Content = svalue, IsText = false, IsFromResouce = true });
                            }

                            layout.originItemCollection.Add(numberArray);
                            layout.ItemCollection.Add(col);
                        }

                        // SubTitle.Image nests two separators: "||" between columns and "|"
                        // between cells; for example, "a|b||c|d" is two columns of two images.
                        var splitResult = SubTitle.Image.Split(new[] { "||" }, StringSplitOptions.None);

                        for (int i = 0; i < splitResult.Count(); i++)
                        {
                            List<ConnectionGridItem> l1 = new List<ConnectionGridItem>();

                            var colSplit = splitResult[i].Split(new[] { "|" }, StringSplitOptions.None);
                            // Each column is shuffled on its own, so items never move between
                            // columns.
                            var colSplitHide = colSplit.OrderBy(x => Guid.NewGuid()).ToArray();
                            List<string> ColImage = new List<string>();

                            foreach (string svalue in colSplit)
                            {
                                ColImage.Add(MakeImagePath(svalue));
                            }
                            foreach (string svalue in colSplitHide)
                            {
                                l1.Add(new ConnectionGridItem()
                                {
                                    Content = MakeImagePath(svalue),
                                    IsText = false,
                                    IsFromResouce = true
                                });
                            }
                            layout.originItemCollection.Add(ColImage);
                            layout.ItemCollection.Add(l1);
                        }
                    }
                    else
                    {
                        var splitResult = SubTitle.Image.Split(new[] { "||" }, StringSplitOptions.None);
                        // A second, independent split, so reversing it leaves splitResult
                        // untouched.
                        var splitResult2 = SubTitle.Image.Split(new[] { "||" }, StringSplitOptions.None);
                        // After the reversal, index i of splitResult2 is the column at the
                        // mirrored position. With three groups, layout column 0 shows the first
                        // group's images but records the third group's in originItemCollection.
                        Array.Reverse(splitResult2);
                        for (int i = 0; i < splitResult.Count(); i++)
                        {
                            List<ConnectionGridItem> l1 = new List<ConnectionGridItem>();

                            var colSplit = splitResult[i].Split(new[] { "|" }, StringSplitOptions.None);
                            var colSplit2 = splitResult2[i].Split(new[] { "|" }, StringSplitOptions.None);

                            var colSplitHide = colSplit.OrderBy(x => Guid.NewGuid()).ToArray();
                            List<string> ColImage2 = new List<string>();

                            foreach (string svalue in colSplit2)
                            {
                                ColImage2.Add(MakeImagePath(svalue));
                            }
                            foreach (string svalue in colSplitHide)
                            {
                                l1.Add(new ConnectionGridItem()
                                {
                                    Content = MakeImagePath(svalue),
                                    IsText = false,
                                    IsFromResouce = true
                                });
                            }
                            layout.originItemCollection.Add(ColImage2);
                            layout.ItemCollection.Add(l1);
                        }

                    }
                }
                else if (Template == "L7-3-5")
                {
                    //２列目は問いかけの項目名、他は選択項目
                    var splitResult = SubTitle.Image.Split(new[] { "||" }, StringSplitOptions.None);
                    // The title column is inserted just before image group 1. Groups g0, g1, g2
                    // therefore become layout columns g0, titles, g1, g2, and with a single group
                    // no title column is added.
                    for (int i = 0; i < splitResult.Count(); i++)
                    {
                        List<ConnectionGridItem> l1 = new List<ConnectionGridItem>();

                        if (i == 1)
                        {
                            List<ConnectionGridItem> l2 = new List<ConnectionGridItem>();
                            var colTitle = SubTitle.Title.Split(new[] { "||" }, StringSplitOptions.None);
                            // The text column is shuffled for display, while colTitle keeps source
                            // order for originItemCollection.
                            foreach (string svalue in colTitle.OrderBy(x => Guid.NewGuid()).ToArray())
                            {
                                l2.Add(new ConnectionGridItem() { Content = svalue });
                            }
                            layout.originItemCollection.Add(colTitle.ToList());
                            layout.ItemCollection.Add(l2);
                        }

                        var colSplit = splitResult[i].Split(new[] { "|" }, StringSplitOptions.None);
                        var colSplitHide = colSplit.OrderBy(x => Guid.NewGuid()).ToArray();
                        List<string> ColImage = new List<string>();

                        foreach (string svalue in colSplit)
                        {
                            ColImage.Add(MakeImagePath(svalue));
                        }
                        foreach (string svalue in colSplitHide)
                        {
                            l1.Add(new ConnectionGridItem()
                            {
                                Content = MakeImagePath(svalue),
                                IsText = false,
                                IsFromResouce = true
                            });
                        }
                        layout.originItemCollection.Add(ColImage);
                        layout.ItemCollection.Add(l1);
                    }
                }
                else if (Template.Contains("L7-3"))
                {
                    // Remaining L7-3 codes (L7-3-5, L7-3-8 and L7-3-9 are taken earlier) read text
                    // columns from SubTitle.Title using the same "||"/"|" nesting. colSplit2 is a
                    // separate split, so reversing it does not touch colSplit.
                    var colSplit = SubTitle.Title.Split(new[] { "||" }, StringSplitOptions.None);
                    var colSplit2 = SubTitle.Title.Split(new[] { "||" }, StringSplitOptions.None);
                    Array.Reverse(colSplit2);
                    for (int i = 0; i < colSplit.Count(); i++)
                    {
                        List<ConnectionGridItem> l1 = new List<ConnectionGridItem>();

                        var splitResult = colSplit[i].Split(new[] { "|" }, StringSplitOptions.None);
                        var splitResult2 = colSplit2[i].Split(new[] { "|" }, StringSplitOptions.None);
                        var hideSplitResult = splitResult.OrderBy(x => Guid.NewGuid()).ToArray();
                        // Only the exact code L7-3-2 keeps its cells in source order instead of
                        // shuffling them.
                        if (Template == "L7-3-2")
                        {
                            hideSplitResult = splitResult;
                        }

                        foreach (var item in hideSplitResult)
                        {
                            // Items get the tag "L7-3-2" whenever the code contains that string,
                            // and null otherwise; the tag travels to the layout with the item.
                            l1.Add(new ConnectionGridItem()
                            {
                                Content = item,
                                Temp = Template.Contains("L7-3-2") ? "L7-3-2" : null
                            });
                        }

                        // For these codes the origin list comes from the mirrored column, as in
                        // the L7-2 branch; the other codes record the same column that is shown.
                        if (Template == "L7-3-1" || Template.Contains("L7-3-2") || Template == "L7-3-11")
                        {
                            layout.originItemCollection.Add(splitResult2.ToList());
                        }
                        else
                        {
                            layout.originItemCollection.Add(splitResult.ToList());
                        }
                        layout.ItemCollection.Add(l1);
                    }

                    //L7-3-7は二者択一の列を追加する
                    if (Template.Contains("L7-3-7"))
                    {
                        // L7-3-7 appends a yes/no image column after the text columns, in place of
                        // the image column handled below.
                        List<ConnectionGridItem> col2 = new List<ConnectionGridItem>();
                        foreach (string svalue in yesNoArray)
                        {
                            col2.Add(new ConnectionGridItem() { Content = svalue, IsText = false, IsFromResouce = true });
                        }

                        layout.originItemCollection.Add(yesNoArray);
                        layout.ItemCollection.Add(col2);
                    }
                    else if (!string.IsNullOrEmpty(SubTitle.Image))
                    {
                        // Otherwise an image column is appended only when SubTitle.Image is
                        // non-empty; it is shuffled for display and kept in source order in
                        // ColImage.
                        List<ConnectionGridItem> col2 = new List<ConnectionGridItem>();
                        var splitResult = SubTitle.Image.Split(new[] { "||" }, StringSplitOptions.None);
                        var splitResultHide = splitResult.OrderBy(x => Guid.NewGuid()).ToArray();
                        List<string> ColImage = new List<string>();

                        foreach (string svalue in splitResult)
                        {
                            ColImage.Add(MakeImagePath(svalue));
                        }
                        foreach (string svalue in splitResultHide)
                        {
                            col2.Add(new ConnectionGridItem() { Content = MakeImagePath(svalue), IsText = false, IsFromResouce = true });
                        }

                        layout.originItemCollection.Add(ColImage);
                        layout.ItemCollection.Add(col2);
                    }
                }
                // Called only after both collections, OneToOneMode, preAnswer and CorrectAnswer
                // are set. It also runs, with empty collections, when no branch matched the code.
                layout.LoadItems();

                //順序を設定
                Grid.SetRow(layout, row++);
                viewGrid.Children.Add(layout);
                Content = viewGrid;
            });
        }

        /// <summary>
        /// Raises load-completed on every allocation with a positive size; zero or negative sizes
        /// from early layout passes are ignored. There is no IsLoaded check here, so each later
        /// resize raises it again.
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

        /// <summary>
        /// イメージ名から該当するファイル名を返す
        /// </summary>
        /// <param name="img"></param>
        private string MakeImagePath(string img)
        {
            // The name must come without an extension; for example, "cat" becomes ResourcePath +
            // "cat.png".
            return ResourcePath + img + ".png";
        }

        /// <summary>
        /// 回答記録取得
        /// </summary>
        /// <returns></returns>
        public override Shared.Model.TitleResult GetResult(bool isTimeout)
        {
            // Before Init's queued action has run, layout is null and the stored Result is
            // returned unchanged. An empty answer from the layout also keeps any earlier
            // Result.Answer, so a restored answer survives when nothing new was entered.
            if (layout != null)
            {
                string answer = layout.GetResult;
                if (!string.IsNullOrEmpty(answer))
                {
                    Result.Answer = answer;
                }
            }
            return Result;
        }
    }

    /// <summary>
    /// Image-choice screen where each row of images is its own single-choice question, with a
    /// prompt image shown above the rows.
    /// </summary>
    public class L7_3 : TemplateBase
    {
        /// <summary>
        /// One SelectItemLine per "||" group of Image, kept in the same order, because GetResult
        /// and the answer restore both match rows by index.
        /// </summary>
        List<SelectItemLine> imageList;
        Grid viewGrid;
        public L7_3() { }

        /// <summary>
        /// 縦行数
        /// </summary>
        private int rownum = 0;

        /// <summary>
        /// 横行数
        /// </summary>
        private int colnum = 0;

        /// <summary>
        /// 画面初期化
        /// </summary>
        public override void Init()
        {
            // Posted to the UI thread like L7_1, so imageList stays null until this action runs.
            Device.BeginInvokeOnMainThread(() =>
            {
                viewGrid = new Grid();

                imageList = new List<SelectItemLine>();
                // Fixed size request of 1000 wide by 500 high for the whole screen.
                viewGrid.HeightRequest = 500;
                viewGrid.WidthRequest = 1000;
                Content = viewGrid;


                //選択項目定義
                var splitCol = Image.Split(new[] { "||" }, StringSplitOptions.None);
                // rownum is the number of "||" groups and colnum is the length of the longest
                // group. For example, "a|b||c|d|e" gives 2 rows by 3 columns, and the shorter row
                // leaves its last cell empty.
                rownum = splitCol.Count();

                foreach (var item in splitCol)
                {
                    var splitResult = item.Split(new[] { "|" }, StringSplitOptions.None);
                    if (colnum < splitResult.Count())
                    {
                        colnum = splitResult.Count();
                    }

                    SelectItemLine line = new SelectItemLine();
                    foreach (var svalue in splitResult)
                    {
                        TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
                        // Each image gets its own recognizer; ImageTapped finds the row from the
                        // sender rather than from any captured index.
                        tapGestureRecognizer.Tapped += (s, e) => {
                            ImageTapped(s, e);
                        };
                        // Aspect.Fill stretches each image to fill its cell, minus a 5-unit
                        // margin.
                        CustomImage image = new CustomImage()
                        {
                            HorizontalOptions = LayoutOptions.Center,
                            VerticalOptions = LayoutOptions.Center,
                            Aspect = Aspect.Fill,
                            Margin = 5,
                            Source = ResourcePath + svalue + ".png"
                        };
                        image.GestureRecognizers.Add(tapGestureRecognizer);
                        line.itemLine.Add(image);

                    }

                    imageList.Add(line);
                }

                //行の定義
                int i = 0;
                viewGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
                // Row 0 holds the prompt puzzle and row 1 the choice grid; both rows size to their
                // content.
                viewGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3, GridUnitType.Auto) });

                //出題パズル
                CustomImage puzzle = new CustomImage()
                {
                    Source = ResourcePath + SubTitle.Image + ".png",
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center
                };
                // The prompt is named by SubTitle.Image, while the choices come from Image, so the
                // two names are set independently.
                Grid.SetRow(puzzle, i++);

                viewGrid.Children.Add(puzzle);

                //選択項目部分
                Grid gr = new Grid();

                for (int j = 0; j < rownum; j++)
                {
                    //行定義
                    gr.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
                }
                for (int j = 0; j < colnum; j++)
                {
                    //列定義
                    gr.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });
                }

                //行順序を設定
                Grid.SetRow(gr, i++);
                viewGrid.Children.Add(gr);
                //領域内にItem配置
                for (int j = 0; j < imageList.Count; j++)
                {
                    for (int k = 0; k < imageList[j].itemLine.Count; k++)
                    {
                        // Cell (j, k) is row j, item k, which is the same position GetResult
                        // reports as index k + 1.
                        Grid.SetRow(imageList[j].itemLine[k], j);
                        Grid.SetColumn(imageList[j].itemLine[k], k);
                        gr.Children.Add(imageList[j].itemLine[k]);
                    }
                }

                //前回回答部分
                List<string> col = new List<string>();
                if (!string.IsNullOrEmpty(Result.Answer))
                {
                    col = Result.Answer.Split(new[] { "||" }, StringSplitOptions.None).ToList();
                }
                // Entries map to rows by position and each holds a 1-based index; an empty entry,
                // " ", or a value of 0 or less leaves that row unselected. For example, "2|| ||1"
                // selects the second image of row 0 and the first of row 2. Entries must parse as
                // integers, must not exceed their row's length, and must not outnumber the rows,
                // or the parse or the indexing throws.
                for (int j = 1; j < col.Count + 1; j++)
                {
                    if (!string.IsNullOrEmpty(col[j - 1]) && col[j - 1] != " " && int.Parse(col[j - 1]) > 0)
                    {
                        SelectItemLine il = imageList[j - 1];
                        // Recording the restored pick in temp means ImageTapped will clear it when
                        // another image in that row is tapped.
                        il.temp = il.itemLine[int.Parse(col[j - 1]) - 1];
                        il.temp.Opacity = 0.5;
                        il.temp.Flag = 1;
                    }
                }
            });
        }

        /// <summary>
        /// IsLoaded makes load-completed fire once, on the first allocation with a positive size.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            if (width <= 0 || height <= 0 || IsLoaded)
            {
                return;
            }
            IsLoaded = true;
            RaiseLoadCompleted();
        }

        /// <summary>
        /// 選択項目クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImageTapped(object sender, EventArgs e)
        {
            // The sender is the CustomImage the recognizer was attached to in Init.
            CustomImage temp = (CustomImage)sender;

            foreach (var il in imageList)
            {
                foreach (var item in il.itemLine)
                {
                    // Only an unselected image reacts. Tapping the current pick again does
                    // nothing, so a row cannot be cleared by tapping.
                    if (item == temp && temp.Flag == 0)//選択されていない項目
                    {
                        temp.Opacity = 0.5;
                        temp.Flag = 1;
                        //同行内の前回選択を未選択状態に
                        if (il.temp != null && !temp.Equals(il.temp))
                        {
                            // Restores the row's previous pick, so each row keeps at most one
                            // selection. Before any pick, temp is the placeholder image from
                            // SelectItemLine, which is not in the grid.
                            il.temp.Opacity = 1;
                            il.temp.Flag = 0;
                        }
                        il.temp = temp;
                    }
                }
            }
        }

        /// <summary>
        /// 回答記録取得
        /// </summary>
        /// <returns></returns>
        public override Shared.Model.TitleResult GetResult(bool isTimeout)
        {
            // Builds one "||"-separated entry per row, in row order, matching the format Init
            // parses when restoring.
            string col = "";
            for (int i = 0; i < imageList.Count; i++)
            {
                // temp starts as a placeholder that is not in itemLine, so for a row never tapped
                // IndexOf returns -1 and the entry is "0". For example, three rows with only row 0
                // set to its second image give "2||0||0". The " " branch is taken only if temp has
                // been set to null.
                if (imageList[i].temp != null)
                {
                    col = col + (imageList[i].itemLine.IndexOf(imageList[i].temp) + 1).ToString() + "||";

                }
                else
                {
                    col += " ||";
                }
            }
            if (col.EndsWith("||"))
            {
                // Drops the final separator. With no rows, col is "" and is stored as is.
                col = col.Remove(col.LastIndexOf("||"));
            }
            // Overwrites Result.Answer on every call, whereas L7_1 keeps the earlier answer when
            // its layout returns nothing.
            Result.Answer = col;
            return Result;
        }
    }

    /// <summary>
    /// L7-3問題用クラス
    /// </summary>
    public class SelectItemLine
    {

        /// <summary>
        /// 選択済みCustomImage
        /// </summary>
        public CustomImage temp { get; set; } = new CustomImage();

        /// <summary>
        /// 選択候補となるCustomImage
        /// </summary>
        public List<CustomImage> itemLine { get; set; } = new List<CustomImage>();
    }
}
