// Stand-in for Xamarin.Essentials (the served package only throws off a device): secure storage kept in {device folder}/secure_storage.json.
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class SecureStorage
    {
        private const string File = "secure_storage.json";

        /// <summary>
        /// Null when the key is not stored.
        /// </summary>
        public static Task<string> GetAsync(string key)
        {
            return Task.FromResult(DeviceStore.TryGet(File, key, out JsonNode value) ? value.GetValue<string>() : null);
        }

        public static Task SetAsync(string key, string value)
        {
            DeviceStore.Set(File, key, value);
            return Task.CompletedTask;
        }

        public static bool Remove(string key) => DeviceStore.Remove(File, key);
    }
}
