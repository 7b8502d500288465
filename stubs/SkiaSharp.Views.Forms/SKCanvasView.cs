// Stand-in for SkiaSharp.Views.Forms (not served here): SKCanvasView raises PaintSurface with a raster SkiaSharp surface of its size.
using System;
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
    public class SKPaintSurfaceEventArgs : EventArgs
    {
        public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info)
        {
            Surface = surface;
            Info = info;
        }

        public SKSurface Surface { get; }

        public SKImageInfo Info { get; }
    }

    public class SKCanvasView : View
    {
        /// <summary>Canvas size used while the view is not laid out yet.</summary>
        static readonly SKSizeI DefaultSize = new SKSizeI(360, 640);

        public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

        /// <summary>Size in pixels of the last surface painted (one pixel per unit here).</summary>
        public SKSize CanvasSize { get; private set; }

        /// <summary>Paints at once: a fresh surface of the view's size goes to PaintSurface.</summary>
        public void InvalidateSurface()
        {
            var size = Width > 0 && Height > 0
                ? new SKSizeI((int)Math.Ceiling(Width), (int)Math.Ceiling(Height))
                : DefaultSize;
            var info = new SKImageInfo(size.Width, size.Height);
            CanvasSize = new SKSize(size.Width, size.Height);
            using (var surface = SKSurface.Create(info))
            {
                PaintSurface?.Invoke(this, new SKPaintSurfaceEventArgs(surface, info));
            }
        }

        /// <summary>Laying the view out draws it.</summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            InvalidateSurface();
        }
    }
}
