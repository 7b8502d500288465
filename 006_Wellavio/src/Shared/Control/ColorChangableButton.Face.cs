/*
 * Adds a built-in face to ColorChangableButton: a Grid holding an Image and a centred Label. The
 * face is created the first time Text or Image is set, and only when no Content exists. Each face
 * property calls UpdateFace through OnFaceChanged. An enabled change swaps the button's Color with
 * DisabledColor and remembers the enabled colour to restore. The Grid and its children ignore
 * input, so touches reach the button.
 */
using Xamarin.Forms;

namespace Wellavio.Shared.Control
{
    /// <summary>
    /// Text and image shown on the button when it has no content of its own: the image under a
    /// centred label. Disabled buttons take DisabledColor and DisabledTextColor where they are set.
    /// </summary>
    public partial class ColorChangableButton
    {
        /// <summary>
        /// Text, image and all their styling go through OnFaceChanged, so a change to any one
        /// refreshes the whole face.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(ColorChangableButton), null, propertyChanged: OnFaceChanged);
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(ColorChangableButton), Color.Default, propertyChanged: OnFaceChanged);
        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }

        /// <summary>
        /// The default label font size is 14.
        /// </summary>
        public static readonly BindableProperty TextSizeProperty = BindableProperty.Create(nameof(TextSize), typeof(double), typeof(ColorChangableButton), 14d, propertyChanged: OnFaceChanged);
        public double TextSize
        {
            get { return (double)GetValue(TextSizeProperty); }
            set { SetValue(TextSizeProperty, value); }
        }

        public static readonly BindableProperty ImageProperty = BindableProperty.Create(nameof(Image), typeof(ImageSource), typeof(ColorChangableButton), null, propertyChanged: OnFaceChanged);
        public ImageSource Image
        {
            get { return (ImageSource)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        /// <summary>
        /// Only the image is rotated, never the label.
        /// </summary>
        public static readonly BindableProperty ImageRotationProperty = BindableProperty.Create(nameof(ImageRotation), typeof(double), typeof(ColorChangableButton), 0d, propertyChanged: OnFaceChanged);
        public double ImageRotation
        {
            get { return (double)GetValue(ImageRotationProperty); }
            set { SetValue(ImageRotationProperty, value); }
        }

        /// <summary>
        /// Color.Default means the button keeps its normal Color when disabled.
        /// </summary>
        public static readonly BindableProperty DisabledColorProperty = BindableProperty.Create(nameof(DisabledColor), typeof(Color), typeof(ColorChangableButton), Color.Default, propertyChanged: OnFaceChanged);
        public Color DisabledColor
        {
            get { return (Color)GetValue(DisabledColorProperty); }
            set { SetValue(DisabledColorProperty, value); }
        }

        public static readonly BindableProperty DisabledTextColorProperty = BindableProperty.Create(nameof(DisabledTextColor), typeof(Color), typeof(ColorChangableButton), Color.Default, propertyChanged: OnFaceChanged);
        public Color DisabledTextColor
        {
            get { return (Color)GetValue(DisabledTextColorProperty); }
            set { SetValue(DisabledTextColorProperty, value); }
        }

        /// <summary>
        /// The shape's corner radius under another name.
        /// </summary>
        public float BorderRadius
        {
            // Reads and writes CornerRadius directly, with no conversion.
            get { return CornerRadius; }
            set { CornerRadius = value; }
        }

        private Grid _face;
        private Image _faceImage;
        private Label _faceLabel;
        /// <summary>
        /// Holds the Color the button had when it was last disabled, and starts as Color.Default.
        /// </summary>
        private Color _enabledColor = Color.Default;

        private static void OnFaceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((ColorChangableButton)bindable).UpdateFace();
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == IsEnabledProperty.PropertyName)
            {
                // Without a DisabledColor, enable changes leave Color alone.
                if (DisabledColor != Color.Default)
                {
                    if (!IsEnabled)
                    {
                        // The colour is saved just before the swap. On re-enable, Color becomes
                        // this saved value, replacing any Color set while the button was disabled.
                        _enabledColor = Color;
                        Color = DisabledColor;
                    }
                    else
                        Color = _enabledColor;
                }
                // Runs whether or not DisabledColor is set, because the label colour depends on
                // IsEnabled.
                UpdateFace();
            }
        }

        /// <summary>
        /// Builds the face once (only when the button has no other content) and copies the values
        /// onto it.
        /// </summary>
        private void UpdateFace()
        {
            // The face is built only once. After that, every change just copies values onto it.
            if (_face == null)
            {
                // Content the button already has wins, and the face is never built over it.
                // Nothing is built until Text or Image is non-null, and an empty Text "" counts as
                // set.
                if (Content != null || (Text == null && Image == null))
                    return;
                _faceImage = new Image { Aspect = Aspect.AspectFit, InputTransparent = true };
                _faceLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    InputTransparent = true
                };
                _face = new Grid { InputTransparent = true, Children = { _faceImage, _faceLabel } };
                // From here on, the face is the button's Content, and the null check above is
                // skipped.
                Content = _face;
            }
            _faceImage.Source = Image;
            _faceImage.Rotation = ImageRotation;
            // A null Image hides the image, so only the parts that have values show.
            _faceImage.IsVisible = Image != null;
            _faceLabel.Text = Text;
            _faceLabel.FontSize = TextSize;
            // An empty Text hides the label, although the face stays built.
            _faceLabel.IsVisible = !string.IsNullOrEmpty(Text);
            // DisabledTextColor applies only while the button is disabled and the colour is set.
            // For example, a disabled button with DisabledTextColor left at Default keeps
            // TextColor.
            _faceLabel.TextColor = !IsEnabled && DisabledTextColor != Color.Default ? DisabledTextColor : TextColor;
        }
    }
}
