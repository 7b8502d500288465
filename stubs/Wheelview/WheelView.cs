// Stand-in for the wheel view widget (not served here): keeps its items and selected index and tells the listener of a new index.
using System.Collections;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Java.Interop;

namespace Com.Wellavio.Control.Wheelview
{
    [Register("com/wellavio/control/wheelview/WheelView", DoNotGenerateAcw = true)]
    public class WheelView : View
    {
        public interface IOnItemSelectedListener : IJavaObject, IJavaPeerable
        {
            void OnItemSelected(WheelView view, Java.Lang.Object data, int position);
        }

        IOnItemSelectedListener listener;
        int selectedItemPosition;

        public WheelView(Context context) : base(context) { }

        public IList Data { get; set; }
        public bool Curved { get; set; }
        public int ItemSpace { get; set; }
        public int VisibleItemCount { get; set; }
        public int ItemTextColor { get; set; }
        public int ItemTextSize { get; set; }
        public int SelectedItemTextColor { get; set; }
        public bool HasIndicator { get; private set; }

        /// <summary>A new index that names an item is reported to the listener with that item.</summary>
        public int SelectedItemPosition
        {
            get => selectedItemPosition;
            set
            {
                if (selectedItemPosition == value)
                    return;
                selectedItemPosition = value;
                if (listener != null && Data != null && value >= 0 && value < Data.Count)
                    listener.OnItemSelected(this, new Java.Lang.String(Data[value]?.ToString()), value);
            }
        }

        public void SetIndicator(bool hasIndicator) => HasIndicator = hasIndicator;

        public void SetOnItemSelectedListener(IOnItemSelectedListener listener) => this.listener = listener;
    }
}
