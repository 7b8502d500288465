// Stand-in for Rg.Plugins.Popup (not served here): where a move animation starts or ends.
namespace Rg.Plugins.Popup.Enums
{
    public enum MoveAnimationOptions
    {
        Center,
        Left,
        Right,
        Top,
        Bottom
    }
}
