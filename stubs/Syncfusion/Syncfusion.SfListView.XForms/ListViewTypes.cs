// Stand-in for Syncfusion.ListView.XForms (not served here): the enums, event arguments and layouts of SfListView.
using System;
using System.Collections;
using Xamarin.Forms;

namespace Syncfusion.ListView.XForms
{
    public enum SelectionMode { None, Single, SingleDeselect, Multiple }

    public enum SelectionGesture { Tap, DoubleTap, Hold }

    public enum AutoFitMode { None, Height, DynamicHeight }

    public enum Orientation { Vertical, Horizontal }

    public enum ScrollToPosition { MakeVisible, Start, Center, End }

    public class ItemTappedEventArgs : EventArgs
    {
        internal ItemTappedEventArgs(object itemData) { ItemData = itemData; }
        public object ItemData { get; }
    }

    public class ItemHoldingEventArgs : EventArgs
    {
        internal ItemHoldingEventArgs(object itemData) { ItemData = itemData; }
        public object ItemData { get; }
    }

    public class ItemAppearingEventArgs : EventArgs
    {
        internal ItemAppearingEventArgs(object itemData) { ItemData = itemData; }
        public object ItemData { get; }
    }

    public class ItemDisappearingEventArgs : EventArgs
    {
        internal ItemDisappearingEventArgs(object itemData) { ItemData = itemData; }
        public object ItemData { get; }
    }

    public class ItemSelectionChangingEventArgs : EventArgs
    {
        internal ItemSelectionChangingEventArgs(IList addedItems, IList removedItems)
        {
            AddedItems = addedItems;
            RemovedItems = removedItems;
        }
        public IList AddedItems { get; }
        public IList RemovedItems { get; }
        public bool Cancel { get; set; }
    }

    public class ItemSelectionChangedEventArgs : EventArgs
    {
        internal ItemSelectionChangedEventArgs(IList addedItems, IList removedItems)
        {
            AddedItems = addedItems;
            RemovedItems = removedItems;
        }
        public IList AddedItems { get; }
        public IList RemovedItems { get; }
    }

    // Raised before an item is swiped open (SfListView.SwipeItem).
    public class SwipeStartedEventArgs : EventArgs
    {
        internal SwipeStartedEventArgs(int itemIndex) { ItemIndex = itemIndex; }
        public int ItemIndex { get; }
        public bool Cancel { get; set; }
    }

    public class ListViewLoadedEventArgs : EventArgs
    {
    }

    // Arranges the item views of a list; the list hands itself over when the layout is assigned.
    public abstract class LayoutBase
    {
        internal SfListView ListView { get; set; }

        public void ScrollToRowIndex(int rowIndex, ScrollToPosition position, bool disableAnimation)
        {
            ListView?.ScrollToRow(rowIndex, position, disableAnimation);
        }
    }

    // One item per row.
    internal class LinearLayout : LayoutBase
    {
    }

    // SpanCount items per row.
    public class GridLayout : LayoutBase
    {
        public int SpanCount { get; set; } = 1;
    }

    // A view built from ContentTemplate, shown by a list in place of its items.
    public class TemplateView : ContentView
    {
        public static readonly BindableProperty ContentTemplateProperty = BindableProperty.Create(nameof(ContentTemplate), typeof(DataTemplate), typeof(TemplateView), null,
            propertyChanged: (bindable, oldValue, newValue) => ((TemplateView)bindable).Content = ((DataTemplate)newValue)?.CreateContent() as View);

        public DataTemplate ContentTemplate
        {
            get { return (DataTemplate)GetValue(ContentTemplateProperty); }
            set { SetValue(ContentTemplateProperty, value); }
        }
    }
}
