// Stand-in for Rg.Plugins.Popup (not served here): a popup animation (kept, not played).
namespace Rg.Plugins.Popup.Interfaces.Animations
{
    public interface IPopupAnimation
    {
    }
}
