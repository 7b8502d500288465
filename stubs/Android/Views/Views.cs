// Stand-in for android.view (Mono.Android, not served here): plain views that keep their values; the device draws Forms elements itself.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public enum MeasureSpecMode
    {
        Unspecified = 0,
        Exactly = 0x40000000,
        AtMost = unchecked((int)0x80000000),
    }

    public enum ScrollbarStyles
    {
        InsideOverlay = 0,
        OutsideOverlay = 0x02000000,
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
        PointerDown = 5,
        PointerUp = 6,
    }

    [Flags]
    public enum MetaState
    {
        ShiftOn = 1,
        AltOn = 2,
    }

    /// <summary>A touch of one finger (pointer 0): the action and where it happened (view pixels).</summary>
    [Register("android/view/MotionEvent", DoNotGenerateAcw = true)]
    public sealed class MotionEvent : Java.Lang.Object
    {
        MotionEvent() { }

        public MotionEventActions Action { get; private set; }
        public MotionEventActions ActionMasked => (MotionEventActions)((int)Action & 0xff);
        public int ActionIndex => ((int)Action & 0xff00) >> 8;
        public int PointerCount => 1;
        public long DownTime { get; private set; }
        public long EventTime { get; private set; }
        public float RawX { get; private set; }
        public float RawY { get; private set; }

        /// <summary>
        /// metaState is ignored here, while Android keeps it on the event.
        /// </summary>
        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, MetaState metaState) =>
            new MotionEvent { DownTime = downTime, EventTime = eventTime, Action = action, RawX = x, RawY = y };

        public float GetX() => RawX;
        public float GetY() => RawY;
        /// <summary>
        /// The pointer index is ignored and there is always one pointer with ID 0, unlike Android,
        /// which tracks every finger separately.
        /// </summary>
        public float GetX(int pointerIndex) => RawX;
        public float GetY(int pointerIndex) => RawY;
        public int GetPointerId(int pointerIndex) => 0;
        /// <summary>
        /// Nothing is pooled, so there is nothing to return, unlike Android, which hands the event
        /// back for reuse.
        /// </summary>
        public void Recycle() { }
    }

    public enum KeyEventActions
    {
        Down = 0,
        Up = 1,
    }

    public enum Keycode
    {
        Headsethook = 79,
        MediaPlayPause = 85,
        MediaNext = 87,
        MediaPrevious = 88,
        MediaPlay = 126,
        MediaPause = 127,
    }

    [Register("android/view/KeyEvent", DoNotGenerateAcw = true)]
    public class KeyEvent : Java.Lang.Object, Android.OS.IParcelable
    {
        public KeyEvent(KeyEventActions action, Keycode code)
        {
            Action = action;
            KeyCode = code;
        }

        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
    }

    [Register("android/view/View", DoNotGenerateAcw = true)]
    public class View : Java.Lang.Object
    {
        public View(Context context) { Context = context; }
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; }
        public Drawable Background { get; set; }
        public int Width { get; protected set; }
        public int Height { get; protected set; }
        public float ScaleY { get; set; } = 1f;
        public ViewStates Visibility { get; set; }
        public StatusBarVisibility SystemUiVisibility { get; set; }
        public int MeasuredWidth { get; protected set; }
        public int MeasuredHeight { get; protected set; }
        internal Color BackgroundColor { get; private set; }

        /// <summary>Touches of the view: raised by DispatchTouchEvent (the device dispatches a tap's down and up).</summary>
        public event EventHandler<TouchEventArgs> Touch;

        /// <summary>Host: true when something listens for the view's touches.</summary>
        public bool HasTouchListeners => Touch != null;

        /// <summary>The touch listener (Touch) takes the event first; unless it leaves it unhandled, OnTouchEvent does not see it.</summary>
        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            var touch = Touch;
            if (touch != null)
            {
                var args = new TouchEventArgs(true, e);
                touch(this, args);
                if (args.Handled)
                    return true;
            }
            return OnTouchEvent(e);
        }

        public virtual bool OnTouchEvent(MotionEvent e) => false;

        /// <summary>Places the view: its size is right - left by bottom - top.</summary>
        public void Layout(int l, int t, int r, int b)
        {
            // Only the size is recorded. No position is kept and no OnLayout runs, unlike Android.
            Width = Math.Max(0, r - l);
            Height = Math.Max(0, b - t);
        }

        public virtual void SetBackgroundColor(Color color) => BackgroundColor = color;

        /// <summary>Draws the background colour (a transparent one leaves the canvas as it is).</summary>
        public virtual void Draw(Canvas canvas)
        {
            if (BackgroundColor.A != 0)
                canvas.DrawColor(BackgroundColor);
        }
        /// <summary>
        /// This always claims focus, while Android returns false when the view cannot take focus.
        /// </summary>
        public bool RequestFocus() => true;

        /// <summary>Measures to the size the spec allows (an exact or at-most size, else 0).</summary>
        public void Measure(int widthMeasureSpec, int heightMeasureSpec)
        {
            OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }

        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            MeasuredWidth = MeasureSpec.GetMode(widthMeasureSpec) == MeasureSpecMode.Unspecified ? 0 : MeasureSpec.GetSize(widthMeasureSpec);
            MeasuredHeight = MeasureSpec.GetMode(heightMeasureSpec) == MeasureSpecMode.Unspecified ? 0 : MeasureSpec.GetSize(heightMeasureSpec);
        }

        public static class MeasureSpec
        {
            const int ModeMask = unchecked((int)0xC0000000);

            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & ~ModeMask) | ((int)mode & ModeMask);
            public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & ModeMask);
            public static int GetSize(int measureSpec) => measureSpec & ~ModeMask;
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }
    }

    [Register("android/view/ViewGroup", DoNotGenerateAcw = true)]
    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int ChildCount => children.Count;
        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;
        /// <summary>
        /// A child that already has a parent is added again without error, whereas Android throws
        /// IllegalStateException.
        /// </summary>
        public virtual void AddView(View child) => children.Add(child);
        public virtual void RemoveView(View view) => children.Remove(view);
    }

    public enum StatusBarVisibility
    {
        Visible = 0,
    }

    [Flags]
    public enum SystemUiFlags
    {
        LightStatusBar = 0x2000,
    }

    [Flags]
    public enum WindowManagerFlags
    {
        TranslucentStatus = 0x04000000,
    }

    public enum LayoutInDisplayCutoutMode
    {
        Default = 0,
        ShortEdges = 1,
        Never = 2,
    }

    [Register("android/view/WindowManager$LayoutParams", DoNotGenerateAcw = true)]
    public class WindowManagerLayoutParams : Java.Lang.Object
    {
        public WindowManagerFlags Flags { get; set; }
        public LayoutInDisplayCutoutMode LayoutInDisplayCutoutMode { get; set; }
    }

    [Register("android/view/Window", DoNotGenerateAcw = true)]
    public class Window : Java.Lang.Object
    {
        View decorView;

        public View DecorView => decorView ??= new View((Context)null);
        public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();
        public void AddFlags(WindowManagerFlags flags) => Attributes.Flags |= flags;
    }

    public interface IMenu : IJavaObject, Java.Interop.IJavaPeerable
    {
    }

    public interface IMenuItem : IJavaObject, Java.Interop.IJavaPeerable
    {
        int ItemId { get; }
    }

    /// <summary>There are no menu resources here: inflating adds nothing.</summary>
    [Register("android/view/MenuInflater", DoNotGenerateAcw = true)]
    public class MenuInflater : Java.Lang.Object
    {
        internal static readonly MenuInflater Instance = new MenuInflater();
        public virtual void Inflate(int menuRes, IMenu menu) { }
    }
}

namespace Android.Views.InputMethods
{
    [Flags]
    public enum ImeAction
    {
        ImeNull = 0,
        ImeFlagNoExtractUi = 0x10000000,
    }
}
