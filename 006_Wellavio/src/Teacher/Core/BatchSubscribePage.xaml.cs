/*
 * Drives a page with two side-by-side panels: the batch subscribe view and a school goods view
 * that starts one screen width off to the right. Tapping switches slides both panels horizontally
 * at the same time, cross-fades the title while the view model's title text is swapped, and fades
 * the _savb control in or out. IsDeanBatch records which panel is showing, and Return_Tapped reads
 * it to decide between sliding back and closing. The list's appearing and disappearing events
 * toggle the view model's HaveMore hint. SelectColorConverter maps a bool to a highlight or white
 * background.
 */
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Teacher.Core.Models;
using System;
using System.Linq;
using Syncfusion.ListView.XForms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvvmCross.Forms.Presenters.Attributes.MvxContentPagePresentationAttribute(WrapInNavigationPage = true)]
    public partial class BatchSubscribePage: ContentPageBase<BatchSubscribeViewModel>
    {
        #region 属性

        //是否是教务长批量订阅
         bool IsDeanBatch
        {
            get => isDeanBatch;
            set
            {
                if (isDeanBatch == value) return;
                isDeanBatch = value;
                OnPropertyChanged(nameof(IsDeanBatch));
            }
        }
        private bool isDeanBatch = false;
        #endregion

        #region 构造函数
        public BatchSubscribePage()
        {
            InitializeComponent();
            // Pushes the content down by the platform's safe top margin so it stays clear of the
            // status area.
            _main.Margin = new Thickness(0, CommonConstant.SafeTopMargin, 0, 0);
            // Parks the school goods panel exactly one screen width to the right, which is the
            // starting point ToVIPView animates from.
            _schoolGoodsView.TranslationX = CommonConstant.ScreenWidth;
        }
        #endregion

        #region 重写方法

        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the hardware back press and runs CloseCommand, whichever
            // panel is showing. Only with no view model does the default navigation run.
            if(ViewModel!=null)
            {
                ViewModel.CloseCommand.Execute(null);
                return true;
            }
            return base.OnBackButtonPressed();
        }
        #endregion

        #region 绑定事件
        //最后一项出现时隐藏更多提示
        private void _list_ItemAppearing(object sender, ItemAppearingEventArgs e)
        {
            // e.ItemData is compared by reference to the data source's last item, so the hint
            // hides only when that exact item scrolls into view.
            if (ViewModel != null && _list.DataSource.Items.Last() == e.ItemData)
                ViewModel.HaveMore = false;
        }
        //最后一项隐藏时显示更多提示
        private void _list_ItemDisappearing(object sender, ItemDisappearingEventArgs e)
        {
            if (ViewModel != null && _list.DataSource.Items.Last() == e.ItemData)
                ViewModel.HaveMore = true;
        }

        private void ChangeSchoolGoods_Tapped(object sender, EventArgs e)
        {
            ToVIPView();
        }

        private void ChangeSubscribe_Tapped(object sender, EventArgs e)
        {
            ToSubscribeView();
        }

        private void Return_Tapped(object sender, EventArgs e)
        {
            //教务长订阅界面时返回批量订阅界面
            if (IsDeanBatch)
            {
                ToSubscribeView();
                return;
            }

            ViewModel?.CloseCommand.Execute(null);  
        }
        #endregion

        #region 动画方法
        private void ToSubscribeView()
        {
            // Set before the animation starts, so a quick second tap on Return already sees the
            // subscribe state.
            IsDeanBatch = false;

            // Worked example with ScreenWidth 400: the subscribe view moves from -400 to 0 while
            // the goods view moves from 0 to 400, so the two panels stay edge to edge.
            var animation = new Xamarin.Forms.Animation();
            //基本动画
            animation.Add(0, 1, new Xamarin.Forms.Animation(
                v => _subscribeView.TranslationX = v,
                  -CommonConstant.ScreenWidth, 0));
            animation.Add(0, 1, new Xamarin.Forms.Animation(
                v => _schoolGoodsView.TranslationX = v,
                0, CommonConstant.ScreenWidth));
            // 标题渐变
            animation.Add(0.2, 0.4, new Xamarin.Forms.Animation(
                v => _title.Opacity = v,1 ,0,null,
                () => ViewModel.Title = "批量订阅"));
            // The title fades out over the 0.2–0.4 span, and the new text is set when that
            // fade-out finishes. It then fades back in over 0.6–0.8, so the text never changes
            // while it is visible.
            animation.Add(0.6, 0.8, new Xamarin.Forms.Animation(
                v => _title.Opacity = v, 0,1));

            // _savb is disabled only once its fade-out ends, so it still accepts taps during the
            // first half.
            animation.Add(0, 0.5, new Xamarin.Forms.Animation(
                v => _savb.Opacity = v,1,0, null,
                () => _savb.IsEnabled = false));


            // Rate 16-free form: the tick rate is 100 and the total length is 100 ms, so each 0.2
            // span lasts 20 ms.
            animation.Commit(this, "ToSubscribeAnimation", 100, 100);
        }

        private void ToVIPView()
        {
            IsDeanBatch = true;

            var animation = new Xamarin.Forms.Animation();
            //基本动画
            animation.Add(0, 1, new Xamarin.Forms.Animation(
                v => _subscribeView.TranslationX = v,
                  0, -CommonConstant.ScreenWidth));
            animation.Add(0, 1, new Xamarin.Forms.Animation(
                v => _schoolGoodsView.TranslationX = v,
                CommonConstant.ScreenWidth, 0));
            // 标题渐变
            animation.Add(0.2, 0.4, new Xamarin.Forms.Animation(
                v => _title.Opacity = v, 1, 0, null,
                () => ViewModel.Title = "教务长订阅"));
            animation.Add(0.6, 0.8, new Xamarin.Forms.Animation(
                v => _title.Opacity = v, 0, 1));

            // Fades _savb in over the second half and enables it only after the fade completes.
            animation.Add(0.5, 1, new Xamarin.Forms.Animation(
                v => _savb.Opacity = v, 0, 1, null,
                () => _savb.IsEnabled = true));

            animation.Commit(this, "ToVIPAnimation", 100, 100);
        }
        #endregion
    }

    #region 值转换器
    //学生信息界面选择转换器
    public class SelectColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Unboxes value directly, so null or any non-bool value throws. true gives a light
            // blue and false gives white.
            return (bool)value ? Color.FromHex("#E6F5FF") : Color.White;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way only; binding back from a color is not supported.
            throw new NotSupportedException();
        }
    }
   
    #endregion
}
