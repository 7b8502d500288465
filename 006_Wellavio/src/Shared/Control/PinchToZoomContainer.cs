/*
 * Scales the content with a pinch, keeping the scale between 1 and 4, and pans the scaled content
 * with one finger within the area the enlargement adds. Scale and pan offsets live in static
 * fields, so each pinch or pan continues from the values left by the last gesture on any
 * container.
 */
using System;
using Xamarin.Forms;

namespace Wellavio.Shared.Control
{
    /// <summary>
    /// Lets two fingers zoom its content (from 1 to 4 times) and one finger move the zoomed
    /// content. The zoom is shared by all containers; ScaleChanged puts it back to 1.
    /// </summary>
    public class PinchToZoomContainer : ContentView
    {
        /// <summary>
        /// Pan translation during a drag is measured from xOffset and yOffset, the translation
        /// saved when the previous pan ended.
        /// </summary>
        static double currentScale = 1;
        static double xOffset;
        static double yOffset;

        public PinchToZoomContainer()
        {
            var pinch = new PinchGestureRecognizer();
            pinch.PinchUpdated += OnPinchUpdated;
            GestureRecognizers.Add(pinch);
            var pan = new PanGestureRecognizer();
            pan.PanUpdated += OnPanUpdated;
            GestureRecognizers.Add(pan);
        }

        public static void ScaleChanged()
        {
            currentScale = 1;
            xOffset = yOffset = 0;
        }

        void OnPinchUpdated(object sender, PinchGestureUpdatedEventArgs e)
        {
            if (Content == null)
                return;
            switch (e.Status)
            {
                case GestureStatus.Started:
                    // The content grows about the point between the fingers.
                    Content.AnchorX = e.ScaleOrigin.X;
                    Content.AnchorY = e.ScaleOrigin.Y;
                    break;
                case GestureStatus.Running:
                    // The pinch factor is multiplied into the running scale and clamped: at scale
                    // 3, a step of 1.5 would give 4.5 and is held at 4.
                    currentScale = Math.Max(1, Math.Min(4, currentScale * e.Scale));
                    Content.Scale = currentScale;
                    break;
                case GestureStatus.Completed:
                    // Pinching back to scale 1 also clears the pan, so the content returns to its
                    // place.
                    if (currentScale == 1)
                    {
                        Content.TranslationX = Content.TranslationY = xOffset = yOffset = 0;
                    }
                    break;
            }
        }

        void OnPanUpdated(object sender, PanUpdatedEventArgs e)
        {
            // Panning is ignored until the content is enlarged, since there is then nothing to
            // move into view.
            if (Content == null || Content.Scale <= 1)
                return;
            switch (e.StatusType)
            {
                case GestureStatus.Running:
                    // Half the added width and height is how far the content can shift each way:
                    // content 200 wide at scale 2 can move 100 left or right.
                    var maxX = Content.Width * (Content.Scale - 1) / 2;
                    var maxY = Content.Height * (Content.Scale - 1) / 2;
                    Content.TranslationX = Clamp(xOffset + e.TotalX, -maxX, maxX);
                    Content.TranslationY = Clamp(yOffset + e.TotalY, -maxY, maxY);
                    break;
                case GestureStatus.Completed:
                    // TotalX and TotalY restart at zero for each pan, so the translation reached
                    // is saved as the base for the next one.
                    xOffset = Content.TranslationX;
                    yOffset = Content.TranslationY;
                    break;
            }
        }

        static double Clamp(double value, double min, double max)
        {
            return Math.Max(min, Math.Min(max, value));
        }
    }
}
