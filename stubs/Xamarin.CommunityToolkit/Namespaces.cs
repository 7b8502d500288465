// Stand-in for Xamarin.CommunityToolkit (not served here): marks the namespaces the app only imports.
namespace Xamarin.CommunityToolkit.Effects
{
    public static class XctEffectsMarker
    {
    }
}

namespace Xamarin.CommunityToolkit.Extensions
{
    public static class XctExtensionsMarker
    {
    }
}

namespace Xamarin.CommunityToolkit.Helpers
{
    public static class XctHelpersMarker
    {
    }
}

namespace Xamarin.CommunityToolkit.Markup
{
    public static class XctMarkupMarker
    {
    }
}

namespace Xamarin.CommunityToolkit.ObjectModel
{
    public static class XctObjectModelMarker
    {
    }
}
