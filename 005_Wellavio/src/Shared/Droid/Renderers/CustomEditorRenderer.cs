/*
 * Replaces the renderer for every Xamarin.Forms Editor so that the native edit text has a
 * transparent background color in place of its default background drawable. This runs on each
 * element change after the base renderer has built the control, and the null-conditional call
 * skips it when no native control exists.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Wellavio.Shared.Control;
using Wellavio.Shared.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Editor), typeof(Wellavio.Shared.Droid.Renderers.CustomEditorRenderer))]
namespace Wellavio.Shared.Droid.Renderers
{
    /// <summary>
    /// 自定义编辑器渲染器。
    /// </summary>
    public class CustomEditorRenderer : EditorRenderer
    {
        /// <summary>
        /// 初始化自定义编辑器渲染器。
        /// </summary>
        /// <param name="context">Android 上下文。</param>
        public CustomEditorRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            base.OnElementChanged(e);
            Control?.SetBackgroundColor(Android.Graphics.Color.Transparent);
        }
    }
}
