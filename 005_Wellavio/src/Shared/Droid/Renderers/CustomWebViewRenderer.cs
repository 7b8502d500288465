/*
 * Renders CustomWebView elements with an Android WebView that starts out holding a copy of the
 * REST session cookies. Each new native WebView clears the process-wide cookie store, then copies
 * every cookie that RestService holds for its server URL. The renderer also follows the element's
 * Unloading event and navigates the view to about:blank when it fires.
 */
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Webkit;
using Wellavio.Shared.Control;
using Wellavio.Shared.Droid.Renderers;
using System;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(CustomWebView), typeof(Wellavio.Shared.Droid.Renderers.CustomWebViewRenderer))]
namespace Wellavio.Shared.Droid.Renderers
{
    /// <summary>
    /// 自定义网页视图渲染器。
    /// </summary>
    public class CustomWebViewRenderer : WebViewRenderer
    {
        /// <summary>
        /// 初始化自定义网页视图渲染器。
        /// </summary>
        /// <param name="context">Android 上下文。</param>
        public CustomWebViewRenderer(Context context) : base(GetFixedContext(context))
        {
        }

        /// <summary>
        /// On API levels 21 and 22 the renderer is built on a context created from an empty
        /// Configuration; every other level gets the given context unchanged.
        /// </summary>
        public static Context GetFixedContext(Context context)
        {
            // Android 5.0 and 5.1
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop && Build.VERSION.SdkInt < BuildVersionCodes.M)
            {
                return context.CreateConfigurationContext(new Configuration());
            }

            return context;
        }

        protected override global::Android.Webkit.WebView CreateNativeControl()
        {
            var webView = base.CreateNativeControl();
            webView.Settings.SavePassword = false;
            // CookieManager.Instance is shared by all WebViews in the process, so removing every
            // cookie here also affects any other open WebView.
            var instanceCookieManager = CookieManager.Instance;
            instanceCookieManager.SetAcceptCookie(true);
            instanceCookieManager.AcceptCookie();
            instanceCookieManager.RemoveSessionCookie();
            instanceCookieManager.RemoveAllCookie();

            // Each cookie is written as "name=value", using its own Domain string as the URL
            // argument. Flush persists the store before the view is handed back.
            var cookies = RestService.GetCookie().GetCookies(new System.Uri(RestService.ServerUrl));

            for (int i = 0; i < cookies.Count; i++)
            {
                var value = cookies[i].Value;
                var domain = cookies[i].Domain;
                var key = cookies[i].Name;
                instanceCookieManager.SetCookie(domain, key + "=" + value);
            }

            instanceCookieManager.Flush();
            return webView;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);

            // The renderer unsubscribes from the old element before subscribing to the new one, so
            // a reused renderer stops reacting to an element it no longer shows. The casts expect
            // CustomWebView, the only type this renderer is exported for.
            if (e.OldElement != null)
            {
                (e.OldElement as CustomWebView).Unloading -= NewElement_Unloading;
            }

            if (e.NewElement != null)
            {
                (e.NewElement as CustomWebView).Unloading += NewElement_Unloading;
            }
        }

        private void NewElement_Unloading()
        {
            // Loading about:blank replaces the current page and its content. The call is skipped
            // when no native control exists.
            Control?.LoadUrl("about:blank");
        }
    }
}
