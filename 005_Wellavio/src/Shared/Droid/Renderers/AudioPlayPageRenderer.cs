/*
 * Ties the audio focus manager's remote-control and headset-plug receivers to the lifetime of the
 * page's native view. Both are registered when the view is attached to a window and released when
 * it is detached, each time after the base call.
 */
using Android.Content;
using Xamarin.Forms.Platform.Android;

namespace Wellavio.Shared.Droid.Renderers
{
    /// <summary>
    /// 音频播放器页面渲染器。
    /// </summary>
    public class AudioPlayPageRenderer : PageRenderer
    {
        /// <summary>
        /// 初始化音频播放器页面渲染器。
        /// </summary>
        /// <param name="context">Android 上下文。</param>
        public AudioPlayPageRenderer(Context context) : base(context)
        {
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            AudioFocusManager.Current.RegisterRemoteControl();
            AudioFocusManager.Current.RegisterHeadsetPluginReceiver();
        }

        protected override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();

            AudioFocusManager.Current.ReleaseRemoteControl();
            AudioFocusManager.Current.ReleaseHeadsetPluginReceiver();
        }
    }
}
