/*
 * A member-less routing effect resolved by the EffectIds.SnapshotableEffect id.
 */
using Xamarin.Forms;

namespace Wellavio.Shared.Effect
{
    public class SnapshotableEffect : RoutingEffect
    {
        public SnapshotableEffect() : base(EffectIds.SnapshotableEffect)
        {
            
        }
    }
}
