/*
 * Builds one tappable label per item inside a scrolling stack and colours the labels by
 * SelectedIndex. Replacing ItemsSource or FontSize rebuilds every label, while SelectedIndex and
 * the two colours only repaint the existing ones. A pick, by tap or through RaiseOnSeleted, writes
 * SelectedIndex. As a two-way property that value also flows back to a binding, and its change
 * callback repaints.
 */
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Wellavio.Shared.Control
{
    /// <summary>
    /// A wheel picker of ItemsSource (each item shown by its ToString). On Android the renderer
    /// draws a native wheel and reports the picked position through RaiseOnSeleted; elsewhere the
    /// items show as a column of labels, the selected one in SelectedColor, and a tap picks one.
    /// </summary>
    public class WheelView : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable<object>), typeof(WheelView), null,
                propertyChanged: (b, o, n) => ((WheelView)b).BuildItems());

        /// <summary>
        /// Two-way by default, so a picked position reaches the bound source without the binding
        /// setting a mode.
        /// </summary>
        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(WheelView), 0, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((WheelView)b).UpdateColors());

        public static readonly BindableProperty SelectedColorProperty =
            BindableProperty.Create(nameof(SelectedColor), typeof(Color), typeof(WheelView), Color.Black,
                propertyChanged: (b, o, n) => ((WheelView)b).UpdateColors());

        public static readonly BindableProperty UnSelectedColorProperty =
            BindableProperty.Create(nameof(UnSelectedColor), typeof(Color), typeof(WheelView), Color.Gray,
                propertyChanged: (b, o, n) => ((WheelView)b).UpdateColors());

        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(nameof(FontSize), typeof(double), typeof(WheelView), 18d,
                propertyChanged: (b, o, n) => ((WheelView)b).BuildItems());

        /// <summary>
        /// ItemHeight is read only when labels are built, so a later change takes effect at the
        /// next rebuild.
        /// </summary>
        public static readonly BindableProperty ItemHeightProperty =
            BindableProperty.Create(nameof(ItemHeight), typeof(double), typeof(WheelView), 40d);

        public static readonly BindableProperty VisibleItemsCountProperty =
            BindableProperty.Create(nameof(VisibleItemsCount), typeof(int), typeof(WheelView), 5);

        public static readonly BindableProperty IsCurvedProperty =
            BindableProperty.Create(nameof(IsCurved), typeof(bool), typeof(WheelView), true);

        public static readonly BindableProperty ShowIndicatorProperty =
            BindableProperty.Create(nameof(ShowIndicator), typeof(bool), typeof(WheelView), false);

        /// <summary>
        /// Holds only the labels made in BuildItems, which lets UpdateColors cast every child to
        /// Label.
        /// </summary>
        readonly StackLayout _items = new StackLayout { Spacing = 0 };

        public WheelView()
        {
            // The ScrollView lets a list taller than the view be scrolled.
            Content = new ScrollView { Content = _items };
        }

        public IEnumerable<object> ItemsSource
        {
            get => (IEnumerable<object>)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        public Color SelectedColor
        {
            get => (Color)GetValue(SelectedColorProperty);
            set => SetValue(SelectedColorProperty, value);
        }

        public Color UnSelectedColor
        {
            get => (Color)GetValue(UnSelectedColorProperty);
            set => SetValue(UnSelectedColorProperty, value);
        }

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        public double ItemHeight
        {
            get => (double)GetValue(ItemHeightProperty);
            set => SetValue(ItemHeightProperty, value);
        }

        public int VisibleItemsCount
        {
            get => (int)GetValue(VisibleItemsCountProperty);
            set => SetValue(VisibleItemsCountProperty, value);
        }

        public bool IsCurved
        {
            get => (bool)GetValue(IsCurvedProperty);
            set => SetValue(IsCurvedProperty, value);
        }

        public bool ShowIndicator
        {
            get => (bool)GetValue(ShowIndicatorProperty);
            set => SetValue(ShowIndicatorProperty, value);
        }

        /// <summary>
        /// The user picked the item at position.
        /// </summary>
        public void RaiseOnSeleted(int position)
        {
            // Setting the index it already has raises no property change, so the colours stay as
            // they are.
            SelectedIndex = position;
        }

        void BuildItems()
        {
            _items.Children.Clear();
            // A null source gives an empty list; ToList reads the source once, so indexes stay
            // fixed while the labels are made.
            var items = ItemsSource?.ToList() ?? new List<object>();
            for (int i = 0; i < items.Count; i++)
            {
                // Every closure in a for loop shares the one loop variable, so each tap handler
                // needs its own copy; without it every tap would report items.Count.
                var position = i;
                // A null item gets null text and shows as an empty label.
                var label = new Label
                {
                    Text = items[i]?.ToString(),
                    FontSize = FontSize,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    HeightRequest = ItemHeight
                };
                var tap = new TapGestureRecognizer();
                tap.Tapped += (s, e) => RaiseOnSeleted(position);
                label.GestureRecognizers.Add(tap);
                _items.Children.Add(label);
            }
            // New labels have no colour set yet, so the selection colours are applied once all of
            // them exist.
            UpdateColors();
        }

        void UpdateColors()
        {
            // Each label gets one of the two colours by comparing its index with SelectedIndex.
            // With 3 items and SelectedIndex 1, labels 0 and 2 take UnSelectedColor and label 1
            // takes SelectedColor. An index outside the items, such as -1, leaves every label in
            // UnSelectedColor.
            for (int i = 0; i < _items.Children.Count; i++)
            {
                ((Label)_items.Children[i]).TextColor = i == SelectedIndex ? SelectedColor : UnSelectedColor;
            }
        }
    }
}
