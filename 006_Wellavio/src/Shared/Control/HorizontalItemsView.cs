/*
 * Shows a horizontally scrolling row with one view per item, built from ItemTemplate with the item
 * as binding context, and lets the user select items by tapping. Setting ItemsSource or
 * ItemTemplate calls SetItemTemplate, which adds items only when both are set; AddItem skips
 * objects already shown. Each shown item is an HItem stored under a counter key with its data,
 * view and selection flag, and selection appears as the view's background colour. Sources that
 * raise collection changes are followed item by item, and a tap toggles selection and raises
 * ItemSelected or ItemUnSelected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace Wellavio.Shared.Control
{
    /// <summary>
    /// Passed to selection handlers: the tapped item's bound data and the view created for it from
    /// the template.
    /// </summary>
    public class HItemsViewEventArgs : EventArgs
    {
        public object Data { get; set; }
        public View Template { get; set; }
    }

    /// <summary>
    /// Per-item record. Index is its key in _items, View is the templated view shown in the row,
    /// and IsSelected decides its background colour.
    /// </summary>
    class HItem
    {
        internal int Index { get; set; }
        public bool IsSelected { get; set; }
        public View View { get; set; }
        public object Data { get; set; }
    }

    public class HorizontalItemsView : ContentView
    {
        /// <summary>
        /// Raised after a tap has selected an item; ItemUnSelected follows a tap that cleared a
        /// selection.
        /// </summary>
        public event HItemsViewItemTEventHandler ItemSelected;

        public event HItemsViewItemTEventHandler ItemUnSelected;

        public static readonly BindableProperty ItemsSourceProperty =
        BindableProperty.Create("ItemsSource",
                                typeof(IEnumerable),
                                typeof(HorizontalItemsView),
                                null,
                                BindingMode.OneWay,
                                null,
                                ItemsSourcePropertyChanged);

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create("ItemTemplate",
                                    typeof(DataTemplate),
                                    typeof(HorizontalItemsView),
                                    null,
                                    BindingMode.TwoWay,
                                    null,
                                    ItemTemplatePropertyChanged);

        /// <summary>
        /// This counter is only ever incremented and ClearItems does not reset it, so each added
        /// item gets a key no earlier item used. Keys are not row positions.
        /// </summary>
        private int _itemIndex;
        /// <summary>
        /// Every lookup by data or by view scans Values linearly and compares with ==, so items are
        /// matched by object identity rather than equality.
        /// </summary>
        private Dictionary<int, HItem> _items = new Dictionary<int, HItem>();
        private ScrollView _scrollView;
        private StackLayout _stackLayout;
        private bool m_MultiSelection;
        private Color m_SelectionBackgroundColor;

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set
            {
                if (Equals(ItemsSource, value))
                {
                    return;
                }

                SetValue(ItemsSourceProperty, value);
                OnPropertyChanged();
            }
        }

        private static void ItemsSourcePropertyChanged(BindableObject obj, object oldValue, object newValue)
        {
            var hView = obj as HorizontalItemsView;
            // On replacement the old views are cleared and the handler is detached from the old
            // source, so its later changes no longer reach this view.
            if (oldValue != null)
            {
                hView.ClearItems();
                try
                {
                    ((INotifyCollectionChanged)oldValue).CollectionChanged -= hView.OnItemsChanged;
                }
                catch (Exception ex)
                {
                    MakeExceptionMessage(ex);
                }
            }

            if (newValue != null)
            {
                // A sequence that does not implement INotifyCollectionChanged makes this cast
                // throw. The exception is caught, so the source is still displayed below, but its
                // later changes are not picked up.
                try
                {
                    ((INotifyCollectionChanged)newValue).CollectionChanged += hView.OnItemsChanged;
                }
                catch (Exception ex)
                {
                    MakeExceptionMessage(ex);
                }
            }

            // Builds views from the new source only once ItemTemplate is also set; otherwise the
            // row stays empty until the template arrives.
            hView.SetItemTemplate();
        }

        private void ClearItems()
        {
            _stackLayout.Children.Clear();
            _items.Clear();
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set
            {
                if (Equals(ItemTemplate, value))
                {
                    return;
                }

                SetValue(ItemTemplateProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Existing views are not cleared. They keep the previous template, and only data not yet
        /// shown gets views from the new one.
        /// </summary>
        private static void ItemTemplatePropertyChanged(BindableObject obj, object oldValue, object newValue)
        {
            (obj as HorizontalItemsView).SetItemTemplate();
        }

        public bool MultiSelection
        {
            get { return m_MultiSelection; }
            set
            {
                if (m_MultiSelection == value)
                {
                    return;
                }

                m_MultiSelection = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Recomputed from the selection flags on each read, so each returned array is a snapshot.
        /// </summary>
        public object[] SelectedItems => _items.Values.Where(x => x.IsSelected).Select(x => x.Data).ToArray();
        public View[] SelectedViews => _items.Values.Where(x => x.IsSelected).Select(x => x.View).ToArray();

        public Color SelectionBackgroundColor
        {
            get { return m_SelectionBackgroundColor; }
            set
            {
                if (m_SelectionBackgroundColor == value)
                {
                    return;
                }

                m_SelectionBackgroundColor = value;
                OnPropertyChanged();
            }
        }

        public HorizontalItemsView()
        {
            InitView();
        }

        /// <summary>
        /// Returns false when the same object is already shown. Null data never counts as present,
        /// so each null gets a new view.
        /// </summary>
        public bool AddItem(object data)
        {
            var bResult = false;
            if (!IsExists(data))
            {
                DoAdd(data);
                bResult = true;
            }
            return bResult;
        }

        public bool ItemIsSelected(object item)
        {
            var mItem = _items.Values.FirstOrDefault(x => x.Data == item);
            return mItem != null && mItem.IsSelected;
        }

        public bool ItemIsSelected(View item)
        {
            var mview = GetItemFromView(item);
            return mview != null && mview.IsSelected;
        }

        public bool RemoveItem(object data)
        {
            var bResult = false;

            // Also returns false for null, since IsExists rejects it, so null items, once added,
            // cannot be removed here.
            if (!IsExists(data))
            {
                return bResult;
            }

            var item = _items.Values.First(x => x.Data == data);

            _stackLayout.Children.Remove(item.View);
            // Removing both the view from the row and the record from the dictionary keeps the two
            // in step.
            _items.Remove(item.Index);

            return true;
        }

        public void SelectItem(object item)
        {
            var oItem = _items.Values.FirstOrDefault(x => x.Data == item);
            if (oItem != null)
            {
                SelectItem(oItem.View);
            }
        }

        public void SelectItem(View view)
        {
            // In single-selection mode everything is cleared before the lookup, so passing a view
            // that is not in the row leaves nothing selected.
            if (!MultiSelection)
            {
                UnselectAll();
            }

            var mItem = GetItemFromView(view);
            if (mItem != null)
            {
                mItem.IsSelected = true;
                mItem.View.BackgroundColor = SelectionBackgroundColor;
            }
        }

        public void UnselectItem(object item)
        {
            var oItem = _items.Values.FirstOrDefault(x => x.Data == item);
            if (oItem != null)
            {
                UnselectItem(oItem.View);
            }
        }

        public void UnselectItem(View View)
        {
            var mItem = GetItemFromView(View);
            if (mItem != null)
            {
                mItem.IsSelected = false;
                // Unselecting paints the view transparent rather than restoring the background the
                // template gave it.
                mItem.View.BackgroundColor = Color.Transparent;
            }
        }

        private HItem GetItemFromView(View view)
        {
            return _items.Values.FirstOrDefault(x => x.View == view);
        }

        private bool IsExists(object data)
        {
            return data != null && _items.Values.Any(x => x.Data == data);
        }

        private void DoAdd(object data)
        {
            // Each item gets its own view instance from the template, with the item as binding
            // context, so the template's bindings resolve against that item.
            var view = (View)ItemTemplate.CreateContent();
            view.SetValue(BindingContextProperty, data);

            var gesture = new TapGestureRecognizer();
            // The recognizer's sender is the view it is attached to, and RaiseItemSelectedChanged
            // uses that view to find the item.
            gesture.Tapped += RaiseItemSelectedChanged;

            view.GestureRecognizers.Add(gesture);

            var itemView = new HItem { Index = _itemIndex++, Data = data, View = view };
            _items.Add(itemView.Index, itemView);

            // Appended at the end of the row, whatever position the item has in the source
            // collection.
            _stackLayout.Children.Add(view);
        }

        private void InitView()
        {
            _stackLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            _scrollView = new ScrollView
            {
                HorizontalOptions = LayoutOptions.Fill,
                Orientation = ScrollOrientation.Horizontal,
                Content = _stackLayout
            };
            Content = _scrollView;
        }

        private void UnselectAll()
        {
            // UnselectItem changes only the record and its view, not the dictionary, so calling it
            // while enumerating Values is allowed.
            foreach (var item in _items.Values)
            {
                if (item.IsSelected)
                {
                    UnselectItem(item.View);
                }
            }
        }

        private void SetItemTemplate()
        {
            if (ItemTemplate != null && ItemsSource != null)
            {
                foreach (var item in ItemsSource)
                {
                    AddItem(item);
                }
            }
        }

        /// <summary>
        /// Adds are handled before removals, so a Replace adds the new item before removing the old
        /// one. Reset carries neither list, so all views are cleared and rebuilt from ItemsSource.
        /// </summary>
        private void OnItemsChanged(object obj, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                ClearItems();
                SetItemTemplate();
                return;
            }
            if (e.NewItems != null)
            {
                // For actions other than Reset, only the listed items are processed, so the rest
                // of the row and its selection stay as they were.
                foreach (var item in e.NewItems)
                {
                    AddItem(item);
                }
            }

            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems)
                {
                    RemoveItem(item);
                }
            }
        }

        private void RaiseItemSelectedChanged(object obj, EventArgs e)
        {
            var mview = ((View)obj);
            var mhItem = GetItemFromView(mview);
            // Tapping toggles: a selected item is unselected, and any other is selected, which in
            // single mode also clears the previous choice. Each event fires after the state
            // change, so handlers already see the new state in SelectedItems.
            var myargs = new HItemsViewEventArgs { Template = mhItem.View, Data = mhItem.Data };
            if (ItemIsSelected(myargs.Template))
            {
                UnselectItem(myargs.Template);
                if (ItemUnSelected != null)
                {
                    ItemUnSelected(this, myargs);
                }
            }
            else
            {
                SelectItem(myargs.Template);
                if (ItemSelected != null)
                {
                    ItemSelected(this, myargs);
                }
            }
        }

        private static void MakeExceptionMessage(Exception ex)
        {
            var strs = new[]
            {string.Format("{0}{1}{2}{3}{4}{5}",
            "An EXCEPTION occured while converting ItemsSource.",
            Environment.NewLine,
            "Are you sure your collection is implementing the INotifyCollectionChanged interface ?",
            Environment.NewLine,
            "Message is:",
            ex.Message)};
        }
    }
}
