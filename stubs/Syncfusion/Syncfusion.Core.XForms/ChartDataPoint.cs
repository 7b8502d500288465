// Stand-in for Syncfusion.SfChart.XForms (not served here): the data point the app fills its chart data with.
namespace Syncfusion.SfChart.XForms
{
    public class ChartDataPoint
    {
        public ChartDataPoint(object xValue, double yValue)
        {
            XValue = xValue;
            YValue = yValue;
        }

        public object XValue { get; set; }
        public double YValue { get; set; }
    }
}

namespace Syncfusion.SfChart.XForms.Helpers
{
    public static class ChartHelpersNamespace
    {
    }
}
