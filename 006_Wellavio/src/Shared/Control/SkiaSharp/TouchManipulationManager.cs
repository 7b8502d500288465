using SkiaSharp;

namespace Wellavio.Shared.Control.SkiaSharp
{
    /// <summary>
    /// Works out how a bitmap moves and scales under the fingers, as Mode allows.
    /// </summary>
    class TouchManipulationManager
    {
        public TouchManipulationMode Mode { get; set; } = TouchManipulationMode.ScaleRotate;

        /// <summary>
        /// The change made by one finger moving from prevPoint to newPoint while pivotPoint (the
        /// other finger) stays.
        /// </summary>
        public SKMatrix TwoFingerManipulate(SKPoint prevPoint, SKPoint newPoint, SKPoint pivotPoint)
        {
            if (Mode == TouchManipulationMode.None || Mode == TouchManipulationMode.PanOnly)
                return SKMatrix.CreateIdentity();
            var oldVector = prevPoint - pivotPoint;
            var newVector = newPoint - pivotPoint;
            if (oldVector.Length == 0)
                return SKMatrix.CreateIdentity();
            var scale = newVector.Length / oldVector.Length;
            if (Mode == TouchManipulationMode.AnisotropicScale)
            {
                var scaleX = oldVector.X == 0 ? 1 : newVector.X / oldVector.X;
                var scaleY = oldVector.Y == 0 ? 1 : newVector.Y / oldVector.Y;
                return SKMatrix.CreateScale(scaleX, scaleY, pivotPoint.X, pivotPoint.Y);
            }
            return SKMatrix.CreateScale(scale, scale, pivotPoint.X, pivotPoint.Y);
        }

        /// <summary>
        /// The change made by the only finger moving from prevPoint to newPoint.
        /// </summary>
        public SKMatrix OneFingerManipulate(SKPoint prevPoint, SKPoint newPoint)
        {
            if (Mode == TouchManipulationMode.None)
                return SKMatrix.CreateIdentity();
            var delta = newPoint - prevPoint;
            return SKMatrix.CreateTranslation(delta.X, delta.Y);
        }
    }
}
