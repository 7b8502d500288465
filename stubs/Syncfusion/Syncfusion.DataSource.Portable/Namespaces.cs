// Stand-in for the Syncfusion.Data namespaces (not served here): the app imports them, nothing in them is used.
namespace Syncfusion.Data
{
    public static class DataNamespace
    {
    }
}

namespace Syncfusion.Data.Extensions
{
    public static class DataExtensionsNamespace
    {
    }
}
