// Stand-in for Syncfusion namespaces the app imports without using anything in them (not served here).
namespace Syncfusion.SfBusyIndicator.XForms
{
    public static class BusyIndicatorNamespace
    {
    }
}

namespace Syncfusion.XForms.ProgressBar
{
    public static class ProgressBarNamespace
    {
    }
}
