// Stand-in for Xamarin.Essentials (the served package only throws off a device): preferences kept in {device folder}/preferences.json.
using System.Text.Json.Nodes;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        private const string File = "preferences.json";

        public static bool ContainsKey(string key) => DeviceStore.TryGet(File, key, out _);

        public static void Remove(string key) => DeviceStore.Remove(File, key);

        public static string Get(string key, string defaultValue) => Get<string>(key, defaultValue);

        public static bool Get(string key, bool defaultValue) => Get<bool>(key, defaultValue);

        public static int Get(string key, int defaultValue) => Get<int>(key, defaultValue);

        public static double Get(string key, double defaultValue) => Get<double>(key, defaultValue);

        /// <summary>
        /// A null string removes the key.
        /// </summary>
        public static void Set(string key, string value)
        {
            if (value == null)
            {
                Remove(key);
                return;
            }
            DeviceStore.Set(File, key, value);
        }

        public static void Set(string key, bool value) => DeviceStore.Set(File, key, value);

        public static void Set(string key, int value) => DeviceStore.Set(File, key, value);

        public static void Set(string key, double value) => DeviceStore.Set(File, key, value);

        private static T Get<T>(string key, T defaultValue)
        {
            return DeviceStore.TryGet(File, key, out JsonNode value) ? value.GetValue<T>() : defaultValue;
        }
    }
}
