// Stand-in for android.widget and android.webkit (Mono.Android, not served here): plain views that keep their values; toasts go to the host.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
    [Register("android/widget/TextView", DoNotGenerateAcw = true)]
    public class TextView : View
    {
        float textSizePx = 42;

        public TextView(Context context) : base(context) { }
        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string Text { get; private set; } = "";
        public Typeface Typeface { get; set; }
        public ImeAction ImeOptions { get; set; }

        public void SetText(string text, BufferType type) => Text = text ?? "";

        public void SetTextSize(ComplexUnitType unit, float size)
        {
            var density = Context?.Resources.DisplayMetrics.Density ?? 3f;
            // Every unit other than Px is multiplied by the density. Android instead scales Sp by
            // the font-scaled density and Pt, In and Mm by the screen's dots per inch.
            textSizePx = unit == ComplexUnitType.Px ? size : size * density;
        }

        /// <summary>
        /// Plain text metrics: a CJK character is one text size wide, any other character 0.55 of it; a line is
        /// 1.2 text sizes high. The width is never more than an exact or at-most width, nor the height.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var lines = Text.Split('\n');
            double width = lines.Max(l => l.Sum(c => c >= 0x2E80 ? 1.0 : 0.55)) * textSizePx;
            double height = lines.Length * Math.Ceiling(textSizePx * 1.2);
            MeasuredWidth = Fit((int)Math.Ceiling(width), widthMeasureSpec);
            MeasuredHeight = Fit((int)height, heightMeasureSpec);
        }

        static int Fit(int size, int spec) =>
            MeasureSpec.GetMode(spec) == MeasureSpecMode.Unspecified ? size : Math.Min(size, MeasureSpec.GetSize(spec));

        public enum BufferType
        {
            Normal = 0,
            Spannable = 1,
            Editable = 2,
        }
    }

    [Register("android/widget/EditText", DoNotGenerateAcw = true)]
    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        protected EditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/widget/ImageView", DoNotGenerateAcw = true)]
    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/widget/ProgressBar", DoNotGenerateAcw = true)]
    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        protected ProgressBar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/widget/ListView", DoNotGenerateAcw = true)]
    public class ListView : ViewGroup
    {
        public ListView(Context context) : base(context) { }
        protected ListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Color CacheColorHint { get; set; }
        /// <summary>
        /// The selector resource is ignored.
        /// </summary>
        public void SetSelector(int resID) { }
    }

    [Register("android/widget/ScrollView", DoNotGenerateAcw = true)]
    public class ScrollView : ViewGroup
    {
        public ScrollView(Context context) : base(context) { }
        protected ScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/widget/SearchView", DoNotGenerateAcw = true)]
    public class SearchView : ViewGroup
    {
        public SearchView(Context context) : base(context) { }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    /// <summary>A short message on the device screen: Show raises Shown so the host can display it.</summary>
    [Register("android/widget/Toast", DoNotGenerateAcw = true)]
    public class Toast : Java.Lang.Object
    {
        /// <summary>Host: raised for every toast shown (the sender is the toast).</summary>
        public static event EventHandler Shown;

        Toast(string text, ToastLength duration)
        {
            Text = text;
            Duration = duration;
        }

        public string Text { get; }
        public ToastLength Duration { get; }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text, duration);

        public void Show() => Shown?.Invoke(this, EventArgs.Empty);
    }
}

namespace Android.Webkit
{
    [Register("android/webkit/WebSettings", DoNotGenerateAcw = true)]
    public class WebSettings : Java.Lang.Object
    {
        internal WebSettings() { }

        public bool JavaScriptEnabled { get; set; }
        public bool AllowFileAccess { get; set; }
        public bool SavePassword { get; set; }
        public bool SupportZoom { get; private set; }
        public void SetSupportZoom(bool support) => SupportZoom = support;
    }

    /// <summary>A web view that remembers what it was asked to load; it shows nothing.</summary>
    [Register("android/webkit/WebView", DoNotGenerateAcw = true)]
    public class WebView : ViewGroup
    {
        public WebView(Context context) : base(context) { }
        protected WebView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public WebSettings Settings { get; } = new WebSettings();
        public ScrollbarStyles ScrollBarStyle { get; set; }
        public string Url { get; private set; }

        public virtual void LoadUrl(string url)
        {
            // A javascript: URL is dropped here, while Android runs its script in the loaded page.
            if (!url.StartsWith("javascript:"))
                Url = url;
        }
    }

    /// <summary>The web views' cookie jar: cookies by the URL they were set for.</summary>
    [Register("android/webkit/CookieManager", DoNotGenerateAcw = true)]
    public class CookieManager : Java.Lang.Object
    {
        readonly Dictionary<string, List<string>> cookies = new Dictionary<string, List<string>>();
        bool accept = true;

        CookieManager() { }

        public static CookieManager Instance { get; } = new CookieManager();

        public bool AcceptCookie() => accept;
        public void SetAcceptCookie(bool accept) => this.accept = accept;
        /// <summary>
        /// This clears every cookie, while Android removes only cookies without an expiry.
        /// </summary>
        public void RemoveSessionCookie() => RemoveAllCookie();
        public void RemoveAllCookie() => cookies.Clear();
        public void Flush() { }

        /// <summary>
        /// Cookies are kept per exact URL string, and Expires, Path and Domain stay part of the
        /// text. Android matches by domain and path and applies those attributes.
        /// </summary>
        public void SetCookie(string url, string value)
        {
            if (!accept)
                return;
            if (!cookies.TryGetValue(url, out var list))
                cookies[url] = list = new List<string>();
            var name = value.Split('=')[0];
            list.RemoveAll(c => c.Split('=')[0] == name);
            list.Add(value);
        }
    }
}
