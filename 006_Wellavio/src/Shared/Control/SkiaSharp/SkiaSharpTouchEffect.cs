using Wellavio.Shared.Effect;
using Xamarin.Forms;

namespace Wellavio.Shared.Control.SkiaSharp
{
    /// <summary>
    /// Reports every finger's touches on the element it is attached to. With Capture, a finger
    /// that went down on the element keeps reporting to it when it moves outside.
    /// </summary>
    public class SkiaSharpTouchEffect : RoutingEffect
    {
        public SkiaSharpTouchEffect() : base(EffectIds.SkiaSharpTouchEffect)
        {
        }

        public event TouchActionEventHandler TouchAction;

        public bool Capture { get; set; }

        /// <summary>
        /// Called by the platform effect for each touch.
        /// </summary>
        public void OnTouchAction(Element element, TouchActionEventArgs args)
        {
            TouchAction?.Invoke(element, args);
        }
    }
}
