/*
 * Draws a badge as a Grid holding a red BoxView under a white Label. A change to any of the four
 * bindable properties reruns Update, which sets the label's text and visibility and can hide the
 * whole content. The dot's corner radius follows the allocated size, so it stays round.
 */
using Xamarin.Forms;

namespace Wellavio.Shared.Control
{
    /// <summary>
    /// A red dot, with Number written on it when ShowNumber is set ("99+" above MaxNumber). With
    /// HideIfZeroOrLess the dot disappears while Number is 0 or less.
    /// </summary>
    public class CircleBadge : ContentView
    {
        public static readonly BindableProperty NumberProperty =
            BindableProperty.Create(nameof(Number), typeof(int), typeof(CircleBadge), 0,
                propertyChanged: (b, o, n) => ((CircleBadge)b).Update());

        /// <summary>
        /// Default 99, so Number 100 shows "99+".
        /// </summary>
        public static readonly BindableProperty MaxNumberProperty =
            BindableProperty.Create(nameof(MaxNumber), typeof(int), typeof(CircleBadge), 99,
                propertyChanged: (b, o, n) => ((CircleBadge)b).Update());

        /// <summary>
        /// When this is false, only the label is hidden; the dot still shows.
        /// </summary>
        public static readonly BindableProperty ShowNumberProperty =
            BindableProperty.Create(nameof(ShowNumber), typeof(bool), typeof(CircleBadge), true,
                propertyChanged: (b, o, n) => ((CircleBadge)b).Update());

        public static readonly BindableProperty HideIfZeroOrLessProperty =
            BindableProperty.Create(nameof(HideIfZeroOrLess), typeof(bool), typeof(CircleBadge), false,
                propertyChanged: (b, o, n) => ((CircleBadge)b).Update());

        readonly BoxView _dot = new BoxView { Color = Color.Red };
        /// <summary>
        /// White 10-point text is centred in the same Grid cell as the dot.
        /// </summary>
        readonly Label _number = new Label { TextColor = Color.White, FontSize = 10, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center };

        public CircleBadge()
        {
            Content = new Grid { Children = { _dot, _number } };
            // propertyChanged does not fire for default values, so Update runs once here. With the
            // defaults the badge shows "0".
            Update();
        }

        public int Number
        {
            get => (int)GetValue(NumberProperty);
            set => SetValue(NumberProperty, value);
        }

        public int MaxNumber
        {
            get => (int)GetValue(MaxNumberProperty);
            set => SetValue(MaxNumberProperty, value);
        }

        public bool ShowNumber
        {
            get => (bool)GetValue(ShowNumberProperty);
            set => SetValue(ShowNumberProperty, value);
        }

        public bool HideIfZeroOrLess
        {
            get => (bool)GetValue(HideIfZeroOrLessProperty);
            set => SetValue(HideIfZeroOrLessProperty, value);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Half the shorter side gives a circle when the badge is square and a pill when it is
            // wider. For example, 30 by 20 gives radius 10.
            _dot.CornerRadius = System.Math.Min(width, height) / 2;
        }

        void Update()
        {
            _number.IsVisible = ShowNumber;
            // Number 120 with MaxNumber 99 gives "99+", while 99 gives "99". A negative number
            // such as -3 is written as "-3". The text is set even while the label is hidden.
            _number.Text = Number > MaxNumber ? MaxNumber + "+" : Number.ToString();
            // The Grid is hidden rather than the badge itself, so the badge's own IsVisible stays
            // free for the page to set.
            Content.IsVisible = !(HideIfZeroOrLess && Number <= 0);
        }
    }
}
