/*
 * Replaces the renderer for every Xamarin.Forms ProgressBar and stretches the native bar
 * vertically by a factor of three through ScaleY. ScaleY scales the drawn view around its pivot,
 * which defaults to the view's center, and leaves its measured height unchanged. For example, a
 * 4-pixel track is drawn 12 pixels tall while the layout still reserves 4.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Wellavio.Control.Wheelview;
using Wellavio.Shared.Control;
using Wellavio.Shared.Droid.Renderers;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Xamarin.Forms.ProgressBar), typeof(Wellavio.Shared.Droid.Renderers.CustomProgressBarRenderer))]
namespace Wellavio.Shared.Droid.Renderers
{
    /// <summary>
    /// 自定义进度条渲染器。
    /// </summary>
    public class CustomProgressBarRenderer : ProgressBarRenderer
    {
        /// <summary>
        /// 初始化自定义进度条渲染器。
        /// </summary>
        /// <param name="context">Android 上下文。</param>
        public CustomProgressBarRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.ProgressBar> e)
        {
            base.OnElementChanged(e);
            Control.ScaleY = 3.0f;
        }
    }
}
