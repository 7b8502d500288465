/*
 * Draws and hit-tests a rectangular touch area on a SkiaSharp canvas, optionally rotated about its
 * centre; Paint and HitTest use the rotated path when one was built, else the rectangle.
 */
using System;
using System.Linq;
using SkiaSharp;
using Xamarin.Forms;

namespace Wellavio.Shared.Control.SkiaSharp
{
    public class TouchableRegion
    {
        public static SKColor Color { get; set; } = new SKColor(255, 0, 0);
        private SKPath _path;
        private SKRect _rect;

        private static SKPaint paint = new SKPaint()
        {
            Style = SKPaintStyle.Stroke,
            StrokeWidth = 5,
        };

        /// <summary>
        /// Phones get a thinner stroke, 3 instead of 5, set once on the shared paint.
        /// </summary>
        static TouchableRegion()
        {
            if (Device.Idiom == TargetIdiom.Phone)
            {
                paint.StrokeWidth = 3;
            }
        }



        public TouchableRegion()
        {
        }

        /// <summary>
        /// A rectangle turned by rotation degrees about its centre.
        /// </summary>
        public TouchableRegion(SKRect rect, double rotation)
        {
            this._rect = rect;
            // Zero rotation leaves _path null, so drawing and hit testing use the plain rectangle.
            if (rotation != 0)
            {
                this._path = new SKPath();
                this._path.AddRect(rect);
                // For rect (0,0,100,50) at 90 degrees the pivot is (50,25).
                this._path.Transform(SKMatrix.CreateRotationDegrees((float)rotation, rect.MidX, rect.MidY));
            }
        }

        public virtual void Paint(SKCanvas canvas)
        {
            // The paint is shared by every region, so the current Color is reapplied on each draw.
            paint.Color = Color;
            if (this._path != null)
            {
                canvas.DrawPath(this._path, paint);
            }
            else
            {
                canvas.DrawRect(this._rect, paint);
            }
        }

        public virtual bool HitTest(SKPoint pt)
        {
            if (this._path == null)
            {
                return this._rect.Contains(pt);
            }
            return this._path.Contains(pt.X, pt.Y);
        }

    }
}
