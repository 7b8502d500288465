// Stand-in for Syncfusion.SfPicker.XForms.SfPicker (not served here): its items as a column of tappable labels (or views from ItemTemplate).
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace Syncfusion.SfPicker.XForms
{
    public class SfPicker : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(SfPicker), null,
            propertyChanged: (b, o, n) => ((SfPicker)b).OnItemsSourceChanged((IEnumerable)o, (IEnumerable)n));
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(SfPicker), -1, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfPicker)b).OnSelectedIndexChanged());
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SfPicker), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfPicker)b).OnSelectedItemChanged());
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(SfPicker), null,
            propertyChanged: (b, o, n) => ((SfPicker)b).Rebuild());
        public static readonly BindableProperty DisplayMemberPathProperty = BindableProperty.Create(nameof(DisplayMemberPath), typeof(string), typeof(SfPicker), null,
            propertyChanged: (b, o, n) => ((SfPicker)b).Rebuild());
        public static readonly BindableProperty ItemHeightProperty = LookProperty(nameof(ItemHeight), typeof(double), 50d);
        public static readonly BindableProperty SelectedItemFontSizeProperty = LookProperty(nameof(SelectedItemFontSize), typeof(double), 16d);
        public static readonly BindableProperty UnSelectedItemFontSizeProperty = LookProperty(nameof(UnSelectedItemFontSize), typeof(double), 14d);
        public static readonly BindableProperty SelectedItemTextColorProperty = LookProperty(nameof(SelectedItemTextColor), typeof(Color), Color.Black);
        public static readonly BindableProperty UnSelectedItemTextColorProperty = LookProperty(nameof(UnSelectedItemTextColor), typeof(Color), Color.Gray);
        public static readonly BindableProperty SelectionBackgroundColorProperty = LookProperty(nameof(SelectionBackgroundColor), typeof(Color), Color.Transparent);

        static BindableProperty LookProperty(string name, System.Type type, object defaultValue)
        {
            return BindableProperty.Create(name, type, typeof(SfPicker), defaultValue, propertyChanged: (b, o, n) => ((SfPicker)b).UpdateLook());
        }

        readonly StackLayout _column = new StackLayout { Spacing = 0 };
        List<object> _items = new List<object>();

        public SfPicker()
        {
            Content = new ScrollView { Content = _column };
        }

        public IEnumerable ItemsSource { get { return (IEnumerable)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        public int SelectedIndex { get { return (int)GetValue(SelectedIndexProperty); } set { SetValue(SelectedIndexProperty, value); } }
        public DataTemplate ItemTemplate { get { return (DataTemplate)GetValue(ItemTemplateProperty); } set { SetValue(ItemTemplateProperty, value); } }
        public string DisplayMemberPath { get { return (string)GetValue(DisplayMemberPathProperty); } set { SetValue(DisplayMemberPathProperty, value); } }
        public object SelectedItem { get { return GetValue(SelectedItemProperty); } set { SetValue(SelectedItemProperty, value); } }
        public double ItemHeight { get { return (double)GetValue(ItemHeightProperty); } set { SetValue(ItemHeightProperty, value); } }
        public double SelectedItemFontSize { get { return (double)GetValue(SelectedItemFontSizeProperty); } set { SetValue(SelectedItemFontSizeProperty, value); } }
        public double UnSelectedItemFontSize { get { return (double)GetValue(UnSelectedItemFontSizeProperty); } set { SetValue(UnSelectedItemFontSizeProperty, value); } }
        public Color SelectedItemTextColor { get { return (Color)GetValue(SelectedItemTextColorProperty); } set { SetValue(SelectedItemTextColorProperty, value); } }
        public Color UnSelectedItemTextColor { get { return (Color)GetValue(UnSelectedItemTextColorProperty); } set { SetValue(UnSelectedItemTextColorProperty, value); } }
        public Color SelectionBackgroundColor { get { return (Color)GetValue(SelectionBackgroundColorProperty); } set { SetValue(SelectionBackgroundColorProperty, value); } }

        // Header, column header, border and looping belong to the wheel drawing; they are kept but nothing acts on them here.
        public Color BorderColor { get; set; }
        public bool ShowHeader { get; set; }
        public bool ShowColumnHeader { get; set; }
        public bool EnableLooping { get; set; }

        void OnItemsSourceChanged(IEnumerable oldItems, IEnumerable newItems)
        {
            if (oldItems is INotifyCollectionChanged oldCollection)
                oldCollection.CollectionChanged -= OnCollectionChanged;
            if (newItems is INotifyCollectionChanged newCollection)
                newCollection.CollectionChanged += OnCollectionChanged;
            Rebuild();
        }

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Device.IsInvokeRequired)
                Device.BeginInvokeOnMainThread(Rebuild);
            else
                Rebuild();
        }

        // One view per item: ItemTemplate's (bound to the item), else a label of the item's DisplayMemberPath or
        // ToString(); a tap on it selects that item.
        void Rebuild()
        {
            // Each element of ItemsSource becomes one row here, even when it is itself a
            // collection. Syncfusion's picker shows a collection of collections as several
            // columns.
            _items = ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            _column.Children.Clear();
            foreach (var item in _items)
            {
                var view = ItemView(item);
                var tap = new TapGestureRecognizer();
                tap.Tapped += (s, e) => SelectedItem = item;
                view.GestureRecognizers.Add(tap);
                _column.Children.Add(view);
            }
            if (SelectedItem != null && _items.Contains(SelectedItem))
                OnSelectedItemChanged();
            else
                OnSelectedIndexChanged();
        }

        View ItemView(object item)
        {
            var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
            var content = template?.CreateContent();
            var view = content as View ?? (content as ViewCell)?.View;
            if (view == null)
            {
                var label = new Label { HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center };
                if (string.IsNullOrEmpty(DisplayMemberPath))
                    label.Text = item?.ToString();
                else
                    label.SetBinding(Label.TextProperty, DisplayMemberPath);
                view = label;
            }
            view.BindingContext = item;
            return view;
        }

        void OnSelectedIndexChanged()
        {
            var index = SelectedIndex;
            if (index >= 0 && index < _items.Count)
                SelectedItem = _items[index];
            UpdateLook();
        }

        void OnSelectedItemChanged()
        {
            var index = _items.IndexOf(SelectedItem);
            if (index >= 0)
                SelectedIndex = index;
            UpdateLook();
        }

        void UpdateLook()
        {
            for (var i = 0; i < _column.Children.Count; i++)
            {
                var view = _column.Children[i];
                var selected = i == SelectedIndex && Equals(_items[i], SelectedItem);
                view.HeightRequest = ItemHeight;
                view.BackgroundColor = selected ? SelectionBackgroundColor : Color.Transparent;
                // A templated item keeps the look its template gives it.
                if (view is Label label && ItemTemplate == null)
                {
                    label.FontSize = selected ? SelectedItemFontSize : UnSelectedItemFontSize;
                    label.TextColor = selected ? SelectedItemTextColor : UnSelectedItemTextColor;
                }
            }
        }
    }
}
