/*
 * Shows a background picture with text boxes placed on it and records what is typed into each box.
 * Init parses the picture size and box coordinates, and the first real size allocation scales them
 * to the layout width, places one Entry per coordinate and refills boxes from Result.Answer.
 * IsLoaded keeps later size changes from rebuilding. GetResult joins the box texts with "||" in
 * coordinate order, using a space for empty boxes so positions stay aligned.
 */
using Wellavio.Shared.Control;
using Wellavio.Shared.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Shared
{
    /// <summary>
    /// 填空
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SL5_2 : TemplateBase
    {

        double imageWidth = 0;
        double imageRealHeight = 0;
        double imageRealWidth = 0;
        /// <summary>
        /// Entry i of this list belongs to child i of _relativeLayout and to piece i of a saved
        /// answer.
        /// </summary>
        List<CircleWordInfo> results;
        public SL5_2()
        {
            InitializeComponent();
            Orientation = ScrollOrientation.Both;
        }

        public override void Init()
        {
            _relativeLayout.Children.Clear();
            results = new List<CircleWordInfo>();

            CorrectAnswer = this.SubTitle.Answer;  //正确答案初始化


            //获取图片的真实宽高数据
            var tip = Title.Split(new[] { "|" }, System.StringSplitOptions.None);
            imageRealWidth = int.Parse(tip[0]);
            imageRealHeight = int.Parse(tip[1]);

            //坐标数据
            var words = this.SubTitle.Title.Split(new[] { "||" }, System.StringSplitOptions.None);
            foreach (var item in words)
            {
                var temp1 = item.Split(new[] { "|" }, System.StringSplitOptions.None);
                results.Add(new CircleWordInfo() { X = int.Parse(temp1[0]), Y = int.Parse(temp1[1]) });
            }
        }

        /// <summary>
        /// 生成模板 这个方法是拿到布局的宽高 在xaml加载完成后调用 如果 OnAppearing 中拿不到宽高
        /// </summary>
        /// <param name="rWidth"></param>
        /// <param name="rHeight"></param>
        protected override void OnSizeAllocated(double rWidth, double rHeight)
        {
            base.OnSizeAllocated(rWidth, rHeight);
            // The build runs only once a non-zero size arrives, and IsLoaded prevents a second
            // build that would duplicate the boxes.
            if (rWidth <= 0 || rHeight <= 0 || IsLoaded == true)
            {
                return;
            }

            //根据真实图片获取背景宽高
            _image.Source = ResourcePath + SubTitle.Image + ".png";
            // Unlike a fixed width, the picture here fills the allocated width, so marker
            // positions depend on the layout size.
            _image.WidthRequest = imageWidth = rWidth;
            _image.HeightRequest = (imageWidth * imageRealHeight) / imageRealWidth;

            // Both axes use this factor because the aspect ratio is kept: layout width 400 over
            // real width 800 gives 0.5, so a box at (300,120) is placed at (150,60).
            var xScale = imageWidth / imageRealWidth;

            //先清空之前生成的
            for (int i = _relativeLayout.Children.Count - 1; i >= 0; i--)
            {
                _relativeLayout.Children.RemoveAt(i);
                // Child i was added for results[i], so both are cleared together.
                results[i].MyObject = null;
            }

            //动态生成控件和数据对应
            for (int i = 0; i < results.Count; i++)
            {

                var item = results[i];
                var entry = new Entry();
                entry.WidthRequest = 35;
                entry.BackgroundColor = Color.LightGray;
                entry.TextColor = Color.Purple;
                entry.Opacity = 0.5;
                entry.FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label));
                item.MyObject = entry;

                _relativeLayout.Children.Add(item.MyObject as View, Constraint.Constant(item.X * xScale), Constraint.Constant(item.Y * xScale));
            }

            //做题记录 返回
            var temp = new List<string>();
            if (!string.IsNullOrEmpty(Result.Answer) && Result.Answer != "")
            {
                temp = Result.Answer.Split(new[] { "||" }, System.StringSplitOptions.None).ToList();
            }

            for (int i = 1; i < temp.Count + 1; i++)
            {
                // A piece of " " is the placeholder GetResult writes for an empty box, so it is
                // skipped and the box stays empty.
                if (!string.IsNullOrEmpty(temp[i - 1]) && temp[i - 1] != " ")
                {
                    (results[i - 1].MyObject as Entry).Text = temp[i - 1];
                }
            }

            IsLoaded = true;
            RaiseLoadCompleted();
        }

        public override TitleResult GetResult(bool isTimeout)
        {
            try
            {
                string res = null;
                foreach (var item in this.results)
                {
                    // An empty box writes " " rather than nothing so each answer keeps its index:
                    // boxes "a", empty, "c" give "a|| ||c".
                    if (string.IsNullOrEmpty((item.MyObject as Entry).Text))
                    {
                        res += " ||";
                        continue;
                    }
                    res += (item.MyObject as Entry).Text + "||";
                }
                // With no boxes res stays null, EndsWith throws, and the empty catch leaves
                // Result.Answer unchanged.
                if (res.EndsWith("||"))
                {
                    res = res.Remove(res.LastIndexOf("||"));
                }
                Result.Answer = res;
            }
            catch
            {
            }
            return Result;
        }

        private void HomeworkEntryTapped(object sender, bool e)
        {
        }

    }
}
