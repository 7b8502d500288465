// Stand-in for Syncfusion.ListView.XForms.SfListView (not served here): one tappable Forms view per item, built from the templates.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Syncfusion.DataSource.Extensions;
using Xamarin.Forms;
using ListDataSource = Syncfusion.DataSource.DataSource;

namespace Syncfusion.ListView.XForms
{
    /// <summary>
    /// Syncfusion's SfListView virtualizes and recycles item views as the list scrolls. This stub
    /// instead builds a view for every item on each rebuild and keeps all of them in the stack
    /// panel.
    /// </summary>
    public class SfListView : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(SfListView), null,
            propertyChanged: (b, o, n) => { if (((SfListView)b).DataSource != null) ((SfListView)b).DataSource.Source = (IEnumerable)n; });
        public static readonly BindableProperty ItemTemplateProperty = TemplateProperty(nameof(ItemTemplate));
        public static readonly BindableProperty SelectedItemTemplateProperty = TemplateProperty(nameof(SelectedItemTemplate));
        public static readonly BindableProperty HeaderTemplateProperty = TemplateProperty(nameof(HeaderTemplate));
        public static readonly BindableProperty FooterTemplateProperty = TemplateProperty(nameof(FooterTemplate));
        public static readonly BindableProperty GroupHeaderTemplateProperty = TemplateProperty(nameof(GroupHeaderTemplate));
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SfListView), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfListView)b).OnSelectedItemChanged(n));
        public static readonly BindableProperty CurrentItemProperty = BindableProperty.Create(nameof(CurrentItem), typeof(object), typeof(SfListView), null, BindingMode.TwoWay);
        public static readonly BindableProperty SelectionModeProperty = BindableProperty.Create(nameof(SelectionMode), typeof(SelectionMode), typeof(SfListView), SelectionMode.Single);
        public static readonly BindableProperty SelectionBackgroundColorProperty = LookProperty(nameof(SelectionBackgroundColor), typeof(Color), Color.FromHex("#E4E4E4"));
        public static readonly BindableProperty SelectionChangedCommandProperty = BindableProperty.Create(nameof(SelectionChangedCommand), typeof(ICommand), typeof(SfListView), null);
        public static readonly BindableProperty ItemSizeProperty = LookProperty(nameof(ItemSize), typeof(double), 40d);
        public static readonly BindableProperty ItemSpacingProperty = LookProperty(nameof(ItemSpacing), typeof(Thickness), default(Thickness));
        public static readonly BindableProperty AutoFitModeProperty = LookProperty(nameof(AutoFitMode), typeof(AutoFitMode), AutoFitMode.None);
        public static readonly BindableProperty OrientationProperty = BindableProperty.Create(nameof(Orientation), typeof(Orientation), typeof(SfListView), Orientation.Vertical,
            propertyChanged: (b, o, n) => ((SfListView)b).OnOrientationChanged());
        public static readonly BindableProperty LayoutManagerProperty = BindableProperty.Create(nameof(LayoutManager), typeof(LayoutBase), typeof(SfListView), null,
            propertyChanged: (b, o, n) => ((SfListView)b).OnLayoutManagerChanged((LayoutBase)o, (LayoutBase)n));
        public static readonly BindableProperty DataSourceProperty = BindableProperty.Create(nameof(DataSource), typeof(ListDataSource), typeof(SfListView), null,
            propertyChanged: (b, o, n) => ((SfListView)b).OnDataSourceChanged((ListDataSource)o, (ListDataSource)n));
        public static readonly BindableProperty AllowGroupExpandCollapseProperty = BindableProperty.Create(nameof(AllowGroupExpandCollapse), typeof(bool), typeof(SfListView), false);
        /// <summary>
        /// Nothing in this stub reads IsStickyGroupHeader, IsRefreshing or RefreshCommand; they are
        /// only stored. Syncfusion pins the current group header while scrolling and runs
        /// RefreshCommand on a pull to refresh.
        /// </summary>
        public static readonly BindableProperty IsStickyGroupHeaderProperty = BindableProperty.Create(nameof(IsStickyGroupHeader), typeof(bool), typeof(SfListView), false);
        public static readonly BindableProperty IsRefreshingProperty = BindableProperty.Create(nameof(IsRefreshing), typeof(bool), typeof(SfListView), false, BindingMode.TwoWay);
        public static readonly BindableProperty RefreshCommandProperty = BindableProperty.Create(nameof(RefreshCommand), typeof(ICommand), typeof(SfListView), null);

        static BindableProperty TemplateProperty(string name)
        {
            return BindableProperty.Create(name, typeof(DataTemplate), typeof(SfListView), null, propertyChanged: (b, o, n) => ((SfListView)b).OnTemplateChanged(name));
        }

        static BindableProperty LookProperty(string name, Type type, object defaultValue)
        {
            return BindableProperty.Create(name, type, typeof(SfListView), defaultValue, propertyChanged: (b, o, n) => ((SfListView)b).UpdateItemLooks());
        }

        readonly ScrollView _scroll = new ScrollView();
        readonly StackLayout _panel = new StackLayout { Spacing = 0 };
        // Item views by item, so a rebuild keeps the views of the items that stay.
        Dictionary<object, ListViewItem> _itemViews = new Dictionary<object, ListViewItem>(ReferenceEqualityComparer.Instance);
        List<ListViewItem> _shownItems = new List<ListViewItem>();
        Dictionary<GroupResult, ListViewItem> _groupViews = new Dictionary<GroupResult, ListViewItem>();
        View _header, _footer, _view, _swipeView;
        bool _syncingSelection, _loadedPosted;

        public SfListView()
        {
            _scroll.Content = _panel;
            Content = _scroll;
            SelectedItems.CollectionChanged += (s, e) => { if (!_syncingSelection) UpdateItemLooks(); };
            LayoutManager = new LinearLayout();
            DataSource = new ListDataSource();
        }

        public event EventHandler<ItemTappedEventArgs> ItemTapped;
        public event EventHandler<ItemSelectionChangingEventArgs> SelectionChanging;
        public event EventHandler<ItemSelectionChangedEventArgs> SelectionChanged;
        public event EventHandler<ItemAppearingEventArgs> ItemAppearing;
        public event EventHandler<ItemDisappearingEventArgs> ItemDisappearing;
        public event EventHandler<ItemHoldingEventArgs> ItemHolding;
        public event EventHandler<SwipeStartedEventArgs> SwipeStarted;
        public event EventHandler<ListViewLoadedEventArgs> Loaded;

        public IEnumerable ItemsSource { get { return (IEnumerable)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        public DataTemplate ItemTemplate { get { return (DataTemplate)GetValue(ItemTemplateProperty); } set { SetValue(ItemTemplateProperty, value); } }
        public DataTemplate SelectedItemTemplate { get { return (DataTemplate)GetValue(SelectedItemTemplateProperty); } set { SetValue(SelectedItemTemplateProperty, value); } }
        public DataTemplate HeaderTemplate { get { return (DataTemplate)GetValue(HeaderTemplateProperty); } set { SetValue(HeaderTemplateProperty, value); } }
        public DataTemplate FooterTemplate { get { return (DataTemplate)GetValue(FooterTemplateProperty); } set { SetValue(FooterTemplateProperty, value); } }
        public DataTemplate GroupHeaderTemplate { get { return (DataTemplate)GetValue(GroupHeaderTemplateProperty); } set { SetValue(GroupHeaderTemplateProperty, value); } }
        public object SelectedItem { get { return GetValue(SelectedItemProperty); } set { SetValue(SelectedItemProperty, value); } }
        public object CurrentItem { get { return GetValue(CurrentItemProperty); } set { SetValue(CurrentItemProperty, value); } }
        public ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();
        public SelectionMode SelectionMode { get { return (SelectionMode)GetValue(SelectionModeProperty); } set { SetValue(SelectionModeProperty, value); } }
        public SelectionGesture SelectionGesture { get; set; }
        public Color SelectionBackgroundColor { get { return (Color)GetValue(SelectionBackgroundColorProperty); } set { SetValue(SelectionBackgroundColorProperty, value); } }
        public ICommand SelectionChangedCommand { get { return (ICommand)GetValue(SelectionChangedCommandProperty); } set { SetValue(SelectionChangedCommandProperty, value); } }
        public double ItemSize { get { return (double)GetValue(ItemSizeProperty); } set { SetValue(ItemSizeProperty, value); } }
        public Thickness ItemSpacing { get { return (Thickness)GetValue(ItemSpacingProperty); } set { SetValue(ItemSpacingProperty, value); } }
        public AutoFitMode AutoFitMode { get { return (AutoFitMode)GetValue(AutoFitModeProperty); } set { SetValue(AutoFitModeProperty, value); } }
        public Orientation Orientation { get { return (Orientation)GetValue(OrientationProperty); } set { SetValue(OrientationProperty, value); } }
        public LayoutBase LayoutManager { get { return (LayoutBase)GetValue(LayoutManagerProperty); } set { SetValue(LayoutManagerProperty, value); } }
        public ListDataSource DataSource { get { return (ListDataSource)GetValue(DataSourceProperty); } set { SetValue(DataSourceProperty, value); } }
        public bool AllowGroupExpandCollapse { get { return (bool)GetValue(AllowGroupExpandCollapseProperty); } set { SetValue(AllowGroupExpandCollapseProperty, value); } }
        public bool IsStickyGroupHeader { get { return (bool)GetValue(IsStickyGroupHeaderProperty); } set { SetValue(IsStickyGroupHeaderProperty, value); } }
        public bool IsRefreshing { get { return (bool)GetValue(IsRefreshingProperty); } set { SetValue(IsRefreshingProperty, value); } }
        public ICommand RefreshCommand { get { return (ICommand)GetValue(RefreshCommandProperty); } set { SetValue(RefreshCommandProperty, value); } }

        // Swiping and pulling need a touch screen; these settings are kept, and only SwipeItem acts on them.
        public DataTemplate RightSwipeTemplate { get; set; }
        public bool AllowSwiping { get; set; }
        public double SwipeOffset { get; set; }
        public double SwipeThreshold { get; set; }
        public bool IsPullToRefreshEnabled { get; set; }
        public Color RefreshControlColor { get; set; }
        public bool IsStickyHeader { get; set; }
        public bool IsStickyFooter { get; set; }
        public double GroupHeaderSize { get; set; }
        public double FooterSize { get; set; }
        public bool IsScrollBarVisible { get; set; }
        public int RowHeight { get; set; }
        public SeparatorVisibility SeparatorVisibility { get; set; }

        // A view shown in place of the items.
        public View View
        {
            get { return _view; }
            set
            {
                _view = value;
                Content = value ?? _scroll;
            }
        }

        public void ScrollTo(object item, ScrollToPosition position, bool disableAnimation)
        {
            var view = _shownItems.FirstOrDefault(x => Equals(x.Item, item));
            if (view == null && item is int index && index >= 0 && index < _shownItems.Count)
                view = _shownItems[index];
            if (view != null)
                _scroll.ScrollToAsync(view, (Xamarin.Forms.ScrollToPosition)position, !disableAnimation);
        }

        public void ScrollTo(double offset, bool disableAnimation)
        {
            var horizontal = Orientation == Orientation.Horizontal;
            _scroll.ScrollToAsync(horizontal ? offset : 0, horizontal ? 0 : offset, !disableAnimation);
        }

        public void ScrollToRowIndex(int rowIndex, bool disableAnimation)
        {
            ScrollToRow(rowIndex, ScrollToPosition.Start, disableAnimation);
        }

        internal void ScrollToRow(int rowIndex, ScrollToPosition position, bool disableAnimation)
        {
            if (rowIndex >= 0 && rowIndex < _panel.Children.Count)
                _scroll.ScrollToAsync(_panel.Children[rowIndex], (Xamarin.Forms.ScrollToPosition)position, !disableAnimation);
        }

        /// <summary>
        /// Host (a swipe needs a touch screen): swipes the item's row open. A swipe to the left (a negative offset),
        /// unless SwipeStarted cancels, shows the RightSwipeTemplate's view under the row until ResetSwipe; a swipe
        /// to the right only closes an open one.
        /// </summary>
        public void SwipeItem(object itemData, double swipeOffset)
        {
            ResetSwipe(false);
            var view = _shownItems.FirstOrDefault(x => Equals(x.Item, itemData));
            if (!AllowSwiping || swipeOffset >= 0 || RightSwipeTemplate == null || view == null)
                return;
            var started = new SwipeStartedEventArgs(_shownItems.IndexOf(view));
            SwipeStarted?.Invoke(this, started);
            if (started.Cancel)
                return;
            var row = view.Parent as ItemRow ?? (View)view;
            _swipeView = CreateView(RightSwipeTemplate, itemData);
            _swipeView.BindingContext = itemData;
            _panel.Children.Insert(_panel.Children.IndexOf(row) + 1, _swipeView);
        }

        /// <summary>Host (a long press needs a touch screen): a long press on the item's row raises ItemHolding.</summary>
        public void HoldItem(object itemData)
        {
            if (_shownItems.Any(x => Equals(x.Item, itemData)))
                ItemHolding?.Invoke(this, new ItemHoldingEventArgs(itemData));
        }

        /// <summary>
        /// The animate argument is ignored here, and the swiped view is taken out of the panel at
        /// once, whereas Syncfusion can animate the row closing.
        /// </summary>
        public void ResetSwipe(bool animate)
        {
            if (_swipeView != null)
                _panel.Children.Remove(_swipeView);
            _swipeView = null;
        }

        public void CollapseAll()
        {
            if (DataSource == null)
                return;
            foreach (var group in DataSource.Groups)
                group.IsExpand = false;
            Rebuild();
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            // Loaded comes once, after the code that placed the list has run.
            if (Parent != null && !_loadedPosted)
            {
                _loadedPosted = true;
                Device.BeginInvokeOnMainThread(() => Loaded?.Invoke(this, new ListViewLoadedEventArgs()));
            }
        }

        void OnTemplateChanged(string name)
        {
            if (name == nameof(HeaderTemplate))
                _header = null;
            else if (name == nameof(FooterTemplate))
                _footer = null;
            else if (name == nameof(GroupHeaderTemplate))
                _groupViews.Clear();
            else
            {
                UpdateItemLooks();
                return;
            }
            Rebuild();
        }

        void OnOrientationChanged()
        {
            var horizontal = Orientation == Orientation.Horizontal;
            _panel.Orientation = horizontal ? StackOrientation.Horizontal : StackOrientation.Vertical;
            _scroll.Orientation = horizontal ? ScrollOrientation.Horizontal : ScrollOrientation.Vertical;
            UpdateItemLooks();
        }

        void OnLayoutManagerChanged(LayoutBase oldLayout, LayoutBase newLayout)
        {
            if (oldLayout != null)
                oldLayout.ListView = null;
            if (newLayout != null)
                newLayout.ListView = this;
            Rebuild();
        }

        void OnDataSourceChanged(ListDataSource oldSource, ListDataSource newSource)
        {
            if (oldSource != null)
            {
                oldSource.Changed -= OnDataSourceRefreshed;
                oldSource.Source = null;
            }
            if (newSource != null)
            {
                newSource.Changed += OnDataSourceRefreshed;
                // Handing over the items computes them again, which rebuilds the list.
                newSource.Source = ItemsSource;
            }
        }

        void OnDataSourceRefreshed(object sender, EventArgs e)
        {
            Rebuild();
        }

        // Lays out header, group headers, item views and footer again, keeping the views of items that stay.
        void Rebuild()
        {
            if (DataSource == null)
                return;
            if (Device.IsInvokeRequired)
            {
                Device.BeginInvokeOnMainThread(Rebuild);
                return;
            }

            var oldItemViews = _itemViews;
            var created = new List<ListViewItem>();
            _itemViews = new Dictionary<object, ListViewItem>(ReferenceEqualityComparer.Instance);
            _shownItems = new List<ListViewItem>();
            foreach (var row in _panel.Children.OfType<ItemRow>())
                row.Children.Clear();

            var rows = new List<View>();
            if (HeaderTemplate != null)
                rows.Add(_header ?? (_header = CreateView(HeaderTemplate, null)));
            if (DataSource.Groups.Count > 0)
            {
                foreach (var group in DataSource.Groups)
                {
                    rows.Add(GetGroupHeaderView(group));
                    if (group.IsExpand)
                        AddItemRows(group.ItemList, rows, oldItemViews, created);
                }
            }
            else
                AddItemRows(DataSource.Items, rows, oldItemViews, created);
            foreach (var group in _groupViews.Keys.Except(DataSource.Groups).ToList())
                _groupViews.Remove(group);
            if (FooterTemplate != null)
                rows.Add(_footer ?? (_footer = CreateView(FooterTemplate, null)));

            _panel.Children.Clear();
            foreach (var row in rows)
                _panel.Children.Add(row);

            foreach (var view in oldItemViews.Values.Where(x => !_itemViews.ContainsKey(x.Item)))
                ItemDisappearing?.Invoke(this, new ItemDisappearingEventArgs(view.Item));
            foreach (var view in created)
                ItemAppearing?.Invoke(this, new ItemAppearingEventArgs(view.Item));
        }

        void AddItemRows(IEnumerable<object> items, List<View> rows, Dictionary<object, ListViewItem> oldItemViews, List<ListViewItem> created)
        {
            var spanCount = (LayoutManager as GridLayout)?.SpanCount ?? 1;
            ItemRow row = null;
            var column = 0;
            foreach (var item in items)
            {
                ListViewItem view = null;
                if (item != null && !_itemViews.ContainsKey(item) && oldItemViews.TryGetValue(item, out view))
                    ApplyItemLook(view);
                else
                {
                    view = CreateItemView(item);
                    created.Add(view);
                }
                if (item != null && !_itemViews.ContainsKey(item))
                    _itemViews.Add(item, view);
                _shownItems.Add(view);

                if (spanCount <= 1)
                {
                    rows.Add(view);
                    continue;
                }
                if (row == null || column == spanCount)
                {
                    row = new ItemRow { ColumnSpacing = 0 };
                    for (var i = 0; i < spanCount; i++)
                        row.ColumnDefinitions.Add(new ColumnDefinition());
                    rows.Add(row);
                    column = 0;
                }
                Grid.SetColumn(view, column++);
                row.Children.Add(view);
            }
        }

        ListViewItem CreateItemView(object item)
        {
            var view = new ListViewItem { Item = item, BindingContext = item };
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => OnItemTapped(view.Item);
            view.GestureRecognizers.Add(tap);
            ApplyItemLook(view);
            return view;
        }

        ListViewItem GetGroupHeaderView(GroupResult group)
        {
            if (_groupViews.TryGetValue(group, out var view))
                return view;
            view = new ListViewItem { Item = group, BindingContext = group };
            view.Content = GroupHeaderTemplate != null ? CreateView(GroupHeaderTemplate, group) : new Label { Text = group.Key?.ToString() };
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) =>
            {
                if (!AllowGroupExpandCollapse)
                    return;
                group.IsExpand = !group.IsExpand;
                Rebuild();
            };
            view.GestureRecognizers.Add(tap);
            _groupViews[group] = view;
            return view;
        }

        View CreateView(DataTemplate template, object item)
        {
            var content = template.CreateContent();
            if (content is ViewCell cell)
                content = cell.View;
            return content as View ?? new Label { Text = item?.ToString() };
        }

        void UpdateItemLooks()
        {
            foreach (var view in _shownItems)
                ApplyItemLook(view);
        }

        // Picks the template (the selected one for a selected item), the selection colour, the size and the spacing.
        void ApplyItemLook(ListViewItem view)
        {
            var selected = SelectedItems.Contains(view.Item);
            var template = selected && SelectedItemTemplate != null ? SelectedItemTemplate : ItemTemplate;
            if (template is DataTemplateSelector selector)
                template = selector.SelectTemplate(view.Item, this);
            if (view.Content == null || template != view.Template)
            {
                view.Template = template;
                view.Content = template != null ? CreateView(template, view.Item) : new Label { Text = view.Item?.ToString() };
            }
            view.BackgroundColor = selected ? SelectionBackgroundColor : Color.Transparent;
            view.Padding = ItemSpacing;
            var size = AutoFitMode == AutoFitMode.None ? ItemSize : -1;
            if (Orientation == Orientation.Horizontal)
                view.WidthRequest = size;
            else
                view.HeightRequest = size;
        }

        void OnItemTapped(object item)
        {
            ItemTapped?.Invoke(this, new ItemTappedEventArgs(item));
            CurrentItem = item;
            if (SelectionGesture == SelectionGesture.Tap)
                Select(item);
        }

        void Select(object item)
        {
            var added = new List<object>();
            var removed = new List<object>();
            var isSelected = SelectedItems.Contains(item);
            switch (SelectionMode)
            {
                case SelectionMode.None:
                    return;
                case SelectionMode.Single:
                    if (isSelected && SelectedItems.Count == 1)
                        return;
                    removed.AddRange(SelectedItems.Where(x => !Equals(x, item)));
                    if (!isSelected)
                        added.Add(item);
                    break;
                case SelectionMode.SingleDeselect:
                    removed.AddRange(SelectedItems.Where(x => !Equals(x, item)));
                    if (isSelected)
                        removed.Add(item);
                    else
                        added.Add(item);
                    break;
                case SelectionMode.Multiple:
                    if (isSelected)
                        removed.Add(item);
                    else
                        added.Add(item);
                    break;
            }

            var changing = new ItemSelectionChangingEventArgs(added, removed);
            SelectionChanging?.Invoke(this, changing);
            if (changing.Cancel)
                return;

            _syncingSelection = true;
            try
            {
                foreach (var x in removed)
                    SelectedItems.Remove(x);
                foreach (var x in added)
                    SelectedItems.Add(x);
                SelectedItem = added.Count > 0 ? item : SelectedItems.LastOrDefault();
            }
            finally
            {
                _syncingSelection = false;
            }
            UpdateItemLooks();

            var changed = new ItemSelectionChangedEventArgs(added, removed);
            SelectionChanged?.Invoke(this, changed);
            var command = SelectionChangedCommand;
            if (command != null && command.CanExecute(changed))
                command.Execute(changed);
        }

        // SelectedItem set by code or a binding selects that item.
        void OnSelectedItemChanged(object item)
        {
            if (_syncingSelection)
                return;
            _syncingSelection = true;
            try
            {
                if (SelectionMode != SelectionMode.Multiple)
                    SelectedItems.Clear();
                if (item != null && !SelectedItems.Contains(item))
                    SelectedItems.Add(item);
            }
            finally
            {
                _syncingSelection = false;
            }
            UpdateItemLooks();
        }

        // The view of one item or group header.
        sealed class ListViewItem : ContentView
        {
            public object Item;
            public DataTemplate Template;
        }

        // One row of a grid layout.
        sealed class ItemRow : Grid
        {
        }
    }
}
