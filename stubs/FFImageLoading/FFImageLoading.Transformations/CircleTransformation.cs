// Stand-in for FFImageLoading.Transformations (not served here): a circle crop kept on the image with its border.
using System.Collections.Generic;
using FFImageLoading.Work;

namespace FFImageLoading.Transformations
{
    public class CircleTransformation : ITransformation
    {
        public double BorderSize { get; set; }

        public string BorderHexColor { get; set; }

        public string Key => $"CircleTransformation,borderSize={BorderSize},borderHexColor={BorderHexColor}";

        /// <summary>A style setter gives one transformation as the value of CachedImage.Transformations.</summary>
        public static implicit operator List<ITransformation>(CircleTransformation transformation)
        {
            return new List<ITransformation> { transformation };
        }
    }
}
