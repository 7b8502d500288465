/*
 * Builds a full-screen QR-code scanner page. A ZXing camera view fills a grid, and an overlay is
 * stacked on top of it that darkens everything except a central window crossed by a red line.
 * Decoded results reach the view model's ScanResultCommand through a binding, and taps on the back
 * label reach its BackCommand. The camera starts in OnAppearing and stops in OnDisappearing, while
 * the pause/resume, torch and focus methods act on the same scanner view while the page is shown.
 */
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Core;
using System.Collections.Generic;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.Forms;
using ZXing;
using ZXing.Mobile;
using ZXing.Net.Mobile.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// 扫码页
    /// </summary>
    [MvxContentPagePresentation(WrapInNavigationPage = true, Animated = false)]
    public class CodeScanPage : ContentPageBase<CodeScanViewModel>
    {
        /// <summary>
        /// The one scanner view, assigned in the constructor; every public method and both
        /// lifecycle overrides operate on it.
        /// </summary>
        private readonly ZXingScannerView zxing;

        public CodeScanPage()
        {
            // Besides the initial delay, DelayBetweenContinuousScans keeps at least 500 ms between
            // consecutive results, so a code held in front of the camera does not fire the command
            // on every frame.
            zxing = new ZXingScannerView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Options = new MobileBarcodeScanningOptions
                {
                    PossibleFormats = new List<BarcodeFormat>
                    {
                        // 仅限二维码
                        BarcodeFormat.QR_CODE
                    },
                    InitialDelayBeforeAnalyzingFrames = 200, //首次打开相机后，延迟一段时间再扫描防止识别异常
                    DelayBetweenContinuousScans = 500
                },
                AutomationId = "zxingScannerView",
            };
            // No Source is given, so the path is resolved against the scanner view's inherited
            // binding context; nameof only supplies the property name as a string.
            zxing.SetBinding(ZXingScannerView.ScanResultCommandProperty, new Binding(nameof(ViewModel.ScanResultCommand)));

            var grid = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            // Grid children sharing a cell are drawn in insertion order, so the camera must be
            // added first and the overlay second for the overlay to appear on top.
            grid.Children.Add(zxing);
            grid.Children.Add(GetOverlay());

            Content = grid;
        }

        /// <summary>
        /// 开关相机闪光灯，打开或关闭状态
        /// </summary>
        public void ToggleTorch()
        {
            zxing?.ToggleTorch();
        }

        /// <summary>
        /// 页面显示时调用
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Opening the camera here and closing it in OnDisappearing ties camera use to page
            // visibility.
            zxing.IsScanning = true;
        }

        //页面关闭时调用
        protected override void OnDisappearing()
        {
            // Scanning is stopped before the base call, so the camera shuts down as the page
            // begins to leave.
            zxing.IsScanning = false;
            base.OnDisappearing();
        }

        //暂停解析
        public void PauseAnalysis()
        {
            if (this.zxing != null)
            {
                // Unlike IsScanning, this keeps the camera preview running and only stops decoding
                // frames, so the picture does not freeze while paused.
                this.zxing.IsAnalyzing = false;
            }
        }

        ///恢复解析
        public void ResumeAnalysis()
        {
            if (this.zxing != null)
            {
                this.zxing.IsAnalyzing = true;
            }
        }
        /// <summary>
        /// 触发聚焦扫描，iOS、Android不用X，Y参数
        /// </summary>
        public void AutoFocus()
        {
            zxing?.AutoFocus();
        }

        /// <summary>
        /// 触发聚焦扫描，iOS、Android不用X，Y参数
        /// </summary>
        public void AutoFocus(int x, int y)
        {
            zxing?.AutoFocus(x, y);
        }

        /// <summary>
        /// 获取一个遮罩视图
        /// </summary>
        protected virtual View GetOverlay()
        {
            var overlay = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                ColumnSpacing = 0
            };

            // The top and bottom rows are both one star, so they split the height left after the
            // middle row equally; the middle row's height is set later in the SizeChanged handler.
            overlay.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            overlay.RowDefinitions.Add(new RowDefinition());
            overlay.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            overlay.Children.Add(new BoxView
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Black,
                Opacity = 0.7,
                Margin = 0
            }, left: 0, top: 0);
            overlay.Children.Add(new BoxView
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Black,
                Opacity = 0.7,
                Margin = 0
            }, left: 0, top: 2);
            //中部
            var centerGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                ColumnSpacing = 0,
                Margin = 0
            };
            // Columns of 0.4, 1 and 0.4 stars give the window 1/1.8 of the width; at width 360,
            // one star is 200, so the sides are 80 each and the window is 200.
            centerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.4, GridUnitType.Star) });
            centerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            centerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.4, GridUnitType.Star) });
            centerGrid.Children.Add(new BoxView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Black,
                Opacity = 0.7,
                Margin = 0
            }, left: 0, top: 0);
            centerGrid.Children.Add(new BoxView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Black,
                Opacity = 0.7,
                Margin = 0
            }, left: 2, top: 0);
            //扫码线
            centerGrid.Children.Add(new BoxView
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 3,
                BackgroundColor = Color.Red,
                Opacity = 0.6
            }, left: 1, top: 0);

            // The centre grid fills the middle row; its middle column has only the red line, so
            // the camera shows through the window there.
            overlay.Children.Add(centerGrid, left: 0, top: 1);
            var qrLineHeightLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                TextColor = Color.White,
                Text = "请将二维码置于扫描框内",
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            };

            // The hint shares the top cell with the dark box and is drawn above it because it is
            // added later.
            overlay.Children.Add(qrLineHeightLabel, 0, 0);

            var backLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                TextColor = Color.White,
                Text = "点击返回",
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            };
            var backLabelTapGestureRecognizer = new TapGestureRecognizer();
            // The Source is set to ViewModel explicitly instead of relying on the label's
            // inherited binding context.
            backLabelTapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BackCommand") { Source = ViewModel });
            backLabel.GestureRecognizers.Add(backLabelTapGestureRecognizer);
            overlay.Children.Add(backLabel, 0, 2);


            //动态调整扫码后高距
            overlay.SizeChanged += (s, e) =>
            {
                // Width is -1 before the first layout pass, so the row is resized only once a real
                // width exists.
                if (this.Width > 0)
                {
                    // Width * 10 / 18 equals Width / 1.8, the same as the centre column's width,
                    // which makes the window square; at width 360 the row becomes 200 tall.
                    overlay.RowDefinitions[1].Height = ((this.Width / 18) * 10);
                }
            };

            return overlay;
        }
    }
}
