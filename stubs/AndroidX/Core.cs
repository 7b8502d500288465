// Stand-in for AndroidX Core (not served here): notification switch and drawables of a context.
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;

namespace AndroidX.Core.App
{
    [Register("androidx/core/app/NotificationManagerCompat", DoNotGenerateAcw = true)]
    public sealed class NotificationManagerCompat : Java.Lang.Object
    {
        NotificationManagerCompat() { }

        public static NotificationManagerCompat From(Context context) => new NotificationManagerCompat();

        /// <summary>Host: the device's notification switch for the app; on unless the host turns it off.</summary>
        public static bool Enabled { get; set; } = true;

        public bool AreNotificationsEnabled() => Enabled;
    }
}

namespace AndroidX.Core.Content
{
    [Register("androidx/core/content/ContextCompat", DoNotGenerateAcw = true)]
    public class ContextCompat : Java.Lang.Object
    {
        /// <summary>A drawable standing for the resource id (nothing is drawn here).</summary>
        public static Drawable GetDrawable(Context context, int id) => new ResourceDrawable(id);

        sealed class ResourceDrawable : Drawable
        {
            public ResourceDrawable(int id) { Id = id; }

            public int Id { get; }
        }
    }
}
