/*
 * Replaces the default renderer for every Xamarin.Forms ViewCell. Each time a cell's native view
 * is fetched and the parent is an Android ListView, the list gets a transparent selector and cache
 * color hint, so rows show no visible press highlight or scrolling fill. The cell itself is
 * returned unchanged.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.ViewCell), typeof(Wellavio.Shared.Droid.Renderers.ColorCellRenderer))]
namespace Wellavio.Shared.Droid.Renderers
{
    /// <summary>
    /// 颜色格子渲染器。
    /// </summary>
    public class ColorCellRenderer : ViewCellRenderer
    {
        protected override View GetCellCore(Xamarin.Forms.Cell item, View convertView, ViewGroup parent, Context context)
        {
            var cell = base.GetCellCore(item, convertView, parent, context);
            if (parent is ListView listView)
            {
                listView.SetSelector(Android.Resource.Color.Transparent);
                listView.CacheColorHint = Android.Graphics.Color.Transparent;
            }

            return cell;
        }
    }
}
