/*
 * Turns Android touch events on the native view of a Xamarin.Forms element into calls on that
 * element's IAnimatableTouch methods, so the shared control can animate a press. OnAttached
 * subscribes View_Touch to the native control, or to the container when there is no control, and
 * does so only when the element carries the shared AnimatableButtonEffect. OnDetached picks the
 * view the same way and unsubscribes.
 */
using Android.Views;
using Wellavio.Shared.Effect;
using Wellavio.Shared.Interface;
using System;
using System.Linq;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ResolutionGroupName(EffectIds.EFFECT_RESOLUTION_GROUP_NAME)]
[assembly: Xamarin.Forms.ExportEffect(typeof(Wellavio.Shared.Droid.Effects.AnimatableButtonEffect), "AnimatableButtonEffect")]
namespace Wellavio.Shared.Droid.Effects
{
    /// <summary>
    /// 可动画按钮效果。
    /// </summary>
    public class AnimatableButtonEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            View uiView = Container;
            if (Control != null)
                uiView = Control;

            // FirstOrDefault yields null when the shared effect is absent, and the type test below
            // then fails, so no handler is attached.
            var item = Element.Effects.FirstOrDefault(e => e is Wellavio.Shared.Effect.AnimatableButtonEffect);
            if (item is Wellavio.Shared.Effect.AnimatableButtonEffect)
            {
                if (uiView != null)
                    uiView.Touch += View_Touch;
            }
        }

        public AnimatableButtonEffect() { }

        protected override void OnDetached()
        {
            View uiView = Container;
            if (Control != null)
                uiView = Control;

            if (uiView != null)
            {
                try
                {
                    uiView.Touch -= View_Touch;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
        }

        /// <summary>
        /// An element that does not implement IAnimatableTouch gets no callbacks, though the
        /// handler stays subscribed. Down begins the press and Up ends it with the element passed
        /// along. Move is ignored, so dragging inside the view keeps the press going. Every other
        /// masked action, such as Cancel, Outside or a second pointer going down, cancels the
        /// press.
        /// </summary>
        private void View_Touch(object sender, View.TouchEventArgs e)
        {
            if (!(Element is IAnimatableTouch animatableTouch))
                return;

            switch (e.Event.ActionMasked)
            {
                case MotionEventActions.Down:
                    animatableTouch.TouchesBegan();
                    break;
                case MotionEventActions.Up:
                    animatableTouch.TouchesEnded(Element);
                    break;
                case MotionEventActions.Move:
                    break;
                default:
                    animatableTouch.TouchesCancelled();
                    break;
            }
        }
    }
}
