// Stand-in for Plugin.Media (not served here): options of a photo request.
namespace Plugin.Media.Abstractions
{
    /// <summary>
    /// Lacks Plugin.Media's Custom and MaxWidthHeight sizes, so only these four exist.
    /// </summary>
    public enum PhotoSize
    {
        Small,
        Medium,
        Large,
        Full
    }

    public enum MediaPickerModalPresentationStyle
    {
        FullScreen,
        OverCurrentContext
    }

    public class StoreCameraMediaOptions
    {
        public string Directory { get; set; }

        public string Name { get; set; }

        public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;

        public MediaPickerModalPresentationStyle ModalPresentationStyle { get; set; }
    }

    public class PickMediaOptions
    {
        public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;

        public MediaPickerModalPresentationStyle ModalPresentationStyle { get; set; }
    }
}
