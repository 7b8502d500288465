// Stand-in for MvvmCross (not served here): namespaces the code only imports.
namespace MvvmCross.Logging
{
    /// <summary>Marks the namespace; nothing is logged.</summary>
    public static class MvxLoggingNamespace
    {
    }
}

namespace MvvmCross.Navigation.EventArguments
{
    /// <summary>Marks the namespace; no navigation events are raised.</summary>
    public static class MvxNavigationEventArgumentsNamespace
    {
    }
}
