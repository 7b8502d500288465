// Stand-in for Plugin.Media (not served here): picking takes the newest image in the device's Pictures folder; there is no camera.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static IMedia Current { get; } = new DeviceMedia();
    }

    internal class DeviceMedia : IMedia
    {
        private static readonly string[] ImageExtensions = { ".jpg", ".jpeg", ".png", ".gif", ".bmp", ".webp" };

        public Task<bool> Initialize()
        {
            return Task.FromResult(true);
        }

        public bool IsCameraAvailable => false;

        public bool IsTakePhotoSupported => true;

        public bool IsPickPhotoSupported => true;

        /// <summary>
        /// No camera: answers as a cancelled capture does.
        /// </summary>
        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options, CancellationToken token = default)
        {
            return Task.FromResult<MediaFile>(null);
        }

        /// <summary>
        /// The newest image in {device folder}/Pictures, or null (as when cancelled) when there is none.
        /// </summary>
        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null, CancellationToken token = default)
        {
            var device = Environment.GetEnvironmentVariable("WELLAVIO_DEVICE_DIR");
            if (string.IsNullOrEmpty(device))
            {
                device = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".wellavio-device");
            }
            var pictures = Path.Combine(device, "Pictures");
            var newest = Directory.Exists(pictures)
                ? new DirectoryInfo(pictures).GetFiles()
                    .Where(f => ImageExtensions.Contains(f.Extension.ToLowerInvariant()))
                    .OrderByDescending(f => f.LastWriteTimeUtc)
                    .FirstOrDefault()
                : null;
            return Task.FromResult(newest == null ? null : new MediaFile(newest.FullName));
        }
    }
}
