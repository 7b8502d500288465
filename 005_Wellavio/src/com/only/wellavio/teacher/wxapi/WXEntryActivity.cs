/*
 * Exposes the library's WeChat callback activity under the app's exported wxapi component name.
 */
using Android.App;
using Com.Umeng.Socialize.Weixin.View;

namespace com.only.wellavio.teacher.wxapi
{
    [Activity(Exported = true, Name = "com.only.wellavio.teacher.wxapi.WXEntryActivity")]
    public class WXEntryActivity : WXCallbackActivity
    {
    }
}
