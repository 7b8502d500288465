using Wellavio.Shared.Control;

namespace Wellavio.Shared
{
    /// <summary>
    /// A picture of a picture-placing exercise and where it starts; FrameIndex is the slot it has
    /// been put into.
    /// </summary>
    public class ImageInfo
    {
        public string ImagePath { get; set; }

        public CustomImage ImageContent { get; set; }

        public int FrameIndex { get; set; }

        public double StartXPoint { get; set; }

        public double StartYPoint { get; set; }
    }
}
