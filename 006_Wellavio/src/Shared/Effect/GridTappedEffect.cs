/*
 * A routing effect resolved by the EffectIds.GridTappedEffect id. OnTouchAction forwards an x
 * value to TouchAction subscribers and does nothing when there are none.
 */
using Wellavio.Shared.Model;
using Xamarin.Forms;

namespace Wellavio.Shared.Effect
{
    public delegate void TouchActionEventHandler(double x);
    public class GridTappedEffect : RoutingEffect
    {
        public event TouchActionEventHandler TouchAction;
        
        public GridTappedEffect() : base(EffectIds.GridTappedEffect)
        {
            
        }

        public void OnTouchAction(double x)
        {
            TouchAction?.Invoke(x);
        }
    }
}
