/*
 * Shows the current e-book page image on a SkiaSharp canvas, scaled to fit next to a reserved grid
 * column, and turns each item's rectangle into a touchable region on the scaled image. Touch
 * positions are converted from view units to canvas pixels. When the last tracked finger lifts, a
 * wide sideways drag turns the page; otherwise the touched region, if any, goes to the view model.
 * A CurrentData change drops the cached bitmap so the next paint reloads and rescales it, and a
 * SelectedUnit change scrolls the unit list to that unit's row.
 */
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Control.SkiaSharp;
using Wellavio.Shared.Core;
using Wellavio.Shared.Service;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Syncfusion.ListView.XForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Wellavio.Shared
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class EBookPhonePage : ContentPageBase<EBookPhoneViewModel>
    {
        /// <summary>
        /// Ids of fingers whose press landed on the bitmap; moves and releases from any other
        /// finger are ignored.
        /// </summary>
        List<long> touchIds = new List<long>();
        //保证手指匹配
        System.Collections.Generic.List<SKPoint> _movedDirictions = new List<SKPoint>();
        /// <summary>
        /// Null means the page must be rebuilt; the paint handler loads, scales and fills it on
        /// demand.
        /// </summary>
        TouchManipulationBitmap _bitmap;
        public EBookPhonePage()
        {

            InitializeComponent();
        }

        /// <summary>
        /// 重写vm更改获取方法
        /// </summary>
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            if (ViewModel != null)
            {
                ViewModel.PropertyChanged += _vm_PropertyChanged;
            }
        }
        private async void _vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.CurrentData))
            {
                // Clearing the bitmap makes the paint handler decode and scale the new page.
                _bitmap = null;
                canvasView?.InvalidateSurface();
            }
            else if (e.PropertyName == nameof(ViewModel.SelectedUnit) && ViewModel != null && ViewModel.SelectedUnit != null)
            {
                await Task.Delay(70);
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        var layout = (GridLayout)_unitList.LayoutManager;
                        // Content is read as a 1-based unit number; unit 7 with SpanCount 3 gives
                        // row (7-1)/3 = 2. A parse or cast failure is swallowed, so no scroll
                        // happens.
                        _unitList.ScrollToRowIndex((int.Parse(ViewModel.SelectedUnit.Content) - 1) / layout.SpanCount, false);
                    }
                    catch
                    {
                    }
                });
            }
        }

        void VolumeControl_Clicked(System.Object sender, System.EventArgs e)
        {
            phoneVolumeController.IsVisible = !phoneVolumeController.IsVisible;
            if (phoneVolumeController.IsVisible)
            {
                // The flag makes Slider_ValueChanged ignore this programmatic value, so syncing
                // the slider does not write back to the player.
                _internal = true;
                phoneSlider.Value = AudioPlayerManager.Current.Volume;
                _internal = false;
            }
        }
        private void OnTouchEffectAction(object sender, TouchActionEventArgs args)
        {
            if (_bitmap == null)
                return;
            phoneVolumeController.IsVisible = false;
            Xamarin.Forms.Point location = args.Location;
            // Converts view units to canvas pixels; on a canvas 1080 px wide shown at 360 units, X
            // = 100 maps to 300.
            var drawLocation = new SKPoint((float)(canvasView.CanvasSize.Width * location.X / canvasView.Width),
                (float)(canvasView.CanvasSize.Height * location.Y / canvasView.Height));
            switch (args.Type)
            {
                case TouchActionType.Pressed:
                    // Only presses that hit the bitmap are tracked.
                    if (_bitmap.HitTest(drawLocation))
                    {
                        // 记录此手指的进入
                        touchIds.Add(args.Id);
                        _bitmap.ProcessTouchEvent(args.Id, args.Type, drawLocation);
                    }
                    break;
                case TouchActionType.Moved:
                    if (touchIds.Contains(args.Id))
                    {
                        // Positions are kept for the swipe check in DoChangePage.
                        _movedDirictions.Add(drawLocation);
                        _bitmap.ProcessTouchEvent(args.Id, args.Type, drawLocation);
                        canvasView.InvalidateSurface();
                    }
                    break;
                case TouchActionType.Released:
                case TouchActionType.Cancelled:
                    if (touchIds.Contains(args.Id))
                    {
                        // The region is found before ProcessTouchEvent ends the touch; a value of
                        // -1 or less means no region was hit.
                        int selected = _bitmap.PointHitTest(drawLocation);
                        _bitmap.ProcessTouchEvent(args.Id, args.Type, drawLocation);

                        // The count is read before removal, so touchCount == 1 means this was the
                        // only tracked finger.
                        int touchCount = touchIds.Count;
                        touchIds.Remove(args.Id);
                        if (touchCount == 1 && ViewModel != null)
                        {
                            // Fewer than two recorded moves counts as a tap. A drag that fails the
                            // swipe test also falls back to the region tap.
                            if (_movedDirictions.Count < 2 || !DoChangePage())
                            {
                                if (selected > -1)
                                {
                                    ViewModel.TouchedRegion(selected);
                                }
                            }
                        }
                        // Cleared on every tracked release so the next gesture starts with an
                        // empty path.
                        _movedDirictions.Clear();
                        canvasView.InvalidateSurface();
                    }
                    break;
            }
        }


        /// <summary>
        /// A mostly sideways swipe across at least a fifth of the page turns it: to the left for
        /// the next page, to the right for the previous one.
        /// </summary>
        bool DoChangePage()
        {
            // Needs at least two points, which the caller ensures. On a 1000 px canvas the
            // threshold is 200: dx = -300 and dy = 50 calls MovedPage(true).
            var first = _movedDirictions[0];
            var last = _movedDirictions[_movedDirictions.Count - 1];
            var dx = last.X - first.X;
            var dy = last.Y - first.Y;
            if (Math.Abs(dx) < canvasView.CanvasSize.Width / 5 || Math.Abs(dx) < Math.Abs(dy))
                return false;
            ViewModel.MovedPage(dx < 0);
            return true;
        }

        void OnCanvasViewPaintSurface(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKSurface surface = args.Surface;
            SKCanvas canvas = surface?.Canvas;
            canvas?.Clear();
            if (_bitmap == null)
            {
                // Without a view model or data the canvas stays cleared.
                if (LoadContent() == false)
                {
                    return;
                }
                try
                {
                    int bitmapWdith = _bitmap.Bitmap.Width;
                    int bitmapHeight = _bitmap.Bitmap.Height;

                    //只进行等比缩放图片
                    double bitmapRate = (double)info.Height / bitmapHeight;
                    // Scales so the image fills the canvas height; a 800x1000 image on a 1200 px
                    // tall canvas gives rate 1.2 and width 960.
                    int width = (int)(bitmapWdith * bitmapRate);
                    int height = info.Height;
                    //验证屏幕宽度是否是按照高度等比缩放后的图片宽度
                    double canvasWithoutButtonWidth = _parent.Width / _parent.Height * info.Height;
                    //如果画布宽度不足图片宽度85%进行二次缩放，否则空出15%的宽度（for按钮预留）
                    if (canvasWithoutButtonWidth * 0.85 < width)
                    {
                        // Refits to 85% of the available width, keeping the aspect ratio. With
                        // that width at 800, the image becomes 680 wide and 850 high, and the rate
                        // becomes 0.85, so the regions use the new scale.
                        width = (int)(canvasWithoutButtonWidth * 0.85);
                        height = (int)(width * ((double)bitmapHeight / (double)bitmapWdith));
                        bitmapRate = (double)height / bitmapHeight;
                    }

                    //设置图片所占的宽度
                    double rowWidthRate = canvasWithoutButtonWidth - width;
                    // A negative leftover drops the bitmap, so a later paint reloads it.
                    if (rowWidthRate < 0)
                    {
                        _bitmap = null;
                        return;
                    }
                    SKImageInfo imageInfo = new SKImageInfo(width, height);
                    _bitmap.Bitmap = _bitmap.Bitmap.Resize(imageInfo, SKFilterQuality.Medium);

                    List<TouchableRegion> regions = new List<TouchableRegion>();
                    foreach (var item in ViewModel.CurrentData.Items)
                    {
                        // Regions are scaled from the pre-resize dimensions captured above, using
                        // the same rate as the resized image.
                        regions.Add(new TouchableRegion(GetSKRectFromItemLocation(item.Location, bitmapRate, bitmapWdith, bitmapHeight), item.Rotation));
                    }
                    _bitmap.Regions = regions;
                    // The star weight is image width over leftover width; 680 / 120 gives about
                    // 5.67 for column 1.
                    bitmapRate = width / rowWidthRate;
                    _parent.ColumnDefinitions[1].Width = new GridLength(bitmapRate, GridUnitType.Star);
                }
                catch
                {
                }
            }
            // Also reached after a swallowed exception, when the bitmap may not have been resized
            // or given regions.
            _bitmap.Paint(canvas);
        }
        private bool LoadContent()
        {
            if (ViewModel == null || ViewModel.CurrentData == null)
                return false;

            // The string overload of SKBitmap.Decode reads it as a file path.
            SKBitmap bitmap = SKBitmap.Decode(ViewModel.CurrentData.ImageUrl);

            // Create the touch-manipulation bitmap
            _bitmap = new TouchManipulationBitmap(bitmap);
            _bitmap.TouchManager.Mode = TouchManipulationMode.IsotropicScale;

            return true;
        }
        SKRect GetSKRectFromItemLocation(Rectangle location, double rate, double imageWidth, double imageHeight)
        {
            // Locations are in the data's declared image size. They are first mapped to the
            // decoded size, then multiplied by rate: ImageWidth 2000, decoded width 1000 and X =
            // 400 give 200, and a rate of 0.85 gives 170.
            if (imageWidth != ViewModel.CurrentData.ImageWidth)
            {
                location.X = location.X / ViewModel.CurrentData.ImageWidth * imageWidth;
                location.Width = location.Width / ViewModel.CurrentData.ImageWidth * imageWidth;
            }
            if (imageHeight != ViewModel.CurrentData.ImageHeight)
            {
                location.Y = location.Y / ViewModel.CurrentData.ImageHeight * imageHeight;
                location.Height = location.Height / ViewModel.CurrentData.ImageHeight * imageHeight;
            }
            return new SKRect((float)(location.Left * rate), (float)(location.Top * rate),
              (float)(location.Right * rate), (float)(location.Bottom * rate));
        }
        protected override bool OnBackButtonPressed()
        {
            //底层Page处理返回事件，否则在安卓机上后退不会关闭页面
            if (ViewModel != null)
            {
                // The view model handles back, and returning true suppresses the default
                // navigation.
                ViewModel.BackCommand.Execute();
                return true;
            }
            return base.OnBackButtonPressed();
        }

        async void PhoneSlider_DragCompleted(System.Object sender, System.EventArgs e)
        {
            await phoneVolumeController.FadeTo(0);
            phoneVolumeController.IsVisible = false;
            // Opacity is restored after the fade, so the next time the control is shown it is
            // visible.
            phoneVolumeController.Opacity = 1;
        }
        bool _internal = false;
        void Slider_ValueChanged(System.Object sender, Xamarin.Forms.ValueChangedEventArgs e)
        {
            // Only user changes reach the shared player volume.
            if (!_internal)
                AudioPlayerManager.Current.Volume = e.NewValue;
        }
    }
}
