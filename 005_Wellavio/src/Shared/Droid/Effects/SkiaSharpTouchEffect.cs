using Android.Views;
using Wellavio.Shared.Control.SkiaSharp;
using System.Linq;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportEffect(typeof(Wellavio.Shared.Droid.Effects.SkiaSharpTouchEffect), "SkiaSharpTouchEffect")]
namespace Wellavio.Shared.Droid.Effects
{
    /// <summary>
    /// 触摸效果：把原生视图上每个手指的触摸交给共享的 SkiaSharpTouchEffect。
    /// </summary>
    public class SkiaSharpTouchEffect : PlatformEffect
    {
        private View uiView;
        private Wellavio.Shared.Control.SkiaSharp.SkiaSharpTouchEffect touchEffect;

        /// <summary>
        /// Touch goes on the native Control when there is one, otherwise on the Container, and only
        /// when the element carries the shared SkiaSharpTouchEffect.
        /// </summary>
        protected override void OnAttached()
        {
            uiView = Control ?? Container;
            touchEffect = Element.Effects.OfType<Wellavio.Shared.Control.SkiaSharp.SkiaSharpTouchEffect>().FirstOrDefault();
            if (touchEffect != null && uiView != null)
                uiView.Touch += View_Touch;
        }

        protected override void OnDetached()
        {
            if (touchEffect != null && uiView != null)
                uiView.Touch -= View_Touch;
        }

        /// <summary>
        /// Android sends a whole gesture to the view that took its Down, also where the finger moves
        /// outside it, which is what Capture asks for. One Move carries every finger that is down.
        /// </summary>
        private void View_Touch(object sender, View.TouchEventArgs e)
        {
            var motion = e.Event;
            switch (motion.ActionMasked)
            {
                case MotionEventActions.Down:
                case MotionEventActions.PointerDown:
                    Report(motion, motion.ActionIndex, TouchActionType.Pressed, true);
                    break;
                case MotionEventActions.Move:
                    for (int index = 0; index < motion.PointerCount; index++)
                        Report(motion, index, TouchActionType.Moved, true);
                    break;
                case MotionEventActions.Up:
                case MotionEventActions.PointerUp:
                    Report(motion, motion.ActionIndex, TouchActionType.Released, false);
                    break;
                case MotionEventActions.Cancel:
                    Report(motion, motion.ActionIndex, TouchActionType.Cancelled, false);
                    break;
            }
        }

        /// <summary>
        /// The finger's location goes from the view's pixels to Forms units: 300 px at density 3
        /// is 100.
        /// </summary>
        private void Report(MotionEvent motion, int index, TouchActionType type, bool isInContact)
        {
            float density = uiView.Context.Resources.DisplayMetrics.Density;
            var location = new Xamarin.Forms.Point(motion.GetX(index) / density, motion.GetY(index) / density);
            touchEffect.OnTouchAction(Element, new TouchActionEventArgs(motion.GetPointerId(index), type, location, isInContact));
        }
    }
}
