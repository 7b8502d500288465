/*
 * Builds a tap-to-select image grid from the Image template string, where "||" separates rows and
 * "|" separates image names within a row, and lets the user pick one image per row. Init parses
 * that string, creates one CustomImage per name grouped into SelectItemLine rows, lays them out
 * under a subtitle image and restores any saved answer. ImageTapped keeps at most one selected
 * image per row in that row's temp, and GetResult turns each row's temp back into a 1-based
 * position. Init must run before tapping or GetResult, because both read imageList.
 */
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;
using Wellavio.Shared.Control;
using Wellavio.Shared.Model;

namespace Wellavio.Shared
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SL7_3 : TemplateBase
	{
        /// <summary>
        /// One entry per template row. Each row's temp holds its selected image and is shared by
        /// Init, ImageTapped and GetResult.
        /// </summary>
        private List<SelectItemLine> imageList; //item列表
        private Grid viewGrid; //包含了老师自己添加的子级元素
        /// <summary>
        /// rownum and colnum size tabGrid. colnum is raised to the longest row's image count while
        /// Init scans the rows.
        /// </summary>
        private int rownum; //行数
        private int colnum; //列数

        public SL7_3 ()
		{
            InitializeComponent ();
		}

        /// <summary>
        /// 初始化；
        /// 
        /// 算出行数和列数，然后生存
        /// </summary>
        public override void Init()
        {
            _flexLayout.Children.Clear();
            viewGrid = new Grid();
            imageList = new List<SelectItemLine>();
            viewGrid.HeightRequest = 500;
            viewGrid.WidthRequest = 1000;
            Content = viewGrid;
            _description.Text = Description;
            // Example: "a|b||c" gives rows ["a","b"] and ["c"], so rownum is 2 and colnum becomes
            // 2. StringSplitOptions.None keeps empty entries, so a trailing "||" adds a row
            // holding one empty image name.
            var templateDatas = Image.Split(new[] { "||" }, StringSplitOptions.None);
            rownum = templateDatas.Count();
            
            foreach (var line in templateDatas)
            {
                var itemTemplateDatas = line.Split(new[] { "|" }, StringSplitOptions.None);
                if (colnum < itemTemplateDatas.Count())
                {
                    colnum = itemTemplateDatas.Count();
                }
            }


            //该循环的代码用来构建可点击的图片元素
            foreach (var line in templateDatas)
            {
                var itemTemplateDatas = line.Split(new[] { "|" }, StringSplitOptions.None);
                var item = new SelectItemLine();
                foreach(var itemUnit in itemTemplateDatas)
                {
                    TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
                    tapGestureRecognizer.Tapped += ImageTapped;
                    // Every image loads ResourcePath + name + ".png" and shares the single
                    // ImageTapped handler.
                    CustomImage imageTemp = new CustomImage
                    {
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.Center,
                        Aspect = Aspect.Fill,
                        Margin = 5,
                        Source = ResourcePath + itemUnit + ".png"
                    };
                    imageTemp.GestureRecognizers.Add(tapGestureRecognizer);
                    item.itemLine.Add(imageTemp);
                }
                imageList.Add(item);
            }

            int nowRow = 0;
            // The subtitle row gets 1 star and the image area gets 3 stars, so the images take
            // three quarters of the height.
            viewGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            viewGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(3, GridUnitType.Star) });

            //下标题图片
            CustomImage subTitle = new CustomImage();
            subTitle.Source = ResourcePath + SubTitle.Image + ".png";
            subTitle.VerticalOptions = LayoutOptions.Center;
            subTitle.HorizontalOptions = LayoutOptions.Center;
            Grid.SetRow(subTitle, nowRow++);
            viewGrid.Children.Add(subTitle);

            //按钮区域Grid
            Grid tabGrid = new Grid();
            for (int i = 0; i < rownum; i++)
            {
                tabGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            }
            for (int j = 0; j < colnum; j++)
            {
                tabGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            }
            Grid.SetRow(tabGrid, nowRow++);

            //将按钮区域Grid加入到父级元素集合中
            viewGrid.Children.Add(tabGrid);

            //将图片在上方的循环中加入到按钮区域
            for (int i = 0; i < imageList.Count(); i++)
            {
                for (int j = 0; j < imageList[i].itemLine.Count(); j++)
                {
                    // Row i and position j map straight to a grid cell. Rows shorter than colnum
                    // leave their trailing cells empty.
                    Grid.SetRow(imageList[i].itemLine[j], i);
                    Grid.SetColumn(imageList[i].itemLine[j], j);
                    tabGrid.Children.Add(imageList[i].itemLine[j]);
                }
            }

            //如果学生已经填写答案
            List<string> userAnswerTab = new List<string>();
            if (!string.IsNullOrEmpty(Result.Answer))
            {
                // The saved answer holds one 1-based image position per row, in row order.
                userAnswerTab = Result.Answer.Split(new[] { "||" }, StringSplitOptions.None).ToList();
            }
            
            // Entries that are empty or a single space are skipped. A positive value selects
            // itemLine[value - 1], so "2|| ||1" selects the second image of row 0 and the first
            // image of row 2. int.Parse throws on any entry that is not numeric.
            for (int i = 1; i < userAnswerTab.Count + 1; i++)
            {
                //排除没有答案的情况
                if(!string.IsNullOrEmpty(userAnswerTab[i-1]) && userAnswerTab[i-1] != " " && int.Parse(userAnswerTab[i-1]) > 0)
                {
                    //因为上方有一个循环将item中的索引对应的CustomImage添加到界面上，此处拿到已经绘制到界面上的元素
                    SelectItemLine item = imageList[i - 1];
                    // Storing the restored image in temp lets a later tap in the same row deselect
                    // it.
                    item.temp = item.itemLine[int.Parse(userAnswerTab[i - 1]) - 1];
                    item.temp.Opacity = 0.5;
                    item.temp.Flag = 1;    
                }
            }
        }

        /// <summary>
        /// Scans every row for the tapped image. An unselected image (Flag 0) is dimmed to 0.5
        /// opacity and flagged, and the row's previous choice is reset to full opacity and Flag 0.
        /// Tapping an already selected image changes nothing, so tapping can switch a row's choice
        /// but not clear it.
        /// </summary>
        private void ImageTapped(object sender, EventArgs e)
        {
            CustomImage image = ((CustomImage)sender);
            foreach (var item in imageList)
            {
                foreach (var subimageview in item.itemLine)
                {
                    if (subimageview == image && image.Flag == 0)
                    {
                        //设置为高亮
                        image.Opacity = 0.5;
                        //给个一标记，证明已选中
                        image.Flag = 1;
                        if (item.temp != null && !image.Equals(item.temp))
                        {
                            item.temp.Opacity = 1;
                            item.temp.Flag = 0;
                        }
                        item.temp = image;
                    }
                }
            }
        }

        public override TitleResult GetResult(bool isTimeout)
        {
            var answer = "";
            //给每个用户的result.answer赋值
            for (int i = 0; i < imageList.Count; i++)
            {
                if(imageList[i].temp != null)
                {
                    // IndexOf + 1 turns the selected image back into its 1-based position. A row
                    // whose second image is selected adds "2||", and a row with no selection adds
                    // " ||".
                    answer = answer + (imageList[i].itemLine.IndexOf(imageList[i].temp) + 1) + "||";
                }
                else
                {
                    answer = answer + " " + "||";
                }
            }
            answer.TrimEnd(new char[] { '|' });
            Result.Answer = (answer == "0||0||0") ? "" : answer;

            // Returns the same Result object whose Answer Init read the saved selections from.
            return Result;
        }
    }
}
