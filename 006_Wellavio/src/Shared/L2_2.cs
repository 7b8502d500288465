/*
 * Builds a matching exercise. Each segment of the subtitle title becomes a row holding a numbered
 * yellow circle, a drop cell and an underlined sentence with fill-in entries, sometimes followed
 * by a picture. The content is built once, on the first size change with a positive size. After
 * that, a tap on a numbered circle selects it, and a tap on a cell moves the selected number into
 * that cell and hides the source circle. Double-tapping a filled cell empties it again. The field
 * lastOne carries the selection between handlers. GetResult writes the answers as a "||"-joined
 * string that LoadContent parses back to restore earlier answers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Wellavio.Shared.Control;
using Wellavio.Shared.Model;
using Xamarin.Essentials;
using SQLite;
using Newtonsoft.Json;

namespace Wellavio.Shared
{
    public class L2_2 : TemplateBase
    {
        /// <summary>
        /// Side length of each circle and cell, and the height of the question label.
        /// </summary>
        private double singlelineheight = 40;
        private double titlepicwidth = 100;
        /// <summary>
        /// The numbered circle currently selected by a tap, or null; it is cleared once its number
        /// is placed in a cell.
        /// </summary>
        private CustomCircleShapeView lastOne;
        private List<Frame> frames = new List<Frame>();
        private List<CustomCircleShapeView> infos = new List<CustomCircleShapeView>();
        /// <summary>
        /// Row indices appended one at a time while rows are built; a new array is made per row.
        /// </summary>
        private int[] sentences;
        private string[] sentencesTitle;
        private string[] sentencesPic;
        private string questionlabel = "";
        //键为id
        private Dictionary<int, CustomCircleShapeView> imageDic = new Dictionary<int, CustomCircleShapeView>();
        /// <summary>
        /// Drop-cell frames keyed by 1-based row number; GetResult walks keys 1..Count, so keys
        /// must stay contiguous.
        /// </summary>
        private Dictionary<int, Frame> frameDic = new Dictionary<int, Frame>();
        private Dictionary<int, CustomCircleShapeView> answerDic = new Dictionary<int, CustomCircleShapeView>();
        /// <summary>
        /// Fill-in entries from every sentence, keyed by a running index across all rows; GetResult
        /// and answer restoring read them in this order.
        /// </summary>
        private Dictionary<int, AnswerLabel> answerlabels = new Dictionary<int, AnswerLabel>();
        private int answerOrder = 0;
        private Grid grid;
        public L2_2()
        {
            grid = new Grid
            {
                Margin = new Thickness(30, 10, 0, 0)
            };
            // Unsubscribing first keeps the handler from being attached twice.
            this.SizeChanged -= L2_2_SizeChanged;
            this.SizeChanged += L2_2_SizeChanged;
            this.Content = grid;
        }

        public override void Init()
        {
        }

        /// <summary>
        /// The height is doubled before the call, but LoadContent only checks that both values are
        /// positive.
        /// </summary>
        private void L2_2_SizeChanged(object sender, EventArgs e)
        {
            if (this.Width > 0 && this.Height > 0)
            {
                LoadContent(this.Width, this.Height * 2);
            }
        }
        private void LoadContent(double width, double height)
        {
            if (width > 0 && height > 0)
            {
                // IsLoaded makes the build run once, so later size changes do not add a second
                // copy of the rows.
                if (!this.IsLoaded)
                {
                    CorrectAnswer = this.SubTitle.Answer;
                    // For example, "A||B||C" gives three rows.
                    sentencesTitle = this.SubTitle.Title.Split(new string[] { "||" }, StringSplitOptions.None);
                    // For L2-2-7 the title has the form "question||s1|s2|...": the first part
                    // becomes the green question label and the second is split on a single bar
                    // into the sentences.
                    if (Template.Contains("L2-2-7"))
                    {
                        questionlabel = sentencesTitle[0];
                        sentencesTitle = sentencesTitle[1].Split(new string[] { "|" }, StringSplitOptions.None);
                    }
                    // One picture name per row, matched to sentencesTitle by index when row
                    // pictures are added.
                    if (!string.IsNullOrEmpty(this.SubTitle.Image))
                    {
                        sentencesPic = this.SubTitle.Image.Split(new string[] { "||" }, StringSplitOptions.None);
                    }
                    InitData();
                    var k = 0;
                    // Grid rows are filled top to bottom with k, so the optional title picture and
                    // question label push the sentence rows down.
                    if (!string.IsNullOrEmpty(Image))
                    {
                        grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                        string img1 = Image + ".png";
                        var image = new CustomImage
                        {
                            Source = ResourcePath + img1,
                            HorizontalOptions = LayoutOptions.Fill,
                            VerticalOptions = LayoutOptions.Fill,
                            HeightRequest = titlepicwidth,
                            WidthRequest = titlepicwidth
                        };
                        Grid.SetRow(image, k++);
                        grid.Children.Add(image);
                    }
                    if (questionlabel != "")
                    {
                        grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                        var labelControl = new CustomLabel(questionlabel);
                        labelControl.TextColor = Color.Green;
                        labelControl.HeightRequest = singlelineheight;
                        labelControl.HorizontalOptions = LayoutOptions.Center;
                        labelControl.VerticalOptions = LayoutOptions.Center;
                        Grid.SetRow(labelControl, k++);
                        grid.Children.Add(labelControl);
                    }
                    // Earlier answers: first one entry per row holding the placed circle number or
                    // a space, then, for L2-2-3-1, the texts of the fill-in entries.
                    List<string> our = new List<string>();
                    if (!string.IsNullOrEmpty(Result.Answer))
                    {
                        our = Result.Answer.Split(new string[] { "||" }, StringSplitOptions.None).ToList();
                    }
                    for (int i = 0; i < sentencesTitle.Count(); i++)
                    {
                        var j = 0;
                        Grid g = new Grid
                        {
                            HorizontalOptions = LayoutOptions.Center
                        };
                        Grid.SetRow(g, k++);
                        grid.Children.Add(g);
                        List<int> o = new List<int>();
                        if (sentences != null)
                        {
                            o = sentences.ToList();
                        }
                        o.Add(i);
                        sentences = o.ToArray();
                        // The source circle carries OriId i + 1 and shows that number; SetFrame
                        // later copies this label text into a cell.
                        var info = new CustomCircleShapeView
                        {
                            OriId = i + 1,
                            WidthRequest = singlelineheight,
                            HeightRequest = singlelineheight,
                            HorizontalOptions = LayoutOptions.Fill,
                            VerticalOptions = LayoutOptions.Fill,
                            Color = Color.FromHex("#FFCC33"),
                            Content = new Label
                            {
                                Text = (i + 1).ToString(),
                                FontSize = 16,
                                HorizontalOptions = LayoutOptions.Fill,
                                VerticalOptions = LayoutOptions.Fill,
                                HorizontalTextAlignment = TextAlignment.Center,
                                VerticalTextAlignment = TextAlignment.Center
                            }
                        };
                        infos.Add(info);
                        imageDic[i + 1] = info;
                        var imgTapRecognizer = new TapGestureRecognizer();
                        info.Flag = 0;
                        // A tap only acts on an unselected circle: it dims it, marks Flag 1 and
                        // restores the previously selected circle, so only one circle is selected
                        // at a time. Tapping an already selected circle does nothing.
                        imgTapRecognizer.Tapped += (a, ee) =>
                        {
                            var fa = a as CustomCircleShapeView;
                            if (fa.Flag == 0)
                            {
                                fa.Opacity = 0.5;
                                fa.Flag = 1;
                                if (lastOne != null && !fa.Equals(lastOne))
                                {
                                    lastOne.Opacity = 1;
                                    lastOne.Flag = 0;
                                }
                                lastOne = fa;
                            }
                        };
                        info.GestureRecognizers.Add(imgTapRecognizer);
                        g.ColumnDefinitions.Add(new ColumnDefinition { Width = singlelineheight });
                        Grid.SetColumn(info, j++);
                        g.Children.Add(info);
                        // The frame holds a placeholder circle at child 0 and a hidden answer
                        // circle at child 1; the tap and result code rely on these positions.
                        var frame = CreateFrameContent(i, singlelineheight, singlelineheight);
                        frame.HasShadow = false;
                        frame.Padding = 0;
                        frame.WidthRequest = singlelineheight;
                        frame.HeightRequest = singlelineheight;
                        var frameTapRecognizer = new TapGestureRecognizer();
                        // Tapping a cell does nothing until a numbered circle has been selected.
                        frameTapRecognizer.Tapped += (a, ee) =>
                        {
                            if (lastOne != null)
                            {
                                GreenImageTappedOnce(a as Frame);
                            }
                        };
                        frame.GestureRecognizers.Add(frameTapRecognizer);
                        frameDic[i + 1] = frame;
                        g.ColumnDefinitions.Add(new ColumnDefinition { Width = singlelineheight });
                        Grid.SetColumn(frame, j++);
                        g.Children.Add(frame);
                        frames.Add(frame);
                        // UnderlineLayout supplies the sentence as labels and fill-in entries; the
                        // entries are registered before the children are recoloured.
                        var label = new UnderlineLayout(sentencesTitle[i], false);
                        foreach (HomeworkEntry entry in label.returnUnderLineEntrys)
                        {
                            answerlabels.Add(answerOrder++, new AnswerLabel(entry));
                        }
                        var res = label.Children.ToList();
                        foreach (var item in res)
                        {
                            if (item is HomeworkEntry)
                            {
                                (item as HomeworkEntry).BackgroundColor = Color.LightGray;
                                (item as HomeworkEntry).TextColor = Color.Purple;
                            }
                            else if (item is CustomLabel)
                            {
                                (item as CustomLabel).TextColor = Color.Green;
                            }
                        }
                        g.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                        Grid.SetColumn(label, j++);
                        g.Children.Add(label);
                        if (!string.IsNullOrEmpty(this.SubTitle.Image))
                        {
                            // For L2-2-7 no row picture is added, because its images are not read
                            // per row.
                            if (Template != "L2-2-7")
                            {
                                string img = sentencesPic[i] + ".png";
                                var image = new CustomImage
                                {
                                    Source = ResourcePath + img,
                                    HorizontalOptions = LayoutOptions.Fill,
                                    VerticalOptions = LayoutOptions.Fill
                                };
                                g.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                                Grid.SetColumn(image, j++);
                                g.Children.Add(image);
                            }
                        }
                    }
                    //题目答案设置
                    for (var i = 1; i < our.Count + 1; i++)
                    {
                        // Answer pieces past the row count belong to the fill-in entries. For
                        // example, with 3 rows, piece 4 goes to entry 0, but only for L2-2-3-1.
                        if (i > sentencesTitle.Count())
                        {
                            if (Template == "L2-2-3-1")
                            {
                                answerlabels[i - sentencesTitle.Count() - 1].customLabel.Text = our[i - 1];
                            }
                        }
                        else if (!string.IsNullOrEmpty(our[i - 1]) && our[i - 1] != " ")
                        {
                            // A piece such as "2" puts circle 2 into cell i; a piece that is empty
                            // or a single space leaves the cell empty.
                            SetFrame(frameDic[i].Content as Grid, imageDic[int.Parse(our[i - 1])]);
                        }
                    }
                    this.IsLoaded = true;
                }
            }
        }

        /// <summary>
        /// Reports loading as complete on each size allocation with a positive size, separate from
        /// the one-time build in LoadContent.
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
        /// Resets the selection, the lists and the circle, cell and answer maps before a build;
        /// answerlabels and answerOrder are not reset here.
        /// </summary>
        private void InitData()
        {
            frames.Clear();
            infos.Clear();
            this.singlelineheight = 40;
            this.titlepicwidth = 100;
            this.lastOne = null;
            this.answerDic.Clear();
            this.frameDic.Clear();
            this.imageDic.Clear();

        }
        //绿色大图片点击一次
        private void GreenImageTappedOnce(Frame a)
        {
            // Looks for the first cell whose answer circle already shows the selected number.
            foreach (var item in frameDic)
            {
                var image = (((item.Value.Content as Grid).Children as IList<View>)[1] as CustomCircleShapeView);
                if (image.OriId == lastOne.OriId)
                {
                    // Records the numbered circle that shares that cell's key under that key.
                    answerDic[item.Key] = imageDic[item.Key];
                    break;
                }
            }
            // Places the selected number into the tapped cell, then clears the selection and
            // restores the circle's look.
            SetFrame(a.Content as Grid, lastOne);
            lastOne.Opacity = 1;
            lastOne.Flag = 0;
            lastOne = null;
        }
        //绿色大图片点击两次
        private void GreenImageTappedTwice(Frame frame)
        {
            // The answer circle of the double-tapped cell; its OriId names the number to remove.
            var image = ((frame.Content as Grid).Children as IList<View>)[1] as CustomCircleShapeView;
            foreach (var item in frameDic)
            {
                if (((item.Value.Content as Grid).Children as IList<View>)[1] as CustomCircleShapeView != null)
                {
                    var i = ((item.Value.Content as Grid).Children as IList<View>)[1] as CustomCircleShapeView;
                    if (i.OriId == image.OriId)
                    {
                        // Empties the matching cell: the placeholder shows again and the answer
                        // circle is hidden.
                        var grid = frameDic[item.Key].Content as Grid;
                        (grid.Children as IList<View>)[0].IsVisible = true;
                        (grid.Children as IList<View>)[1].IsVisible = false;
                        // Shows the source circle with the same number again so it can be picked
                        // once more.
                        foreach (var a in imageDic)
                        {
                            if (a.Value.OriId == image.OriId)
                            {
                                imageDic[a.Key].IsVisible = true;
                                break;
                            }
                        }
                        ((((grid.Children as IList<View>)[1]) as CustomCircleShapeView).Content) = null;
                        (((grid.Children as IList<View>)[1] as CustomCircleShapeView)).OriId = -1;
                        // The cell's content is set to null and its OriId to -1, which GetResult
                        // reads as an empty cell.
                        answerDic.Remove(item.Key);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Double-tap on a filled cell. The circle's parent is the cell grid, and that grid's
        /// parent is the frame.
        /// </summary>
        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
           {
               // An empty answer circle has no content, so there is nothing to remove.
               var a = (sender as CustomCircleShapeView);
               if (a.Content == null)
               {
                   return;
               }
               //答案格双击事件
               GreenImageTappedTwice((a.Parent.Parent as Frame));
           });
        }

        /// <summary>
        /// A single tap on a filled cell while a number is selected replaces the cell's number. The
        /// old number is removed first, so its source circle returns, and then the selected one is
        /// placed.
        /// </summary>
        private void TapGestureRecognizer_SingleTapped(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                if (lastOne != null)
                {
                    var a = (sender as CustomCircleShapeView);
                    if (a.Content == null)
                    {
                        return;
                    }
                    GreenImageTappedTwice((a.Parent.Parent as Frame));
                    GreenImageTappedOnce((a.Parent.Parent as Frame));
                }
            });
        }

        #region 点击同化动画
        /// <summary>
        /// Puts the number of image into the given cell grid, where child 0 is the placeholder and
        /// child 1 is the answer circle.
        /// </summary>
        private void SetFrame(Grid grid, CustomCircleShapeView image)
        {
            if (grid == null || grid.Children[0] == null || grid.Children[1] == null) return;
            // If the cell already shows a number, that number's source circle is made visible
            // again before the cell is overwritten.
            if ((grid.Children[1] as CustomCircleShapeView).IsVisible)
            {
                var img = grid.Children[1] as CustomCircleShapeView;
                var f = infos.FirstOrDefault(x => x.OriId == img.OriId);
                if (f != null) f.IsVisible = true;
            }
            // The chosen source circle disappears from its row while its number is shown in the
            // cell.
            image.IsVisible = false;
            grid.Children[0].IsVisible = false;
            grid.Children[1].IsVisible = true;
            // The cell gets a new label with the same text as the source circle, and takes its
            // OriId.
            var label = new Label
            {
                Text = ((image.Content as Label).Text),
                FontSize = 16,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            ((grid.Children[1] as CustomCircleShapeView)).Content = label;
            (grid.Children[1] as CustomCircleShapeView).OriId = image.OriId;
            // A fresh double-tap and single-tap pair is attached to the answer circle on each
            // call.
            var tapR1 = new TapGestureRecognizer();
            tapR1.NumberOfTapsRequired = 2;
            tapR1.Tapped += TapGestureRecognizer_Tapped;
            grid.Children[1].GestureRecognizers.Add(tapR1);
            var tapR2 = new TapGestureRecognizer();
            tapR2.NumberOfTapsRequired = 1;
            tapR2.Tapped += TapGestureRecognizer_SingleTapped;
            grid.Children[1].GestureRecognizers.Add(tapR2);
        }
        #endregion

        private Frame CreateFrameContent(int index, double width, double height)
        {
            var content = new Grid
            {
                WidthRequest = width,
                HeightRequest = height
            };
            // Child 0: the green placeholder shown while the cell is empty.
            content.Children.Add(new CustomCircleShapeView
            {
                OriId = index + 1,
                Color = Color.YellowGreen,
                WidthRequest = width,
                HeightRequest = height,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            }, 0, 0);
            // Child 1: the answer circle, hidden and marked with OriId -1 until a number is
            // placed.
            content.Children.Add(new CustomCircleShapeView
            {
                OriId = -1,
                Color = Color.FromHex("#FFCC33"),
                WidthRequest = width,
                HeightRequest = height,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                IsVisible = false
            }, 0, 0);
            return new Frame { Content = content };
        }

        /// <summary>
        /// The result is built in the same "||" layout that LoadContent parses.
        /// </summary>
        public override TitleResult GetResult(bool isTimeout = false)
        {
            var res = "";
            // Each cell gives its number, or a space if it is empty. For example, cells holding 2,
            // nothing and 1 give "2|| ||1||".
            for (int i = 1; i < frameDic.Count() + 1; i++)
            {
                var circle = ((frameDic[i].Content as Grid).Children as IList<View>)[1] as CustomCircleShapeView;
                if (circle.Content != null)
                {
                    res = res + ((((frameDic[i].Content as Grid).Children as IList<View>)[1] as CustomCircleShapeView).OriId).ToString() + "||";
                }
                else
                {
                    res = res + " " + "||";
                }
            }
            //空的也是||连接
            if (Template == "L2-2-3-1")
            {
                // For L2-2-3-1 the entry texts follow in running order, with a space for each
                // empty entry.
                for (int i = 0; i < answerlabels.Count(); i++)
                {
                    if (string.IsNullOrEmpty(answerlabels[i].customLabel.Text))
                    {
                        res = res + " " + "||";
                    }
                    else
                    {
                        res = res + answerlabels[i].customLabel.Text + "||";
                    }
                }
            }
            // Only the trailing separator is removed. For example, "2|| ||1||" becomes "2|| ||1".
            if (res.EndsWith("||"))
            {
                res = res.Remove(res.LastIndexOf("||"));
            }
            Result.Answer = res;
            return Result;
        }

        private void HomeworkEntryTapped(object sender, bool e)
        {

        }
    }
}
