/*
 * Shows a background picture with tappable markers on it and records which markers are selected.
 * Init resets the marker list and correct answer, then the first real size allocation parses the
 * picture size and marker coordinates, scales them to a fixed 500-unit width, places one image per
 * marker, and restores earlier picks from Result.Answer. IsLoaded stops later size changes from
 * rebuilding the layout. GetResult writes each marker's selection state back into Result.Answer as
 * a "||"-joined list in marker order.
 */
using Wellavio.Shared.Control;
using Wellavio.Shared.Model;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Shared
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SL5_1 : TemplateBase
    {

        double imageWidth = 0;
        double imageRealHeight = 0;
        double imageRealWidth = 0;
        /// <summary>
        /// Fixed display width for the picture; the layout width passed to OnSizeAllocated is not
        /// used for scaling here.
        /// </summary>
        double _pageWidth = 500;
        /// <summary>
        /// One entry per marker, in the order of SubTitle.Title; index i also matches child i of
        /// _relativeLayout and piece i of a saved answer.
        /// </summary>
        List<CircleWordInfo> results;
        public SL5_1()
        {
            InitializeComponent();
            Orientation = ScrollOrientation.Both;
        }

        public override void Init()
        {
            _relativeLayout.Children.Clear();
            // A new list is needed because OnSizeAllocated appends to it.
            results = new List<CircleWordInfo>();

            CorrectAnswer = this.SubTitle.Answer;  //正确答案初始化

        }

        /// <summary>
        /// 生成模板 这个方法是拿到布局的宽高 在xaml加载完成后调用 如果 OnAppearing 中拿不到宽高
        /// </summary>
        /// <param name="rWidth"></param>
        /// <param name="rHeight"></param>
        protected override void OnSizeAllocated(double rWidth, double rHeight)
        {
            base.OnSizeAllocated(rWidth, rHeight);
            // Zero sizes occur before layout, and IsLoaded makes the build run once so markers and
            // restored picks are not duplicated.
            if (rWidth <= 0 || rHeight <= 0 || IsLoaded == true)
            {
                return;
            }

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

            //根据真实图片获取背景宽高
            _image.Source = ResourcePath + SubTitle.Image + ".png";
            _image.WidthRequest = imageWidth = _pageWidth;
            // Height keeps the picture's aspect ratio: real 1000x800 at width 500 gives a height
            // of 400.
            _image.HeightRequest = (imageWidth * imageRealHeight) / imageRealWidth;

            // The same factor scales Y, which holds because the aspect ratio is kept: with real
            // width 1000, the point (200,100) is placed at (50 wide scale 0.5) as (100,50).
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
                var image = new CustomImage();
                image.Source = "init.png";

                var tap = new TapGestureRecognizer();
                tap.Tapped += (sender, ee) =>
                {
                    // Flag holds the marker's state: 0 unselected, 1 selected; each tap flips it.
                    var tapped = (CustomImage)sender;
                    //选中的话显示选中图片 否则用初始图片
                    if (tapped.Flag == 0)
                    {
                        image.Source = "selected.png";
                        tapped.Flag = 1;
                    }
                    else
                    {
                        image.Source = "init.png";
                        tapped.Flag = 0;
                    }
                    // Finds the marker's data by reference to its image and copies the new state
                    // into IsSelected.
                    var model = results.FirstOrDefault(x => x.MyObject == tapped);
                    if (model != null)
                    {
                        model.IsSelected = tapped.Flag;
                    }
                };

                image.GestureRecognizers.Add(tap);

                item.MyObject = image;

                _relativeLayout.Children.Add(item.MyObject as View, Constraint.Constant(item.X * xScale), Constraint.Constant(item.Y * xScale));
            }

            //做题记录 返回
            var temp = new List<string>();
            if (!string.IsNullOrEmpty(Result.Answer))
            {
                temp = Result.Answer.Split(new[] { "||" }, System.StringSplitOptions.None).ToList();
            }

            for (int i = 1; i < temp.Count + 1; i++)
            {
                // Only a piece equal to "1" selects a marker; any other value leaves it at the
                // initial image.
                if (!string.IsNullOrEmpty(temp[i - 1]) && temp[i - 1] != " " && temp[i - 1] == "1")
                {
                    (results[i - 1].MyObject as CustomImage).Flag = 1;
                    (results[i - 1].MyObject as CustomImage).Source = "selected.png";
                    results[i - 1].IsSelected = 1;    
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
                    // With markers holding 0, 1, 0 this builds "0||1||0||", and the trailing
                    // separator is removed below.
                    res += item.IsSelected + "||";
                }
                // With no markers res stays null, EndsWith throws, and the empty catch leaves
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

    }
}
