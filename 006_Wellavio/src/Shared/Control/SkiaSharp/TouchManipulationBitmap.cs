/*
 * Keeps a transform for a bitmap and its regions and updates it from finger touches. Each move
 * becomes a translation for a single finger, or a scale about another finger, both supplied by
 * TouchManipulationManager and applied after the current Matrix. The hit tests map canvas points
 * back through the inverse of that same Matrix, so drawing, touching and regions stay in step.
 */
using System.Collections.Generic;
using System.Linq;
using SkiaSharp;

namespace Wellavio.Shared.Control.SkiaSharp
{
    /// <summary>
    /// A bitmap drawn through Matrix that the fingers can move and scale, with touchable regions
    /// (in bitmap coordinates) drawn over it.
    /// </summary>
    class TouchManipulationBitmap
    {
        /// <summary>
        /// Last known canvas location of each finger that is down, keyed by touch id; the count
        /// decides between one- and two-finger handling.
        /// </summary>
        readonly Dictionary<long, SKPoint> _touches = new Dictionary<long, SKPoint>();

        public TouchManipulationBitmap(SKBitmap bitmap)
        {
            Bitmap = bitmap;
            Matrix = SKMatrix.CreateIdentity();
            TouchManager = new TouchManipulationManager { Mode = TouchManipulationMode.ScaleRotate };
        }

        public SKBitmap Bitmap { get; set; }

        public SKMatrix Matrix { get; set; }

        public TouchManipulationManager TouchManager { get; set; }

        public List<TouchableRegion> Regions { get; set; } = new List<TouchableRegion>();

        public void Paint(SKCanvas canvas)
        {
            if (Bitmap == null)
                return;
            canvas.Save();
            var matrix = Matrix;
            // Regions are drawn under the same transform, so they are given in bitmap coordinates
            // and move and scale with the bitmap; Save and Restore keep the transform off later
            // drawing.
            canvas.Concat(ref matrix);
            canvas.DrawBitmap(Bitmap, 0, 0);
            foreach (var region in Regions)
            {
                region.Paint(canvas);
            }
            canvas.Restore();
        }

        /// <summary>
        /// Whether the canvas point is on a visible pixel of the bitmap.
        /// </summary>
        public bool HitTest(SKPoint location)
        {
            // A matrix that cannot be inverted, such as one scaled to zero, counts as a miss.
            if (Bitmap == null || !Matrix.TryInvert(out SKMatrix inverse))
                return false;
            var point = inverse.MapPoint(location);
            // Points outside the bitmap are rejected before GetPixel is called, and fully
            // transparent pixels count as misses too.
            if (point.X < 0 || point.Y < 0 || point.X >= Bitmap.Width || point.Y >= Bitmap.Height)
                return false;
            return Bitmap.GetPixel((int)point.X, (int)point.Y).Alpha > 0;
        }

        /// <summary>
        /// Index of the region under the canvas point, or -1.
        /// </summary>
        public int PointHitTest(SKPoint location)
        {
            if (!Matrix.TryInvert(out SKMatrix inverse))
                return -1;
            var point = inverse.MapPoint(location);
            // When regions overlap, the first one in the list wins.
            for (int i = 0; i < Regions.Count; i++)
            {
                if (Regions[i].HitTest(point))
                    return i;
            }
            return -1;
        }

        public void ProcessTouchEvent(long id, TouchActionType type, SKPoint location)
        {
            switch (type)
            {
                case TouchActionType.Pressed:
                    _touches[id] = location;
                    break;
                case TouchActionType.Moved:
                    // A move from a finger that was never recorded as pressed is ignored.
                    if (!_touches.TryGetValue(id, out SKPoint prev))
                        break;
                    SKMatrix change;
                    if (_touches.Count == 1)
                    {
                        // With one finger the bitmap follows it: a move from (10,10) to (15,12)
                        // shifts it by (5,2).
                        change = TouchManager.OneFingerManipulate(prev, location);
                    }
                    else
                    {
                        // With more than one finger, the moving one scales about another tracked
                        // finger, whichever the dictionary yields first.
                        var pivot = _touches.First(x => x.Key != id).Value;
                        change = TouchManager.TwoFingerManipulate(prev, location, pivot);
                    }
                    // Storing the new location after applying the change makes the next move add
                    // only its own increment.
                    Matrix = Matrix.PostConcat(change);
                    _touches[id] = location;
                    break;
                case TouchActionType.Released:
                case TouchActionType.Cancelled:
                    _touches.Remove(id);
                    break;
            }
        }
    }
}
