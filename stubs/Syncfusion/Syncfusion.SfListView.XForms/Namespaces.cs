// Stand-in for namespaces the app imports from Syncfusion's list view (not served here); nothing in them is used.
namespace Syncfusion.SfListView.XForms
{
    public static class SfListViewNamespace
    {
    }
}

namespace Syncfusion.ListView.XForms.Control
{
    public static class ListViewControlNamespace
    {
    }
}
