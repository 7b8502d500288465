using Xamarin.Essentials;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// Teacher data kept on the device between runs.
    /// </summary>
    public static class LocalTeacherInfo
    {
        private const string KEY_SUPER_CLASS_LIST_INFO = "super_class_list_info";

        /// <summary>
        /// The last class overview, as JSON; empty when none is kept.
        /// </summary>
        public static string SuperClassListInfoCache
        {
            get => Preferences.Get(KEY_SUPER_CLASS_LIST_INFO, string.Empty);
            set => Preferences.Set(KEY_SUPER_CLASS_LIST_INFO, value);
        }
    }
}
