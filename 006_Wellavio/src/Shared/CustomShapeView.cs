/*
 * Extends ShapeView with two integer properties, ColumNum and OriId, that both start at 0 and
 * notify listeners through OnPropertyChanged when they change.
 */
using XFShapeView;
using Xamarin.Forms;
namespace Wellavio.Shared
{
    public class CustomShapeView : ShapeView
    {
        public int ColumNum
        {
            get { return _colName; }
            set
            {
                // Returning early on an equal value means assigning the current number raises no
                // property change notification.
                if (_colName == value)
                    return;
                _colName = value;
                OnPropertyChanged("ColumNum");
            }
        }
        public int OriId
        {
            get { return _oriId; }
            set
            {
                if (_oriId == value)
                    return;
                _oriId = value;
                OnPropertyChanged("OriId");
            }
        }
        int _colName = 0;
        int _oriId = 0;

    }
}
