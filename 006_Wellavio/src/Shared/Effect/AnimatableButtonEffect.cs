/*
 * A routing effect that resolves to the platform effect registered under the
 * EffectIds.AnimatableButtonEffect id.
 */
using Xamarin.Forms;

namespace Wellavio.Shared.Effect
{
    public class AnimatableButtonEffect : RoutingEffect
    {
        public AnimatableButtonEffect() : base(EffectIds.AnimatableButtonEffect)
        {
            
        }
    }
}
