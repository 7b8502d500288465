using System.IO;
using System.Threading.Tasks;

namespace Wellavio.Shared.Interface
{
	/// <summary>
	/// Each Get...Path method maps a bare file name into that resource kind's own directory, so use
	/// the method that matches the ResourceType. Without a name, some of them give the directory.
	/// </summary>
	public interface IFileHelper
    {
        string GetDbFilePath(string filename);
     
        string GetEBookResourcePath(string filename = "");

        string GetWorkbookResourcePath(string filename = "");

        string GetStateBookResourcePath(string filename);

        string GetPreviewResourcePath(string filename = "");

        string GetCdResourcePath(string filename = "");

        string GetReadingBookResourcePath(string filename);

        string GetPinduResourcePath(string filename);

        string GetEquipmentFilePath(string filename);

        string GetKeBenBenResourcePath(string filename);

        string GetOtherBookResourcePath(string filename = "");

        /// <summary>
        /// Decompress and Delete report success as a bool instead of throwing.
        /// </summary>
        bool Decompress(string filename);

        bool Delete(string path);

        string GetOralEvaluationRecordPath(string filename);

        Stream LoadFile(string fileName);

        string GetScreenShotPath(string filename = "");

        /// <summary>
        /// This method takes no name and returns the cache directory itself.
        /// </summary>
        string GetTalkieAudioCahchePath();

        bool IsFileExist(string filename);

        string GetSystemVersion();

        Task RequestZxingPermission();

        string GetReadingScreenShotPath(string filename);

        void SaveImageToDCIM(string filepath);
        /// <summary>
        /// videoType defaults to "video/mp4". Pass the real MIME type for other formats.
        /// </summary>
        void SaveVideoToDCIM(string filepath, string title, string videoType = "video/mp4");

        string GetAssetsFilePath(string fileName, string dir);

        /// <summary>
        /// force asks again even when permission was refused earlier.
        /// </summary>
        Task<bool> RequestStoragePermission(bool force = false);
    }
}
