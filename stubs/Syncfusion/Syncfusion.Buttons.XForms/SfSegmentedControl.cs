// Stand-in for Syncfusion.XForms.Buttons (not served here): a segmented control as a row of tappable segments.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace Syncfusion.XForms.Buttons
{
    [ContentProperty(nameof(Items))]
    public class SfSegmentedControl : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(SfSegmentedControl), null,
            propertyChanged: (b, o, n) => ((SfSegmentedControl)b).OnItemsSourceChanged((IEnumerable)o, (IEnumerable)n));
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(SfSegmentedControl), -1, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfSegmentedControl)b).OnSelectedIndexChanged((int)n));
        public static readonly BindableProperty SegmentTemplateProperty = BindableProperty.Create(nameof(SegmentTemplate), typeof(DataTemplate), typeof(SfSegmentedControl), null,
            propertyChanged: (b, o, n) => ((SfSegmentedControl)b).Rebuild());
        public static readonly BindableProperty ColorProperty = LookProperty(nameof(Color), typeof(Color), Color.Transparent);
        public static readonly BindableProperty FontColorProperty = LookProperty(nameof(FontColor), typeof(Color), Color.Black);
        public static readonly BindableProperty SelectionTextColorProperty = LookProperty(nameof(SelectionTextColor), typeof(Color), Color.White);
        public static readonly BindableProperty FontFamilyProperty = LookProperty(nameof(FontFamily), typeof(string), null);
        public static readonly BindableProperty FontSizeProperty = LookProperty(nameof(FontSize), typeof(double), 14d);
        public static readonly BindableProperty SegmentFillProperty = LookProperty(nameof(SegmentFill), typeof(Color), Color.Default);
        public static readonly BindableProperty TrackFillProperty = LookProperty(nameof(TrackFill), typeof(Color), Color.Default);

        static BindableProperty LookProperty(string name, Type type, object defaultValue)
        {
            return BindableProperty.Create(name, type, typeof(SfSegmentedControl), defaultValue, propertyChanged: (b, o, n) => ((SfSegmentedControl)b).UpdateLook());
        }

        readonly StackLayout _row = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0 };
        List<object> _segments = new List<object>();

        public SfSegmentedControl()
        {
            Content = _row;
            Items.CollectionChanged += (s, e) => Rebuild();
        }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        // The segments given as child elements, used while ItemsSource is not set.
        public ObservableCollection<SfSegmentedControlItem> Items { get; } = new ObservableCollection<SfSegmentedControlItem>();
        public IEnumerable ItemsSource { get { return (IEnumerable)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        public int SelectedIndex { get { return (int)GetValue(SelectedIndexProperty); } set { SetValue(SelectedIndexProperty, value); } }
        public DataTemplate SegmentTemplate { get { return (DataTemplate)GetValue(SegmentTemplateProperty); } set { SetValue(SegmentTemplateProperty, value); } }
        public Color Color { get { return (Color)GetValue(ColorProperty); } set { SetValue(ColorProperty, value); } }
        public Color FontColor { get { return (Color)GetValue(FontColorProperty); } set { SetValue(FontColorProperty, value); } }
        public Color SelectionTextColor { get { return (Color)GetValue(SelectionTextColorProperty); } set { SetValue(SelectionTextColorProperty, value); } }
        public string FontFamily { get { return (string)GetValue(FontFamilyProperty); } set { SetValue(FontFamilyProperty, value); } }
        public double FontSize { get { return (double)GetValue(FontSizeProperty); } set { SetValue(FontSizeProperty, value); } }
        public Color SegmentFill { get { return (Color)GetValue(SegmentFillProperty); } set { SetValue(SegmentFillProperty, value); } }
        public Color TrackFill { get { return (Color)GetValue(TrackFillProperty); } set { SetValue(TrackFillProperty, value); } }

        // Drawing details of the real control; kept but nothing acts on them here.
        public Color BorderColor { get; set; }
        public double CornerRadius { get; set; }
        public int VisibleSegmentsCount { get; set; }
        public SelectionIndicatorSettings SelectionIndicatorSettings { get; set; }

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

        // One view per segment, from SegmentTemplate or a label; a tap on it selects that segment.
        void Rebuild()
        {
            _segments = ItemsSource?.Cast<object>().ToList() ?? Items.Cast<object>().ToList();
            _row.Children.Clear();
            for (var i = 0; i < _segments.Count; i++)
            {
                var segment = _segments[i];
                var index = i;
                var view = new ContentView { BindingContext = segment, HorizontalOptions = LayoutOptions.FillAndExpand };
                view.Content = SegmentTemplate?.CreateContent() as View
                    ?? new Label { Text = segment is SfSegmentedControlItem item ? item.Item : segment?.ToString(), HorizontalTextAlignment = TextAlignment.Center };
                var tap = new TapGestureRecognizer();
                tap.Tapped += (s, e) => SelectedIndex = index;
                view.GestureRecognizers.Add(tap);
                _row.Children.Add(view);
            }
            UpdateLook();
        }

        void OnSelectedIndexChanged(int index)
        {
            UpdateLook();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(index));
        }

        void UpdateLook()
        {
            _row.BackgroundColor = TrackFill;
            for (var i = 0; i < _row.Children.Count; i++)
            {
                var view = (ContentView)_row.Children[i];
                var selected = i == SelectedIndex;
                view.BackgroundColor = selected ? SegmentFill : Color;
                if (view.Content is Label label && SegmentTemplate == null)
                {
                    label.TextColor = selected ? SelectionTextColor : FontColor;
                    label.FontFamily = FontFamily;
                    label.FontSize = FontSize;
                }
            }
        }
    }

    public class SfSegmentedControlItem
    {
        public string Item { get; set; }
    }

    public enum SelectionIndicatorPosition { Top, Bottom, Fill }

    public class SelectionIndicatorSettings
    {
        public Color Color { get; set; }
        public SelectionIndicatorPosition Position { get; set; }
        public double StrokeThickness { get; set; }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        internal SelectionChangedEventArgs(int index) { Index = index; }
        public int Index { get; }
    }
}
