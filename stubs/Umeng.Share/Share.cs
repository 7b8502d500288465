// Stand-in for Umeng share (not served here): setup does nothing and every share reports "not available" to its listener.
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Com.Umeng.Socialize.Bean;
using Com.Umeng.Socialize.Media;
using Java.Interop;

namespace Com.Umeng.Socialize
{
    public interface IUMShareListener : IJavaObject, IJavaPeerable
    {
        void OnStart(SHARE_MEDIA platform);
        void OnResult(SHARE_MEDIA platform);
        void OnError(SHARE_MEDIA platform, Java.Lang.Throwable throwable);
        void OnCancel(SHARE_MEDIA platform);
    }

    [Register("com/umeng/socialize/PlatformConfig", DoNotGenerateAcw = true)]
    public class PlatformConfig : Java.Lang.Object
    {
        /// <summary>
        /// Both setters drop their keys, whereas Umeng's PlatformConfig keeps them for the share
        /// platforms.
        /// </summary>
        public static void SetWeixin(string appId, string appSecret) { }
        public static void SetQQZone(string appId, string appKey) { }
    }

    [Register("com/umeng/socialize/UMShareAPI", DoNotGenerateAcw = true)]
    public class UMShareAPI : Java.Lang.Object
    {
        static readonly UMShareAPI instance = new UMShareAPI();

        UMShareAPI() { }

        public static UMShareAPI Get(Context context) => instance;

        public void Release() { }
        /// <summary>
        /// Empty, so a result from a share activity reaches no listener, unlike Umeng, which hands
        /// it on.
        /// </summary>
        public void OnActivityResult(int requestCode, int resultCode, Intent data) { }
    }

    /// <summary>A share board: no share app is installed here, so Open reports an error for the first platform offered.</summary>
    [Register("com/umeng/socialize/ShareAction", DoNotGenerateAcw = true)]
    public class ShareAction : Java.Lang.Object
    {
        SHARE_MEDIA[] displayList = { SHARE_MEDIA.Weixin };
        IUMShareListener listener;

        public ShareAction(Activity activity) { }

        /// <summary>
        /// The media is not kept, and Open never shares it.
        /// </summary>
        public ShareAction WithMedia(UMWeb media) => this;

        public ShareAction SetDisplayList(params SHARE_MEDIA[] list)
        {
            if (list.Length > 0)
                displayList = list;
            return this;
        }

        public ShareAction SetCallback(IUMShareListener listener)
        {
            this.listener = listener;
            return this;
        }

        public void Open()
        {
            var l = listener;
            // Without a listener nothing happens at all, whereas Umeng's Open still shows its
            // share board.
            if (l == null)
                return;
            var platform = displayList[0];
            Action report = () => l.OnError(platform, new Java.Lang.Throwable("Sharing is not available on this device."));
            if (Looper.MainLooper != null)
                new Handler(Looper.MainLooper).Post(report);
            else
                report();
        }
    }
}

namespace Com.Umeng.Socialize.Bean
{
    [Register("com/umeng/socialize/bean/SHARE_MEDIA", DoNotGenerateAcw = true)]
    public sealed class SHARE_MEDIA : Java.Lang.Enum
    {
        public static readonly SHARE_MEDIA Qq = new SHARE_MEDIA("QQ");
        public static readonly SHARE_MEDIA Qzone = new SHARE_MEDIA("QZONE");
        public static readonly SHARE_MEDIA Weixin = new SHARE_MEDIA("WEIXIN");
        public static readonly SHARE_MEDIA WeixinCircle = new SHARE_MEDIA("WEIXIN_CIRCLE");

        SHARE_MEDIA(string name) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { Name = name; }

        public string Name { get; }

        public override string ToString() => Name;
    }
}

namespace Com.Umeng.Socialize.Media
{
    [Register("com/umeng/socialize/media/UMImage", DoNotGenerateAcw = true)]
    public class UMImage : Java.Lang.Object
    {
        public UMImage(Context context, string url) { }
    }

    [Register("com/umeng/socialize/media/UMWeb", DoNotGenerateAcw = true)]
    public class UMWeb : Java.Lang.Object
    {
        public UMWeb(string url) { }

        public string Title { get; set; }
        public string Description { get; set; }

        public void SetThumb(UMImage thumb) { }
    }
}

namespace Com.Umeng.Socialize.Weixin.View
{
    /// <summary>WeChat's answer to a login or share would arrive here; there is none, so the activity closes at once.</summary>
    [Register("com/umeng/socialize/weixin/view/WXCallbackActivity", DoNotGenerateAcw = true)]
    public class WXCallbackActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Finish();
        }
    }
}
