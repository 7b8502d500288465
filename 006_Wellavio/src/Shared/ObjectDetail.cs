/*
 * Holds plain settable properties grouping two integers, a Xamarin.Forms Grid and two
 * CustomShapeView instances, with no logic.
 */
using Xamarin.Forms;

namespace Wellavio.Shared
{
    public class ObjectDetail
    {
        public int OriId { get; set; }

        public int ColumNum { get; set; }

        public Grid ItemGrid { get; set; }
        public CustomShapeView LeftPoint { get; set; }
        public CustomShapeView RightPoint { get; set; }
    }
}
