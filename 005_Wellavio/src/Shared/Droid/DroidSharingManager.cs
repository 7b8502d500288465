/*
 * Configures the Umeng social SDK with its app key and push channel name, registers WeChat and QQ
 * credentials, and opens a share panel for a web link. Setup runs through NativeFunctionDroid;
 * Init does nothing.
 */
using Android.Content;
using Com.Umeng.Socialize;
using Com.Umeng.Socialize.Bean;
using Com.Umeng.Socialize.Media;
using Wellavio.Shared.Interface;
using System;
using Xamarin.Essentials;

[assembly: Xamarin.Forms.Dependency(typeof(Wellavio.Shared.Droid.DroidSharingManager))]
namespace Wellavio.Shared.Droid
{
    public class DroidSharingManager : IThirdPartySharing
    {
        public static void Setup(Context context)
        {
            // Umeng Setup
            Com.Umeng.Commonsdk.UMConfigure.Init(context, "YOUR_UMENG_APP_KEY", "wellavio_notify_channel_push_teacher",
                Com.Umeng.Commonsdk.UMConfigure.DeviceTypePhone, "");

            PlatformConfig.SetWeixin("YOUR_WECHAT_APP_ID", "YOUR_WECHAT_APP_SECRET");
            PlatformConfig.SetQQZone("YOUR_QQ_APP_ID", "YOUR_QQ_APP_KEY");
        }

        public void Init()
        {
        }

        public void OpenShare(string url, string message, IShareResultCallback callback)
        {
            UMWeb web = new UMWeb(url);
            // message must hold the title and the description separated by "||". For example,
            // "Lesson||Join now" gives the title "Lesson" and the description "Join now". Without
            // a separator, strs[1] throws.
            var strs = message.Split("||", StringSplitOptions.None);
            web.Title = strs[0];
            web.Description = strs[1];
            web.SetThumb(new UMImage(Platform.CurrentActivity,
                "https://cdn.example/common/teacher_icon_72.png"));
            // Offers four share targets. Results go through ShareNativeCallback, which holds
            // callback weakly.
            new ShareAction(Platform.CurrentActivity).WithMedia(web).SetDisplayList(SHARE_MEDIA.Weixin,
                SHARE_MEDIA.WeixinCircle,SHARE_MEDIA.Qq,SHARE_MEDIA.Qzone).SetCallback(new ShareNativeCallback(callback)).Open();
        }
    }
}
