/*
 * Shows a ShapeView that is always a circle and carries two integer values; setting either one
 * raises a property-changed notification only when the value actually changes.
 */
using XFShapeView;

namespace Wellavio.Shared.Control
{
    public class CustomCircleShapeView : ShapeView
    {
        int oriId;

        public int OriId
        {
            get { return oriId; }
            set
            {
                // Equal values return early, so setting 3 when it already holds 3 raises no
                // notification; Flag keeps the same rule.
                if (oriId == value)
                    return;

                oriId = value;
                OnPropertyChanged(nameof(OriId));
            }
        }

        int flag;

        public int Flag
        {
            get
            {
                return flag;
            }
            set
            {
                if (flag == value)
                    return;
                flag = value;
                OnPropertyChanged(nameof(Flag));
            }
        }

        public CustomCircleShapeView()
        {
            ShapeType = ShapeType.Circle;
        }
    }
}
