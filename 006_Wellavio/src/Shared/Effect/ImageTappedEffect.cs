/*
 * Has the same shape as GridTappedEffect, resolved by the EffectIds.ImageTappedEffect id and
 * reusing TouchActionEventHandler for its event.
 */
using Xamarin.Forms;

namespace Wellavio.Shared.Effect
{
    public class ImageTappedEffect : RoutingEffect
    {
        public event TouchActionEventHandler TouchAction;
        
        public ImageTappedEffect() : base(EffectIds.ImageTappedEffect)
        {
            
        }

        public void OnTouchAction(double x)
        {
            TouchAction?.Invoke(x);
        }
    }
}
