// Stand-in for Syncfusion.SfPicker.XForms.SfPicker (not served here): its items as a column of tappable labels.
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

        // One label per item; a tap on it selects that item.
        void Rebuild()
        {
            _items = ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            _column.Children.Clear();
            foreach (var item in _items)
            {
                var label = new Label { Text = item?.ToString(), HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center };
                var tap = new TapGestureRecognizer();
                tap.Tapped += (s, e) => SelectedItem = item;
                label.GestureRecognizers.Add(tap);
                _column.Children.Add(label);
            }
            if (SelectedItem != null && _items.Contains(SelectedItem))
                OnSelectedItemChanged();
            else
                OnSelectedIndexChanged();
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
                var label = (Label)_column.Children[i];
                var selected = i == SelectedIndex && Equals(_items[i], SelectedItem);
                label.HeightRequest = ItemHeight;
                label.FontSize = selected ? SelectedItemFontSize : UnSelectedItemFontSize;
                label.TextColor = selected ? SelectedItemTextColor : UnSelectedItemTextColor;
                label.BackgroundColor = selected ? SelectionBackgroundColor : Color.Transparent;
            }
        }
    }
}
