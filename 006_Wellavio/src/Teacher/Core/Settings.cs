/*
 * Stores the teacher app's settings in Xamarin.Essentials Preferences, each under a string key,
 * and each getter returns a default when its key is missing. The last password goes through
 * SecureStorage instead. A copy left in plain Preferences is moved there on the first read and
 * removed from Preferences on every write.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;

namespace Wellavio.Teacher.Core
{
    public static class Settings
    {
        /// <summary>
        /// Values are stored under these exact strings, so changing one loses what was saved under
        /// the old key.
        /// </summary>
        private const string KEY_APP_VERSION = "app_version";
        private const string KEY_REMEMBER_PASSWORD = "remember_password";
        private const string KEY_AUTO_LOGIN = "auto_login";
        private const string KEY_LAST_USERNAME = "last_username";
        private const string KEY_LAST_PASSWORD = "last_password";
        private const string KEY_SOUND_SWITCH = "sound_switch";
        private const string KEY_PUSH_SWITCH = "push_switch";
        private const string KEY_WIFI_SWITCH = "wifi_switch";
        private const string KEY_LIBRARY_DEFAULT_TYPE = "library_default_type";
        private const string KEY_CLASSLIST_DEFAULT_TYPE = "chasslist_default_type";
        private const string KEY_RADIAL_MENU_POSITION = "radial_menu_position";
        private const string KEY_SHOWN_USER_AGREEMENT = "shown_user_agreement";
        private const string KEY_LOGIN_COURSE = "login_course";
        private const string KEY_VERSION_SUPER_COURSE = "version_super_course";
        private const string KEY_VERSION_TRIAL_COURSE = "version_trial_course";

        public static double AppVersion
        {
            get => Preferences.Get(KEY_APP_VERSION, default(double));
            set => Preferences.Set(KEY_APP_VERSION, value);
        }

        public static bool RememberPassword
        {
            get => Preferences.Get(KEY_REMEMBER_PASSWORD, default(bool));
            set => Preferences.Set(KEY_REMEMBER_PASSWORD, value);
        }

        public static bool AutoLogin
        {
            get => Preferences.Get(KEY_AUTO_LOGIN, default(bool));
            set => Preferences.Set(KEY_AUTO_LOGIN, value);
        }

        public static string LastUsername
        {
            get => Preferences.Get(KEY_LAST_USERNAME, string.Empty);
            set => Preferences.Set(KEY_LAST_USERNAME, value);
        }

        /// <summary>
        /// Reads secure storage first. If that is empty and Preferences still has a copy, the copy
        /// is moved into secure storage and then removed. An absent value reads as an empty string,
        /// never null.
        /// </summary>
        public static string LastPassword
        {
            get
            {
                // Blocks on the async SecureStorage call, so the getter does platform I/O on every
                // read.
                var value = SecureStorage.GetAsync(KEY_LAST_PASSWORD).GetAwaiter().GetResult();
                if (value == null && Preferences.ContainsKey(KEY_LAST_PASSWORD))
                {
                    value = Preferences.Get(KEY_LAST_PASSWORD, string.Empty);
                    // If the old copy is empty, StoreLastPassword removes the secure entry
                    // instead, and the getter returns an empty string.
                    StoreLastPassword(value);
                }

                return value ?? string.Empty;
            }
            set => StoreLastPassword(value);
        }

        /// <summary>
        /// A null or empty value deletes the secure entry, and any other value overwrites it. In
        /// both cases the Preferences copy is removed, so after a write the password is held only
        /// in secure storage.
        /// </summary>
        private static void StoreLastPassword(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                SecureStorage.Remove(KEY_LAST_PASSWORD);
            }
            else
            {
                SecureStorage.SetAsync(KEY_LAST_PASSWORD, value).GetAwaiter().GetResult();
            }

            Preferences.Remove(KEY_LAST_PASSWORD);
        }

        public static bool SoundSwitch
        {
            // Sound, push and Wi-Fi switches default to true when never set.
            get => Preferences.Get(KEY_SOUND_SWITCH, true);
            // The sound manager is updated before the value is saved, so effects switch on or off
            // right away, not only after a restart.
            set
            {
                DependencyService.Get<ISoundManager>().EffectsOn = value;
                Preferences.Set(KEY_SOUND_SWITCH, value);
            }
        }

        public static bool PushSwitch
        {
            get => Preferences.Get(KEY_PUSH_SWITCH, true);
            set => Preferences.Set(KEY_PUSH_SWITCH, value);
        }

        public static bool WifiSwitch
        {
            get => Preferences.Get(KEY_WIFI_SWITCH, true);
            set => Preferences.Set(KEY_WIFI_SWITCH, value);
        }

        public static int LibraryDefault
        {
            // Defaults to 6 when never set.
            get => Preferences.Get(KEY_LIBRARY_DEFAULT_TYPE, 6);
            set => Preferences.Set(KEY_LIBRARY_DEFAULT_TYPE, value);
        }

        public static int ClassListMode
        {
            // Defaults to 0 when never set.
            get => Preferences.Get(KEY_CLASSLIST_DEFAULT_TYPE, default(int));
            set => Preferences.Set(KEY_CLASSLIST_DEFAULT_TYPE, value);
        }

        public static string RadialMenuPosition
        {
            // Empty when no position was saved.
            get => Preferences.Get(KEY_RADIAL_MENU_POSITION, string.Empty);
            set => Preferences.Set(KEY_RADIAL_MENU_POSITION, value);
        }

        public static bool ShownUserAgreement
        {
            get => Preferences.Get(KEY_SHOWN_USER_AGREEMENT, false);
            set => Preferences.Set(KEY_SHOWN_USER_AGREEMENT, value);
        }

        public static int LoginCourse
        {
            // Defaults to 8. AppStart.LoadMainPage casts this value to CourseType.
            get => Preferences.Get(KEY_LOGIN_COURSE, 8);
            set => Preferences.Set(KEY_LOGIN_COURSE, value);
        }

        public static double VersionSuperCourse
        {
            get => Preferences.Get(KEY_VERSION_SUPER_COURSE, default(double));
            set => Preferences.Set(KEY_VERSION_SUPER_COURSE, value);
        }

        public static double VersionTrialCourse
        {
            get => Preferences.Get(KEY_VERSION_TRIAL_COURSE, default(double));
            set => Preferences.Set(KEY_VERSION_TRIAL_COURSE, value);
        }
    }
}
