/*
 * Builds an ordering task: pictures from SubTitle.Image appear shuffled in a row, and under them
 * sits a row of numbered cells to fill. Each size change with a positive size clears the layout,
 * calls InitData to reset the shared state, and rebuilds everything in LoadContent. That state is
 * the cell and picture dictionaries, the infos list and the current selection. The user taps a
 * picture to select it and then taps a cell to place it. Tapping a filled cell swaps in the
 * selection; double-tapping a filled cell sends its picture back. GetResult writes, cell by cell,
 * the original 1-based position of the picture in each cell.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Wellavio.Shared.Control;
using Wellavio.Shared.Model;
using Xamarin.Forms;

namespace Wellavio.Shared
{
    public class L2_1 : TemplateBase
    {
        /// <summary>
        /// Picture names in their original order. Answers store positions in this array.
        /// </summary>
        string[] sentences;
        /// <summary>
        /// The same names in random order, which sets the on-screen order of the pictures.
        /// </summary>
        string[] sortSentences;
        /// <summary>
        /// Cells in creation order. The drag hit-test uses the Y position of the first cell for the
        /// whole row.
        /// </summary>
        List<Frame> frames = new List<Frame>();
        /// <summary>
        /// One entry per shuffled picture, holding its position, image and FrameIndex.
        /// </summary>
        List<ImageInfo> infos = new List<ImageInfo>();
        //imageDic的键为sortSentences的索引+1
        Dictionary<int,ImageInfo> imageDic = new Dictionary<int, ImageInfo>();
        /// <summary>
        /// Cells keyed by 1-based cell number. GetResult walks keys 1 to Count, so the keys must
        /// run in sequence with no gaps.
        /// </summary>
        Dictionary<int,Frame> frameDic = new Dictionary<int, Frame>();
        AbsoluteLayout absoluteLayout = new AbsoluteLayout
        {
            HorizontalOptions = LayoutOptions.Fill,
            VerticalOptions = LayoutOptions.Fill,
        };
        /// <summary>
        /// Pan offsets recorded when a drag starts. LoadContent declares its own local x and y,
        /// which hide these fields there.
        /// </summary>
        double x, y;
        double imageWidth,imageHeight;
        double padding = 5;
        /// <summary>
        /// The picture currently selected by a tap, or null when nothing is selected. Cell taps act
        /// only while it is set.
        /// </summary>
        CustomImage lastOne=null;
        public L2_1()
        {
            //  绑定事件时，一定要事先解绑，然后在绑定，否则每次跳转到该界面都绑定一次，则会绑定很多次
            SizeChanged -= L2_1_SizeChanged;
            SizeChanged += L2_1_SizeChanged;
            // Content is the single absolute layout that LoadContent clears and refills.
            Content = absoluteLayout;
        }

        /// <summary>
        /// Empty because all building happens on size changes, once the real dimensions are known.
        /// </summary>
        public override void Init()
        {

        }
        //  绑定大小改变事件
        private void L2_1_SizeChanged(object sender, EventArgs e)
        {
            if (Width > 0 && Height > 0)
            {
                absoluteLayout.WidthRequest = Width;
                absoluteLayout.HeightRequest = Height;
                // Each size change with a positive size rebuilds the whole task, including a fresh
                // shuffle. Cell contents placed since then survive only as far as Result.Answer
                // records them.
                LoadContent(Width, Height);
            }
        }

        private void LoadContent(double width, double height)
        {
            if(width > 0 && height > 0)
            {
                // Two rows, pictures then cells. L2-1-6 uses three, and a header image adds one
                // more.
                int count = 2;
                AbsoluteLayout grid = absoluteLayout;
                if(grid is null)
                {
                    return;
                }
                grid.Children.Clear();
                //初始化数据
                InitData();
                //100%位置
                double x = width;
                double y = height;
                // SubTitle.Image is split on "||", the same separator the answers use.
                sentences = SubTitle.Image.Split(new string[] { "||" }, StringSplitOptions.None);
                //sortSentences为乱序后的图片
                sortSentences = sentences.OrderBy(s => Guid.NewGuid()).ToArray();
                List<string> sResult = new List<string>();
                if (!string.IsNullOrEmpty(Result.Answer))
                {
                    // A saved answer has one token per cell: a 1-based index into sentences, or a
                    // single space for an empty cell.
                    sResult = (Result.Answer).Split(new string[] { "||" }, StringSplitOptions.None).ToList();
                }
                //如果是L2-1-6模板,要求一定显示成两行, 所以count额外加一
                count = Template=="L2-1-6" ? count + 1 : count;
                //画行,L2-1-6模板,要求每行5个格子
                imageWidth = (Template == "L2-1-6") ? (x - 6 * padding) / 5 : (x-(sentences.Count()+1)*padding)/sentences.Count();
                // Each image slot is the usable space divided evenly. A 400-wide area with three
                // pictures gives (400 - 4*5)/3 ≈ 126.7 wide. A 300-high area with two rows gives
                // (300 - 3*5)/2 = 142.5 high. L2-1-6 always divides the width by five.
                imageHeight = (y-(count+1)*padding)/count;
                //存储最上面的图片
                if (!string.IsNullOrEmpty(Image))
                {
                    count++;
                    // The header image takes one more row, so the height is recomputed: 300 high
                    // with three rows gives (300 - 20)/3 ≈ 93.3.
                    imageHeight = (y - (count + 1) * padding) / count;
                    ImageInfo info = new ImageInfo
                    {
                        ImagePath = Image + ".png"
                    };
                    CustomImage custom = new CustomImage
                    {
                        Source = ResourcePath + info.ImagePath,
                        HeightRequest = imageHeight,
                        WidthRequest = imageWidth,
                        HorizontalOptions = LayoutOptions.Fill,
                        VerticalOptions = LayoutOptions.Fill,
                    };
                    // The header image is centered horizontally in the top row.
                    info.StartXPoint = (x - imageWidth) / 2;
                    info.StartYPoint = padding;
                    AbsoluteLayout.SetLayoutBounds(custom,new Rectangle(info.StartXPoint,info.StartYPoint,imageWidth,imageHeight));
                    grid.Children.Add(custom);
                }
                infos.Clear();
                //画下面的绿色格子和图片
                for (int i = 0; i < sortSentences.Count(); i++)
                {
                    //如果是L2-1-6模板,要求在两行中绿色格子显示在首行且只有5个,
                    if(!(Template=="L2-1-6")||i < 5)
                    {
                        // For L2-1-6 only five cells are created, so frameDic has at most five
                        // keys and answers have at most five tokens.
                        Frame frame = CreateFrameContent(i + 1, imageWidth, imageHeight);
                        frame.Padding = 0;
                        frame.WidthRequest = imageWidth;
                        frame.HeightRequest = imageHeight;
                        var tap = new TapGestureRecognizer();
                        frame.GestureRecognizers.Add(tap);
                        // Tapping a cell places the selected picture there. With nothing selected
                        // the tap does nothing.
                        tap.Tapped += (sender, e) =>
                        {
                            if (!(lastOne is null))
                            {
                                GreenImageTappedOnce(sender as Frame);
                            }
                        };
                        frameDic[i + 1]=frame;
                        // Cells go in the last row, at y = padding*count + imageHeight*(count-1).
                        // With two rows that is 10 + 142.5 = 152.5. The x position steps by
                        // imageWidth + padding for each cell.
                        AbsoluteLayout.SetLayoutBounds(frame, new Rectangle(padding*(i+1)+imageWidth*i, padding*count + imageHeight*(count-1),imageWidth, imageHeight));
                        grid.Children.Add(frame);
                        frames.Add(frame);
                    }
 
                    // Pictures sit in the row just above the cells. With two rows that row starts
                    // at y = padding.
                    ImageInfo info = new ImageInfo
                    {
                        ImagePath = sortSentences[i] + ".png",
                        StartXPoint = padding * (i + 1) + imageWidth * i,
                        StartYPoint = (count - 1) * padding + (count - 2) * imageHeight
                    };
                    //双行时必须确定上一行的高度并且把下一行整体下移
                    if(Template == "L2-1-6" && i < 5)
                    {
                        info.StartYPoint = (count - 2) * padding + (count - 3) * imageHeight;
                    }
                    if(Template=="L2-1-6"&& i>=5)
                    {
                        info.StartXPoint = padding * (i - 5 + 1) + imageWidth * (i - 5);
                    }
                    infos.Add(info);
                    CustomImage Image = new CustomImage
                    {
                        Source = ResourcePath + info.ImagePath,
                        HorizontalOptions = LayoutOptions.Fill,
                        VerticalOptions = LayoutOptions.Fill,
                    };
                    info.ImageContent = Image;
                    // The key is the shuffled index plus one, matching what the imageDic comment
                    // describes.
                    imageDic[i + 1] = info;
                    var tap2 = new TapGestureRecognizer();
                    Image.Flag = 0;
                    // Tapping an unselected picture dims it and makes it the only selection,
                    // restoring the previous one. Tapping a picture that is already selected does
                    // nothing.
                    tap2.Tapped += (sender, e) =>
                    {
                        CustomImage img = (CustomImage)sender;
                        if(img.Flag == 0)
                        {
                            img.Opacity = 0.5;
                            img.Flag = 1;
                            if (!(lastOne == null))
                            {
                                if (!img.Equals(lastOne))
                                {
                                    lastOne.Opacity = 1;
                                    lastOne.Flag = 0;
                                }
                            }
                            lastOne = img;
                        }
                    };
                    Image.GestureRecognizers.Add(tap2);
                    AbsoluteLayout.SetLayoutBounds(Image, new Rectangle(info.StartXPoint, info.StartYPoint, imageWidth, imageHeight));
                    grid.Children.Add(Image);
                } 
                //如果是修改则显示上次答题结果
                for (int i = 1; i < sResult.Count+1; i++)
                {
                    // Cells whose token is empty or a single space are left empty.
                    if (!(string.IsNullOrEmpty(sResult[i-1])||sResult[i-1]==" "))
                    {
                        // The saved token is a 1-based position in sentences. The picture is then
                        // found by checking whether its file path contains that name.
                        var imagepathOne = sentences[int.Parse(sResult[i-1])-1];
                        var imageInfo = imageDic.FirstOrDefault(item => (item.Value.ImageContent.Source as FileImageSource)
                        .File.ToString().Contains(imagepathOne)).Value;
                        // The token at position i goes into cell i, so saved positions follow cell
                        // order.
                        SetFrame((frameDic[i].Content as Grid), imageInfo.ImageContent);
                    }
                }
                // IsLoaded is set only after every cell and picture has been built.
                IsLoaded = true;
            }          
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            if (width <= 0 || height <= 0)
            {
                return;
            }

            // The load is reported only after a real, non-zero size has been allocated.
            RaiseLoadCompleted();
        }

        /// <summary>
        /// 每次加载一个任务数据时调用
        /// </summary>
        private void InitData()
        {
            // Resets all per-layout state so a rebuild does not keep cells, pictures or a
            // selection from the previous layout.
            frames.Clear();
            infos.Clear();
            imageWidth = 0;
            imageHeight = 0;
            lastOne = null;
            frameDic.Clear();
            imageDic.Clear();
        }
        //单次选择
        private void GreenImageTappedOnce(Frame a)
        {
            // Callers must make sure lastOne is set. After placing it, this clears the selection
            // and restores the picture's look.
            SetFrame(a.Content as Grid, lastOne);
            lastOne.Opacity = 1;
            lastOne.Flag = 0;
            lastOne = null;
        }
        //双击
        private void GreenImageTappedTwice(Frame frame)
        {
            //绿色Frame中Grid的第二个CustomImage
            var greenImage = (frame.Content as Grid).Children[1] as CustomImage;
            // Finds the first cell whose shown picture has the same Source as the tapped cell. It
            // hides that picture and shows the number label again, then makes the matching
            // original picture visible in the row.
            foreach (var item in frameDic)
            {
                //比较每个绿色Frame中Grid的第二个CustomImage的图片
                if(((frameDic[item.Key].Content as Grid).Children[1] as CustomImage).Source == greenImage.Source)
                {
                        (frameDic[item.Key].Content as Grid).Children[0].IsVisible = true;
                        (frameDic[item.Key].Content as Grid).Children[1].IsVisible = false;
                        foreach (var image in imageDic)
                        {
                            if(image.Value.ImageContent.Source == greenImage.Source)
                            {
                                imageDic[image.Key].ImageContent.IsVisible = true;
                                break;
                            }
                        }
                        ((frameDic[item.Key].Content as Grid).Children[1] as CustomImage).Source = null;
                    // Returns after the first match, so only one cell is emptied.
                    return;
                }
            }
        }

        /// <summary>
        /// 放置的图片双击响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() => 
            {
                var img = sender as CustomImage;
                // A null Source means the cell is empty, so there is nothing to return.
                if(img.Source == null)
                {
                    return;
                }
                // Parent.Parent walks from the picture in the cell up through its Grid to the
                // Frame built by CreateFrameContent.
                GreenImageTappedTwice((sender as CustomImage).Parent.Parent as Frame);
            });
        }
        //单击关闭
        private void TapGestureRecognizer_SingleTapped(object sender , EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // A single tap on a filled cell only acts while a picture is selected. Its current
                // picture is sent back first, and then the selected one is placed.
                if(!(lastOne is null))
                {
                    var img = sender as CustomImage;
                    if (img.Source == null)
                    {
                        return;
                    }
                    GreenImageTappedTwice((sender as CustomImage).Parent.Parent as Frame);
                    GreenImageTappedOnce((sender as CustomImage).Parent.Parent as Frame);
                }
            });
        }
        //移动图片要求跟着手指头移动且移动到绿格子中
        private void PanGensture_PanUpdated(object sender, PanUpdatedEventArgs e)
        {
            var image = sender as CustomImage;
            if(image is null)
            {
                return;
            }
            // Only pictures from the current layout can be dragged. Any other source is ignored.
            var imageIndex = infos.FindIndex(x => x.ImageContent.Source == image.Source);
            if (imageIndex < 0)
                return;
            switch (e.StatusType)
            {
                case GestureStatus.Started:
                    this.x = e.TotalX;
                    this.y = e.TotalY;
                    break;
                // A drop counts when the dragged image's center falls inside the vertical span of
                // the cell row and then inside the horizontal span of a cell. The first cell that
                // matches gets the picture.
                case GestureStatus.Completed:
                    //判断y值
                    if (y + image.Bounds.Y + imageHeight/2>= frames[0].Bounds.Y)
                    {
                        if (y + image.Bounds.Y + imageHeight / 2 <= frames[0].Bounds.Y + imageHeight)
                        {
                            //循环判断x值
                            for (var i = 0; i < frames.Count; i++)
                            {
                                if (this.x + image.Bounds.X + imageWidth/2 >= frames[i].Bounds.X)
                                {
                                    if (this.x + image.Bounds.X + imageWidth / 2 <= frames[i].Bounds.X + imageWidth)
                                    {
                                        SetFrame(frames[i].Content as Grid, image);
                                        // FrameIndex records which cell, counted from 0, holds
                                        // this picture. SetFrame checks it against -1 before
                                        // bringing a replaced picture back.
                                        infos[imageIndex].FrameIndex = i;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Offsets are reset after each completed drag so the next drag starts from
                    // zero.
                    this.x = 0;
                    this.y = 0;
                    break;
            }
        }
        //参数1第一个参数是Grid显示Image的,参数2Image是移动产生的瞬时Image
        private void SetFrame(Grid grid, CustomImage image)
        {
            // The cell grid's layout: child 0 is the number label and child 1 is the picture.
            // CreateFrameContent builds them in that order.
            if (grid == null || grid.Children[0] == null || grid.Children[1] == null)
            {
                return;
            }
            TapGestureRecognizer tap;
            //如果Frame中有图片则返回并显示
            if (grid.Children[1].IsVisible)
            {
                var img = grid.Children[1] as CustomImage;
                // When the cell already shows a picture, the matching original is looked up so it
                // can be shown again in the row.
                var imageInfo = infos.FirstOrDefault(x => x.ImageContent.Source == img.Source);
                if(!(imageInfo is null))
                {
                    if(imageInfo.FrameIndex != -1)
                    {
                        imageInfo.ImageContent.IsVisible = true;
                    }
                }
            }
            // The placed picture is hidden from the row, and its Source is shown in the cell.
            image.IsVisible = false;
            grid.Children[1].IsVisible = true;
            (grid.Children[1] as CustomImage).Source = image.Source;
            //添加双击返回
            tap = new TapGestureRecognizer
            {
                NumberOfTapsRequired = 2
            };
            // Each placement adds a double-tap handler, which sends the picture back, and a
            // single-tap handler, which swaps in the selection.
            tap.Tapped += TapGestureRecognizer_Tapped;
            grid.Children[1].GestureRecognizers.Add(tap);
            //添加单击关闭
            tap = new TapGestureRecognizer
            {
                NumberOfTapsRequired = 1
            };
            tap.Tapped += TapGestureRecognizer_SingleTapped;
            grid.Children[1].GestureRecognizers.Add(tap);
        }

        /// <summary>
        ///创建标签内容
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private Frame CreateFrameContent(int index, double width, double height)
        {
            Grid grid = new Grid
            {
                WidthRequest = width,
                HeightRequest = height
            };
            // The label and the hidden picture share cell (0,0) of the grid, so when the picture
            // is visible it sits on top of the number.
            grid.Children.Add(new CustomLabel(index.ToString())
            {
                WidthRequest = width,
                HeightRequest = height,
                BackgroundColor = Color.LightGray,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            }, 0, 0);
            grid.Children.Add(new CustomImage
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                IsVisible = false
            }, 0, 0);
            Frame frame = new Frame
            {
                Content = grid,
                BorderColor = Color.Transparent
            };
            frame.BackgroundColor = Color.Transparent;
            return frame;
        }
        /// <summary>
        /// Builds one token per cell in key order. A filled cell gives the picture's original
        /// 1-based position, and an empty cell gives a space.
        /// </summary>
        public override TitleResult GetResult(bool isTimeout)
        {
            string strFirst = "";
            for(int i=1;i < frameDic.Count()+1; i++)
            {
                if (((frameDic[i].Content as Grid).Children[1] as CustomImage).Source != null)
                {
                    string strL = (((frameDic[i].Content as Grid).Children[1] as CustomImage).Source as FileImageSource).File.ToString();
                    // The directory and extension are removed to get the bare name. For example
                    // "…/c.png" becomes "c". A name not found in sentences gives 0.
                    var strR = strL.Substring(strL.LastIndexOf('/') + 1);
                    strR = strR.Remove(strR.LastIndexOf('.'));
                    var str = sentences.ToList().IndexOf(strR)+1;
                    strFirst = strFirst + str.ToString() + "||";
                }
                else
                {
                    strFirst += " ||";
                }
            }
            if (strFirst.EndsWith("||"))
            {
                // The last separator is removed. With sentences [a,b,c], cells holding c, nothing
                // and a give "3|| ||1", which LoadContent can read back.
                strFirst = strFirst.Remove(strFirst.LastIndexOf("||"));
            }
            Result.Answer = strFirst;
            return Result;
        }
    }
}
