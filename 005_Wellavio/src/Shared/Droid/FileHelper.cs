/*
 * Android implementation of IFileHelper, registered with the Xamarin.Forms DependencyService
 * through the assembly attribute below. Most path getters share one pattern: take a named
 * app-specific external files directory, fall back to the root external files directory when
 * Android returns null, create a fixed subfolder on demand, and return that subfolder joined with
 * the caller's file name. Decompress unpacks a zip beside the archive, sending each entry name
 * through GetEntryPath and clearing directory entries with Delete first. The remaining members
 * open and test files, request permissions, and publish images and videos to the shared gallery.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using Wellavio.Shared.Interface;
using Android.App;
using System.Threading.Tasks;
using ZXing.Net.Mobile.Android;
using System.Runtime.Versioning;
using Xamarin.Essentials;

[assembly: Xamarin.Forms.Dependency(typeof(Wellavio.Shared.Droid.FileHelper))]
namespace Wellavio.Shared.Droid
{
    public class FileHelper : IFileHelper
    {
        /// <summary>
        /// Extracts every entry of the zip at filename into the folder that contains the zip,
        /// keeping each entry's relative subpath. For example /x/a.zip with entry "img/1.png" is
        /// written to /x/img/1.png. Any exception, including an entry that would land outside the
        /// folder, makes the whole call return false, but entries written before the failure stay
        /// on disk.
        /// </summary>
        public bool Decompress(string filename)
        {
            try{
                using (FileStream inputStream = new FileStream(filename, FileMode.Open))
                {
                    // The archive's containing directory is the extraction root; a trailing
                    // separator is added so it is treated as a folder when entry names are joined
                    // to it.
                    string parent = new Java.IO.File(filename).Parent;
                    if (!parent.EndsWith(Java.IO.File.Separator))
                        parent += Java.IO.File.Separator;
                    using (ZipArchive za = new ZipArchive(inputStream, ZipArchiveMode.Read))
                    {
                        foreach (var entry in za.Entries)
                        {
                            // An empty Name means FullName ends in a separator, so the entry is a
                            // directory. Anything already at that path is deleted first, so its
                            // previous contents are discarded before the folder is recreated.
                            if (entry.Name == "")
                            {
                                var dir = GetEntryPath(parent, entry.FullName);
                                Delete(dir);
                                Directory.CreateDirectory(dir);
                            }
                            else
                            {
                                // File.Create truncates an existing file but does not create
                                // missing parent folders. Unless the archive lists a directory
                                // entry before the files inside it, this throws and Decompress
                                // returns false.
                                FileStream streamWriter = File.Create(GetEntryPath(parent, entry.FullName));
                                int size;
                                byte[] buffer = new byte[4096];
                                Stream reader = entry.Open();
                                // Copies in 4096-byte chunks until Read returns 0 at the end of
                                // the entry.
                                while ((size = reader.Read(buffer, 0, buffer.Length)) > 0)
                                {
                                    streamWriter.Write(buffer, 0, size);
                                }
                                streamWriter.Close();
                            }
                        }
                    }
                }
                return true;
            } catch( Exception e )
            {
				return false;
            }
        }

        /// <summary>
        /// Resolves entryName against parent to an absolute, normalized path and throws IOException
        /// when the result is not under parent. For example, parent "/data/x" with entry "../y"
        /// resolves to "/data/y", which fails the prefix check. The trailing separator added first
        /// keeps a sibling such as "/data/xy" from passing as a child of "/data/x".
        /// </summary>
        private static string GetEntryPath(string parent, string entryName)
        {
            var fullParent = System.IO.Path.GetFullPath(parent);
            if (!fullParent.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                fullParent += System.IO.Path.DirectorySeparatorChar;
            var fullPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(fullParent, entryName));
            if (!fullPath.StartsWith(fullParent, StringComparison.Ordinal))
                throw new IOException("Zip entry is outside the target folder: " + entryName);
            return fullPath;
        }

		/// <summary>
		/// Removes a file or a whole directory tree at path. A null or empty path, or a path that
		/// does not exist, counts as success. It returns false only when the delete throws.
		/// </summary>
		public bool Delete(string path)
		{
            if (string.IsNullOrEmpty(path))
                return true;
			try
			{
				if (File.Exists(path))
					File.Delete(path);
				if (Directory.Exists(path))
					Directory.Delete(path, true);
				return true;
			} catch (Exception e)
			{
                return false;
			}
		}

		public string GetDbFilePath(string filename)
		{
            // GetExternalFilesDir returns null when shared storage is not available, so the root
            // app directory from GetExternalFilesDir(null) is used instead.
            var dbPath = Android.App.Application.Context.GetExternalFilesDir("Databases");
            if (dbPath == null)
                dbPath = Android.App.Application.Context.GetExternalFilesDir(null);
            var path = dbPath.Path;
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}

			// The database folder gets no .nomedia marker, unlike most resource folders.
			return Path.Combine(path, filename);
		}

		/// <summary>
		/// Returns a path under resources/ebook. The .nomedia marker is written only on the call
		/// that creates the folder, so a folder that already exists keeps whatever marker state it
		/// had.
		/// </summary>
		public string GetEBookResourcePath(string filename)
		{
			var res = Android.App.Application.Context.GetExternalFilesDir("resources");
            if (res == null)
                res = Android.App.Application.Context.GetExternalFilesDir(null);
			var path = Path.Combine(res.Path, "ebook");
			if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
                CreateNoMediaFile(path);
            }

			return Path.Combine(path, filename);
		}

		public string GetKeBenBenResourcePath(string filename)
		{
			var res = Android.App.Application.Context.GetExternalFilesDir("resources");
            if (res == null)
                res = Android.App.Application.Context.GetExternalFilesDir(null);
			var path = Path.Combine(res.Path, "kebenben");
			if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
                CreateNoMediaFile(path);
            }

			return Path.Combine(path, filename);
		}

		/// <summary>
		/// Same pattern as the other resource folders, but with no .nomedia marker, so the media
		/// scanner may index images saved here.
		/// </summary>
		public string GetScreenShotPath(string filename)
		{
			var res = Android.App.Application.Context.GetExternalFilesDir("resources");
            if (res == null)
                res = Android.App.Application.Context.GetExternalFilesDir(null);
			var path = Path.Combine(res.Path, "screenshot");
			if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

			return Path.Combine(path, filename);
		}

		public string GetStateBookResourcePath(string filename)
		{
			var res = Android.App.Application.Context.GetExternalFilesDir("resources");
            if (res == null)
                res = Android.App.Application.Context.GetExternalFilesDir(null);
			var path = Path.Combine(res.Path, "state");
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
                CreateNoMediaFile(path);
            }

			return Path.Combine(path, filename);
		}

		public string GetPreviewResourcePath(string filename)
		{
			var res = Android.App.Application.Context.GetExternalFilesDir("resources");
            if (res == null)
                res = Android.App.Application.Context.GetExternalFilesDir(null);
			var path = Path.Combine(res.Path, "preview");
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
                CreateNoMediaFile(path);
            }

			return Path.Combine(path, filename);
		}

		public string GetWorkbookResourcePath(string filename)
		{
			var res = Android.App.Application.Context.GetExternalFilesDir("resources");
            if (res == null)
                res = Android.App.Application.Context.GetExternalFilesDir(null);
			var path = Path.Combine(res.Path, "workbook");
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
                CreateNoMediaFile(path);
            }

			return Path.Combine(path, filename);
		}

		public string GetOtherBookResourcePath(string filename)
		{
			var res = Android.App.Application.Context.GetExternalFilesDir("resources");
            if (res == null)
                res = Android.App.Application.Context.GetExternalFilesDir(null);
			var path = Path.Combine(res.Path, "otherbook");
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
                CreateNoMediaFile(path);
            }

			return Path.Combine(path, filename);
		}

		public string GetCdResourcePath(string filename)
		{
			var res = Android.App.Application.Context.GetExternalFilesDir("resources");
            if (res == null)
                res = Android.App.Application.Context.GetExternalFilesDir(null);
            var path = Path.Combine(res.Path, "cd");
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
                CreateNoMediaFile(path);
            }
			return Path.Combine(path, filename);
		}

		/// <summary>
		/// Uses the "cache" external directory plus a per-user subfolder named after the logged-in
		/// user's Id, so recordings of different users are kept apart. The result depends on
		/// LoginInfo.Current being set when this is called.
		/// </summary>
		public string GetOralEvaluationRecordPath(string filename)
		{
			var res = Android.App.Application.Context.GetExternalFilesDir("cache");
			if (res == null)
				res = Android.App.Application.Context.GetExternalFilesDir(null);
			var id = Wellavio.Shared.Model.LoginInfo.Current.Id;
			var path = Path.Combine(res.Path, "oe_record", id);
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}
			return Path.Combine(path, filename);
		}

		/// <summary>
		/// The returned stream is read-only and owned by the caller, who must dispose it. A missing
		/// file throws rather than returning null.
		/// </summary>
		public Stream LoadFile(string fileName)
        {
            return new FileStream(fileName, FileMode.Open, FileAccess.Read);
        }

        public bool IsFileExist(string filename)
        {
            return File.Exists(filename);
        }

        public string GetSystemVersion()
        {
            // Returns the API level as the string form of Build.VERSION.Sdk, not the release name.
            return Android.OS.Build.VERSION.Sdk;
        }

		public Task RequestZxingPermission()
		{
            // Delegates to the ZXing Android PermissionsHandler to request the permissions the
            // barcode scanner needs.
            return PermissionsHandler.RequestPermissionsAsync();
		}

		/// <summary>
		/// Same pattern under resources/reading, but with no .nomedia marker.
		/// </summary>
		public string GetReadingBookResourcePath(string filename)
		{
			var res = Android.App.Application.Context.GetExternalFilesDir("resources");
			if (res == null)
				res = Android.App.Application.Context.GetExternalFilesDir(null);
			var path = Path.Combine(res.Path, "reading");
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}

			return Path.Combine(path, filename);
		}

        public string GetTalkieAudioCahchePath() => string.Empty;

        /// <summary>
        /// Unlike the other path getters, this targets the public DCIM/screenshots folder at the
        /// root of primary external storage rather than an app-specific directory, so files saved
        /// here are visible to other apps.
        /// </summary>
        public string GetReadingScreenShotPath(string filename)
        {
            var root = Android.OS.Environment.ExternalStorageDirectory + "/DCIM/screenshots";

            var version = Android.OS.Build.VERSION.SdkInt;
			
            if (!Directory.Exists(root))
            {
                Directory.CreateDirectory(root);
            }

            return Path.Combine(root, filename);
        }

        /// <summary>
        /// Does not copy anything. It broadcasts a media-scanner intent with a file: URI so the
        /// gallery indexes a file that already exists at filepath.
        /// </summary>
        public void SaveImageToDCIM(string filepath)
        {
            Android.App.Application.Context.SendBroadcast(new global::Android.Content.Intent("android.intent.action.MEDIA_SCANNER_SCAN_FILE",
                    global::Android.Net.Uri.FromFile(new global::Java.IO.File(filepath))));
        }

        /// <summary>
        /// Publishes the video at filepath to the shared gallery. On Android 10 and later it
        /// inserts a MediaStore video row under DCIM and streams the bytes into it. On earlier
        /// versions it copies the file into an app-named DCIM subfolder and asks
        /// MediaScannerConnection to index the copy. IO errors are printed and swallowed, so the
        /// caller gets no success signal.
        /// </summary>
        public void SaveVideoToDCIM(string filepath, string title, string videoType = "video/mp4")
        {
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Q)
            {
                //安卓10
                long timeMillis = Java.Lang.JavaSystem.CurrentTimeMillis();
                Java.IO.File videoFile = new Java.IO.File(filepath);
                // An empty title falls back to the source file's own name.
                string videoName = string.IsNullOrEmpty(title) ? videoFile.Name : title;
                Android.Content.ContentValues values = new Android.Content.ContentValues(9);
                values.Put("title", videoName);
                values.Put("_display_name", videoName);
                values.Put("datetaken", timeMillis);
                // datetaken is stored in milliseconds and date_modified in seconds, so
                // 1700000000123 ms becomes 1700000000.
                values.Put("date_modified", timeMillis / 1000);
                values.Put("mime_type", videoType);
                values.Put("relative_path", Android.OS.Environment.DirectoryDcim);
                values.Put("_size", videoFile.Length());

                Android.Content.ContentResolver resolver = Platform.CurrentActivity.ContentResolver;
                // Insert returns null when the row cannot be created; in that case nothing is
                // copied.
                Android.Net.Uri uri = resolver.Insert(Android.Provider.MediaStore.Video.Media.ExternalContentUri, values);
                if (uri != null)
                {
                    try
                    {
                        Java.IO.FileInputStream streamIn = new Java.IO.FileInputStream(videoFile);
                        Stream streamOut = resolver.OpenOutputStream(uri);
                        byte[] buffer = new byte[1024];
                        int len;
                        // Java's Read returns -1 at the end of the stream, which ends the
                        // 1024-byte copy loop.
                        while ((len = streamIn.Read(buffer)) >= 0)
                        {
                            streamOut.Write(buffer, 0, len);
                        }
                        // 关闭流
                        streamIn.Close();
                        streamOut.Close();
                    }
                    catch (Java.IO.IOException e)
                    {
                        e.PrintStackTrace();
                    }
                }
            }
            else
            {//安卓10以下
                // Below Android 10 the file is written directly to the public DCIM folder, which
                // requires the storage permissions that RequestStoragePermission asks for.
                string parentPath = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDcim) + "/口袋家教";

                Java.IO.File videoFile = new Java.IO.File(filepath);
                // A missing source file ends the call silently, and no scan is requested.
                if (!videoFile.Exists())
                {
                    return;
                }
                Java.IO.File appDir = new Java.IO.File(parentPath);
                if (!appDir.Exists())
                {
                    try
                    {
                        appDir.Mkdirs();
                    }
                    catch (Java.Lang.Exception e)
                    {
                        e.PrintStackTrace();
                        return;
                    }
                }
                //保存视频到文件夹
                Java.IO.File videoPath = new Java.IO.File(parentPath + "/" + title);
                // The copy is skipped when the source is already the target. Otherwise
                // FileOutputStream would truncate the file before it could be read.
                if (!videoFile.AbsolutePath.Equals(videoPath.AbsolutePath))
                {
                    try
                    {
                        Java.IO.FileInputStream streamIn = new Java.IO.FileInputStream(videoFile);
                        Java.IO.FileOutputStream streamOut = new Java.IO.FileOutputStream(videoPath);
                        byte[] buffer = new byte[1024];
                        int len;
                        while ((len = streamIn.Read(buffer)) >= 0)
                        {
                            streamOut.Write(buffer, 0, len);
                        }
                        // 关闭流
                        streamIn.Close();
                        streamOut.Close();
                    }
                    catch (Java.IO.IOException e)
                    {
                        e.PrintStackTrace();
                    }
                }
                string[] paths = { videoPath.Path };
                // The scan is requested even when the copy above failed and was only logged.
                Android.Media.MediaScannerConnection.ScanFile(Platform.CurrentActivity, paths, null, null);
            }
        }

        public string GetPinduResourcePath(string filename)
        {
            var res = Android.App.Application.Context.GetExternalFilesDir("resources");
            if (res == null)
                res = Android.App.Application.Context.GetExternalFilesDir(null);
            var path = Path.Combine(res.Path, "pindu");
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
                CreateNoMediaFile(path);
            }

            return Path.Combine(path, filename);
        }
        /// <summary>
        /// Copies a bundled asset, looked up under dir when one is given, into the cache directory
        /// once and returns the cached path. For example ("a.json", "cfg") reads asset "cfg/a.json"
        /// and writes &lt;cache&gt;/a.json. Later calls return the existing copy without checking
        /// whether the asset has changed.
        /// </summary>
        public string GetAssetsFilePath(string fileName, string dir)
        {
            var targetPath = System.IO.Path.Combine(FileSystem.CacheDirectory, fileName);
            if (!System.IO.File.Exists(targetPath))
            {
                if (!string.IsNullOrEmpty(dir))
                {
                    // dir only affects the asset lookup. targetPath is already fixed from the bare
                    // file name, so assets with the same name in different dirs share one cached
                    // copy.
                    fileName = System.IO.Path.Combine(dir, fileName);
                }
                using (var asset = Android.App.Application.Context.Assets.Open(fileName))
                {
                    using (var destination = System.IO.File.Open(targetPath, FileMode.Create))
                    {
                        asset.CopyTo(destination);
                    }
                }
            }
            return targetPath;
        }

        /// <summary>
        /// Below Android 10, or when force is true, checks write and then read storage permission
        /// and requests each one only if it is not already granted. It returns false at the first
        /// refusal. On Android 10 or later without force, it returns true without prompting.
        /// </summary>
        public async Task<bool> RequestStoragePermission(bool force = false)
        {
            var version = Android.OS.Build.VERSION.SdkInt;
            if (version < Android.OS.BuildVersionCodes.Q | force)
            {
                //安卓10以下
                if (await Permissions.CheckStatusAsync<Permissions.StorageWrite>() != PermissionStatus.Granted)
                {
                    if (await Permissions.RequestAsync<Permissions.StorageWrite>() != PermissionStatus.Granted)
                        return false;
                }

                if (await Permissions.CheckStatusAsync<Permissions.StorageRead>() != PermissionStatus.Granted)
                {
                    if (await Permissions.RequestAsync<Permissions.StorageRead>() != PermissionStatus.Granted)
                        return false;
                }
            }
            return true;
        }

        private void SaveImageToGallery(string filePath)
        {
            var version = Android.OS.Build.VERSION.SdkInt;

            if (version < Android.OS.BuildVersionCodes.Q)
            {
                // Below Android 10 the file is only announced to the media scanner where it
                // already is.
                Application.Context.SendBroadcast(new global::Android.Content.Intent("android.intent.action.MEDIA_SCANNER_SCAN_FILE",
                    global::Android.Net.Uri.FromFile(new global::Java.IO.File(filePath))));
            }
            else {
                var imageFile = new Java.IO.File(filePath);

                Android.Content.ContentValues values = new Android.Content.ContentValues();
                values.Put(Android.Provider.MediaStore.IMediaColumns.DisplayName, imageFile.Name);
                values.Put(Android.Provider.MediaStore.IMediaColumns.MimeType, "image/png");
                values.Put(Android.Provider.MediaStore.IMediaColumns.Title, imageFile.Name);
                values.Put(Android.Provider.MediaStore.IMediaColumns.RelativePath, "screenshots/");
                var collectionUri = Android.Provider.MediaStore.Images.Media.ExternalContentUri;
                var resolver = Platform.CurrentActivity.ContentResolver;
                var imageUrl = resolver.Insert(collectionUri, values);

                Java.IO.BufferedInputStream bis = null;
                try
                {
                    bis = new Java.IO.BufferedInputStream(new global::Android.Runtime.InputStreamInvoker(new global::Java.IO.FileInputStream(imageFile)));
                    if (imageUrl != null)
                        resolver.OpenOutputStream(imageUrl);
                }
                catch (System.IO.IOException e)
                {

                }
                finally
                {
                    if (bis != null)
                        bis.Close();
                    // The source image is deleted in finally, on success and on failure alike.
                    imageFile.Delete();
                }
            }
        }

        /// <summary>
        /// Creates an empty .nomedia file, which tells the Android media scanner to skip the
        /// folder. Creation errors are ignored, so callers still get their path.
        /// </summary>
        private void CreateNoMediaFile(string path)
        {
            var file = new Java.IO.File(path + "/.nomedia");
            if (!file.Exists()){
                try{
                    file.CreateNewFile();
                } 
                catch(Java.Lang.Exception e){
                }
            }
        }

        /// <summary>
        /// Same pattern under resources/equipment, with no .nomedia marker.
        /// </summary>
        public string GetEquipmentFilePath(string filename)
        {
            var res = Android.App.Application.Context.GetExternalFilesDir("resources");
            if (res == null)
                res = Android.App.Application.Context.GetExternalFilesDir(null);
            var path = Path.Combine(res.Path, "equipment");
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return Path.Combine(path, filename);
        }
    }
}
