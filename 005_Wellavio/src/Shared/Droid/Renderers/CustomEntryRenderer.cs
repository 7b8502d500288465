/*
 * Replaces the renderer for every Xamarin.Forms Entry. After the base renderer builds the native
 * edit text, elements of type CustomEntry get the app's entry drawable as their background. Every
 * entry then receives the no-extract-UI IME flag, so a landscape keyboard does not switch to the
 * full-screen editing view.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Wellavio.Shared.Control;
using Wellavio.Shared.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Entry), typeof(Wellavio.Shared.Droid.Renderers.CustomEntryRenderer))]
namespace Wellavio.Shared.Droid.Renderers
{
    /// <summary>
    /// 自定义输入框渲染器。
    /// </summary>
    public class CustomEntryRenderer : EntryRenderer
    {
        /// <summary>
        /// 初始化自定义输入框渲染器。
        /// </summary>
        /// <param name="context">Android 上下文。</param>
        public CustomEntryRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            if (Control != null)
            {
                if (Element is CustomEntry)
                {
                    int id = 0;
                    // The drawable is loaded through ContextCompat with the current activity, so
                    // it resolves against that activity's theme.
                    id = Resource.Drawable.entry;
                    Control.Background = AndroidX.Core.Content.ContextCompat.GetDrawable(
                          Xamarin.Essentials.Platform.CurrentActivity, id);
                }
                // This applies to every entry, CustomEntry or not, whenever a native control
                // exists. Assigning replaces, rather than adds to, any IME options the control
                // already had.
                Control.ImeOptions = ImeAction.ImeFlagNoExtractUi;
            }
        }
    }
}
