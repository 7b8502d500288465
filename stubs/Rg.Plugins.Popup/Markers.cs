// Stand-in for Rg.Plugins.Popup (not served here): namespaces the app imports without using a type from them.
namespace Rg.Plugins.Popup.Extensions
{
    public static class RgPopupExtensionsMarker
    {
    }
}

namespace Rg.Plugins.Popup.CommunityToolkit.Animations
{
    public static class RgPopupToolkitAnimationsMarker
    {
    }
}

namespace Rg.Plugins.Popup.CommunityToolkit.Services
{
    public static class RgPopupToolkitServicesMarker
    {
    }
}
