// Stand-in for Xamarin.Essentials (the served package only throws off a device): the device folder and the JSON files kept in it.
using System;
using System.IO;
using System.Text.Json.Nodes;

namespace Xamarin.Essentials
{
    internal static class DeviceStore
    {
        private static readonly object Gate = new object();

        /// <summary>
        /// WELLAVIO_DEVICE_DIR, read on every call (tests change it); by default a folder in the user's home.
        /// </summary>
        internal static string DeviceFolder
        {
            get
            {
                var dir = Environment.GetEnvironmentVariable("WELLAVIO_DEVICE_DIR");
                return string.IsNullOrEmpty(dir)
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".wellavio-device")
                    : dir;
            }
        }

        internal static string Folder(string name)
        {
            var dir = Path.Combine(DeviceFolder, name);
            Directory.CreateDirectory(dir);
            return dir;
        }

        // Every call reads the file and every change writes it back, so other processes see it.

        internal static bool TryGet(string file, string key, out JsonNode value)
        {
            lock (Gate)
            {
                return Load(file).TryGetPropertyValue(key, out value) && value != null;
            }
        }

        internal static void Set(string file, string key, JsonNode value)
        {
            lock (Gate)
            {
                var values = Load(file);
                values[key] = value;
                Save(file, values);
            }
        }

        internal static bool Remove(string file, string key)
        {
            lock (Gate)
            {
                var values = Load(file);
                if (!values.Remove(key))
                {
                    return false;
                }
                Save(file, values);
                return true;
            }
        }

        private static JsonObject Load(string file)
        {
            var path = Path.Combine(DeviceFolder, file);
            return File.Exists(path) ? JsonNode.Parse(File.ReadAllText(path)).AsObject() : new JsonObject();
        }

        private static void Save(string file, JsonObject values)
        {
            var path = Path.Combine(DeviceFolder, file);
            Directory.CreateDirectory(DeviceFolder);
            // Written aside and moved over, so a reader never sees half a file.
            var temp = path + "." + Guid.NewGuid().ToString("N") + ".tmp";
            File.WriteAllText(temp, values.ToJsonString());
            File.Move(temp, path, true);
        }
    }
}
