/*
 * Draws a text cell as a grid in which a background box, the centred label and two corner marks
 * share one cell, with later children drawn over earlier ones. Text, font size and text colour are
 * copied straight onto the inner label when they change. Selection colour, selected state, special
 * state, marked state and mark image all run UpdateState, which recomputes the background colour
 * and which mark shows from the current values.
 */
using Xamarin.Forms;

namespace Wellavio.Shared.Control
{
    /// <summary>
    /// A cell of an index list: its Text on a background that shows SelectedColor when selected
    /// and a paler SelectedColor in the special state (e.g. done). Marked adds a mark in the
    /// corner (MarkImageSource, or "?" without one).
    /// </summary>
    public class SelectableListViewItem : ContentView
    {
        /// <summary>
        /// Property-changed callbacks run only when a value actually changes, so nothing is copied
        /// to the label while a property keeps its default.
        /// </summary>
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(SelectableListViewItem), null,
                propertyChanged: (b, o, n) => ((SelectableListViewItem)b)._label.Text = (string)n);

        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(nameof(FontSize), typeof(double), typeof(SelectableListViewItem), 16d,
                propertyChanged: (b, o, n) => ((SelectableListViewItem)b)._label.FontSize = (double)n);

        public static readonly BindableProperty NormalTextColorProperty =
            BindableProperty.Create(nameof(NormalTextColor), typeof(Color), typeof(SelectableListViewItem), Color.Black,
                propertyChanged: (b, o, n) => ((SelectableListViewItem)b)._label.TextColor = (Color)n);

        /// <summary>
        /// Changing the colour while selected or in the special state repaints the background at
        /// once through UpdateState.
        /// </summary>
        public static readonly BindableProperty SelectedColorProperty =
            BindableProperty.Create(nameof(SelectedColor), typeof(Color), typeof(SelectableListViewItem), Color.LightBlue,
                propertyChanged: (b, o, n) => ((SelectableListViewItem)b).UpdateState());

        public static readonly BindableProperty IsSelectedProperty =
            BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(SelectableListViewItem), false,
                propertyChanged: (b, o, n) => ((SelectableListViewItem)b).UpdateState());

        public static readonly BindableProperty SpecialStateProperty =
            BindableProperty.Create(nameof(SpecialState), typeof(bool), typeof(SelectableListViewItem), false,
                propertyChanged: (b, o, n) => ((SelectableListViewItem)b).UpdateState());

        public static readonly BindableProperty MarkedProperty =
            BindableProperty.Create(nameof(Marked), typeof(bool), typeof(SelectableListViewItem), false,
                propertyChanged: (b, o, n) => ((SelectableListViewItem)b).UpdateState());

        public static readonly BindableProperty MarkImageSourceProperty =
            BindableProperty.Create(nameof(MarkImageSource), typeof(ImageSource), typeof(SelectableListViewItem), null,
                propertyChanged: (b, o, n) => ((SelectableListViewItem)b).UpdateState());

        readonly BoxView _background = new BoxView { Color = Color.Transparent };
        /// <summary>
        /// Font size 16 and black text equal the FontSize and NormalTextColor defaults, because
        /// those callbacks do not run until a different value is set.
        /// </summary>
        readonly Label _label = new Label { HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center, FontSize = 16, TextColor = Color.Black };
        /// <summary>
        /// The mark image and the "?" label both sit in the top-right corner and start hidden;
        /// UpdateState shows at most one of them.
        /// </summary>
        readonly Image _markImage = new Image { HorizontalOptions = LayoutOptions.End, VerticalOptions = LayoutOptions.Start, WidthRequest = 12, HeightRequest = 12, IsVisible = false };
        readonly Label _markLabel = new Label { Text = "?", FontSize = 10, HorizontalOptions = LayoutOptions.End, VerticalOptions = LayoutOptions.Start, IsVisible = false };

        public SelectableListViewItem()
        {
            // Children are added in drawing order: the background first, then the text, then the
            // marks on top.
            Content = new Grid { Children = { _background, _label, _markImage, _markLabel } };
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        public Color NormalTextColor
        {
            get => (Color)GetValue(NormalTextColorProperty);
            set => SetValue(NormalTextColorProperty, value);
        }

        public Color SelectedColor
        {
            get => (Color)GetValue(SelectedColorProperty);
            set => SetValue(SelectedColorProperty, value);
        }

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        public bool SpecialState
        {
            get => (bool)GetValue(SpecialStateProperty);
            set => SetValue(SpecialStateProperty, value);
        }

        public bool Marked
        {
            get => (bool)GetValue(MarkedProperty);
            set => SetValue(MarkedProperty, value);
        }

        public ImageSource MarkImageSource
        {
            get => (ImageSource)GetValue(MarkImageSourceProperty);
            set => SetValue(MarkImageSourceProperty, value);
        }

        void UpdateState()
        {
            // Selection wins over the special state. The special state uses SelectedColor with its
            // alpha multiplied by 0.4, so an opaque colour shows at 40% opacity; with neither
            // state the background is transparent.
            _background.Color = IsSelected ? SelectedColor : SpecialState ? SelectedColor.MultiplyAlpha(0.4) : Color.Transparent;
            _markImage.Source = MarkImageSource;
            // When Marked, the image shows if a source is set and the "?" label shows otherwise;
            // when not Marked, both are hidden.
            _markImage.IsVisible = Marked && MarkImageSource != null;
            _markLabel.IsVisible = Marked && MarkImageSource == null;
        }
    }
}
