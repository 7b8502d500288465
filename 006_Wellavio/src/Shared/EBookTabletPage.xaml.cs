/*
 * Shows one e-book page image on a SkiaSharp canvas and turns touches on it into page turns or
 * region taps for the view model, with a popup slider for audio volume. A change to the view
 * model's CurrentData clears _bitmap and repaints. The paint handler then rebuilds the page: it
 * loads the image, fits it to the layout, builds its touchable regions and resizes the grid rows.
 * Touch handling does nothing while _bitmap is null. Once the last tracked finger lifts, it
 * decides between a swipe and a tap.
 */
using Wellavio.Shared.Control.SkiaSharp;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Wellavio.Shared.Service;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Wellavio.Shared;
using Wellavio.Shared.Control;
using Xamarin.CommunityToolkit.UI.Views;

namespace Wellavio.Shared
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvvmCross.Forms.Presenters.Attributes.MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class EBookTabletPage : ContentPageBase<EBookTabletViewModel>
    {
        /// <summary>
        /// Null means the page must be rebuilt on the next paint.
        /// </summary>
        TouchManipulationBitmap _bitmap;
        /// <summary>
        /// Holds canvas points from every Moved event of tracked touches since the last tracked
        /// release, which always clears it.
        /// </summary>
        List<SKPoint> _movedDirictions = new List<SKPoint>();
        /// <summary>
        /// Ids of touches that began on the bitmap; only these get Moved and Released handling.
        /// </summary>
        List<long> touchIds = new List<long>();

        public EBookTabletPage()
        {
            InitializeComponent();
        }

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
            if (e.PropertyName == nameof(EBookTabletViewModel.CurrentData))
            {
                // Dropping the bitmap makes the next paint call LoadContent and redo all sizing
                // and regions for the new page.
                _bitmap = null;
                canvasView?.InvalidateSurface();
            }
            else if (e.PropertyName == nameof(EBookTabletViewModel.SelectedUnit))
            {
                if (ViewModel != null && ViewModel.SelectedUnit != null)
                {
                  
                    // The selected unit is pushed to the list after a 70 ms pause, on the main
                    // thread.
                    await Task.Delay(70);
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        _unitList.SelectedItem = ViewModel.SelectedUnit;
                    });
                }
            }
        }

        void VolumeControl_Clicked(object sender, EventArgs e)
        {
            tabletVolumeController.IsVisible = !tabletVolumeController.IsVisible;
            if (tabletVolumeController.IsVisible)
            {
                // _internal stops Slider_ValueChanged from writing the volume back while the
                // slider is seeded with it.
                _internal = true;
                tabletSlider.Value = AudioPlayerManager.Current.Volume;
                _internal = false;
            }
        }

        void OnTouchEffectAction(object sender, TouchActionEventArgs args)
        {
            if (_bitmap == null)
            {
                return;
            }

            tabletVolumeController.IsVisible = false;

            Point pt = args.Location;
            // Maps view units to canvas pixels by the ratio of canvas size to view size; a
            // 1000-pixel canvas in a 500-unit-wide view maps X 100 to 200.
            SKPoint point = new SKPoint((float)(canvasView.CanvasSize.Width * pt.X / canvasView.Width),
                                        (float)(canvasView.CanvasSize.Height * pt.Y / canvasView.Height));

            switch (args.Type)
            {
                case TouchActionType.Pressed:
                    if (_bitmap.HitTest(point))
                    {
                        touchIds.Add(args.Id);
                        _bitmap.ProcessTouchEvent(args.Id, args.Type, point);
                    }
                    break;
                case TouchActionType.Moved:
                    if (touchIds.Contains(args.Id))
                    {
                        _movedDirictions.Add(point);
                        _bitmap.ProcessTouchEvent(args.Id, args.Type, point);
                        canvasView.InvalidateSurface();
                    }
                    break;
                case TouchActionType.Released:
                case TouchActionType.Cancelled:
                    if (touchIds.Contains(args.Id))
                    {
                        // The region under the release point is taken before the release is handed
                        // to the bitmap.
                        int hitRegion = _bitmap.PointHitTest(point);
                        _bitmap.ProcessTouchEvent(args.Id, args.Type, point);
                        // The count is read before removal, so count == 1 means this was the last
                        // tracked finger; only then is a swipe or tap decided.
                        int count = touchIds.Count;
                        touchIds.Remove(args.Id);
                        if (count == 1 && ViewModel != null)
                        {
                            // A swipe needs at least two recorded moves. If DoChangePage rejects
                            // it, the release counts as a tap, and only a non-negative region
                            // index reaches the view model.
                            if (_movedDirictions.Count >= 2 && DoChangePage())
                            {

                            }
                            else
                            {
                                if (hitRegion > -1)
                                {
                                    ViewModel.TouchedRegion(hitRegion);
                                }
                            }
                        }
                        _movedDirictions.Clear();
                        canvasView.InvalidateSurface();                        
                    }
                    break;
                case TouchActionType.Exited:
                    break;
            }
        }
        
        /// <summary>
        /// A mostly sideways swipe across at least a fifth of the page turns it: to the left for
        /// the next page, to the right for the previous one.
        /// </summary>
        bool DoChangePage()
        {
            var first = _movedDirictions[0];
            var last = _movedDirictions[_movedDirictions.Count - 1];
            var dx = last.X - first.X;
            var dy = last.Y - first.Y;
            // With a 1000-pixel canvas, dx = -300 and dy = 50 pass both checks and call
            // MovedPage(true). dx = 150 fails the width check.
            if (Math.Abs(dx) < canvasView.CanvasSize.Width / 5 || Math.Abs(dx) < Math.Abs(dy))
                return false;
            ViewModel.MovedPage(dx < 0);
            return true;
        }

        void OnCanvasViewPaintSurface(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKSurface surface = args.Surface;
            SKCanvas canvas = surface.Canvas;

            canvas.Clear();
            if (_bitmap == null)
            {
                if (!LoadContent())
                {
                    return;
                }

                // The image is first fitted to the canvas width. Take canvas 1000, image 2000x3000
                // and parent 1000x1200. Then scale is 0.5, height 1500 and totalHeight 1200. 1500
                // exceeds 0.91 * 1200 = 1092, so height becomes 1092, width 728 and scale 0.364.
                int imageWidth = _bitmap.Bitmap.Width;
                int imageHeight = _bitmap.Bitmap.Height;
                // Calculate rectangle for displaying bitmap
                double scale = (double)info.Width / imageWidth;
                var height = (int)(imageHeight * scale);
                var width = info.Width;

                var totalHeight = _parent.Height / _parent.Width * info.Width;
                if (totalHeight * 0.91 < height)
                {
                    height = (int)(totalHeight * 0.91);
                    width = (int)(height * ((double)imageWidth / imageHeight));
                    scale = (double)width / imageWidth;
                }
                
                var space = totalHeight - height;
                // If the image leaves no spare height, the bitmap is dropped and nothing is drawn;
                // the next paint tries again.
                if (space < 0)
                {
                    _bitmap = null;
                    return;
                }
                
                info = new SKImageInfo(width, height);
                // The bitmap is replaced by a resized copy, so regions below use the same scale
                // against the original image size.
                _bitmap.Bitmap = _bitmap.Bitmap.Resize(info, SKFilterQuality.Medium);
                
                var regions = new List<TouchableRegion>();
                foreach (var item in ViewModel.CurrentData.Items)
                {
                    regions.Add(new TouchableRegion(GetSKRectFromItemLocation(item.Location, scale, imageWidth, imageHeight),item.Rotation));
                }
                _bitmap.Regions = regions;
                
                // Here scale is reused as the image height over the leftover space, 1092 / 108 ≈
                // 10.1 above, and becomes the star weight of row 0. Below 2, row 1 is fixed at
                // 100.
                scale = height / space;
                _parent.RowDefinitions[0].Height = new GridLength(scale, GridUnitType.Star);
                
                if(scale < 2)
                {
                    _parent.RowDefinitions[1].Height = 100;
                }
            }

            // Later paints skip the layout work and draw the cached bitmap.
            _bitmap.Paint(canvas);
        }

        #region Drawing Helper

        bool LoadContent()
        {
            if (ViewModel == null || ViewModel.CurrentData == null)
            {
                return false;
            }

            // The image is decoded from the path held in ImageUrl. Touch mode is set to isotropic
            // scale.
            SKBitmap bitmap1 = SKBitmap.Decode(ViewModel.CurrentData.ImageUrl);
            _bitmap = new TouchManipulationBitmap(bitmap1)
            {
                TouchManager = { Mode = TouchManipulationMode.IsotropicScale }
            };

            return true;
        }

        SKRect GetSKRectFromItemLocation(Rectangle location, double rate, double imageWidth, double imageHeight)
        {
            // Item rectangles are in the data's declared image size. They are first rescaled to
            // the decoded size, then by rate to the resized bitmap. Declared width 1000, decoded
            // 2000 and X 100 give 200, then 72.8 at rate 0.364.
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

            return new SKRect((float)(location.Left * rate), (float)(location.Top * rate), (float)(location.Right * rate), (float)(location.Bottom * rate));
        }

        #endregion

        /// <summary>
        /// With a view model, back goes to its BackCommand and is consumed; otherwise the default
        /// handling runs.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.BackCommand.Execute(null);
                return true;
            }

            return base.OnBackButtonPressed();
        }

        async void TabletSlider_DragCompleted(object sender, EventArgs e)
        {
            // Fades the popup out over 400 ms, hides it, then restores opacity so the next opening
            // shows it fully.
            await tabletVolumeController.FadeTo(0, 400);
            tabletVolumeController.IsVisible = false;
            tabletVolumeController.Opacity = 1;
        }

        /// <summary>
        /// Only user moves of the slider change the player volume; _internal marks values set from
        /// code.
        /// </summary>
        bool _internal; void Slider_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (!_internal)
            {
                AudioPlayerManager.Current.Volume = e.NewValue;
            }
        }
    }
}
