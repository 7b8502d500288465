/*
 * Maps check-box properties onto CheckBoxText's colours and sizes the box. BoxColor drives
 * BorderColor. CheckedColor drives both SelectColor and SelectBorderColor. The size requests
 * follow whether Text is empty.
 */
using Xamarin.Forms;

namespace Wellavio.Shared.Control
{
    /// <summary>
    /// A check box: a CheckBoxText whose box is drawn in BoxColor and filled with CheckedColor
    /// when checked. Without Text the box is BoxSize wide and high.
    /// </summary>
    public class CheckBox : CheckBoxText
    {
        /// <summary>
        /// BoxColor only writes BorderColor. A later direct change to BorderColor is not reflected
        /// back in BoxColor.
        /// </summary>
        public static readonly BindableProperty BoxColorProperty =
            BindableProperty.Create(nameof(BoxColor), typeof(Color), typeof(CheckBox), Color.Default,
                propertyChanged: (b, o, n) => ((CheckBox)b).BorderColor = (Color)n);

        public static readonly BindableProperty CheckedColorProperty =
            BindableProperty.Create(nameof(CheckedColor), typeof(Color), typeof(CheckBox), Color.Default,
                propertyChanged: (b, o, n) =>
                {
                    // Fill and selected border get the same colour, so a checked box looks solid.
                    var box = (CheckBox)b;
                    box.SelectColor = (Color)n;
                    box.SelectBorderColor = (Color)n;
                });

        /// <summary>
        /// The default is 12. The value is used only while Text is empty.
        /// </summary>
        public static readonly BindableProperty BoxSizeProperty =
            BindableProperty.Create(nameof(BoxSize), typeof(double), typeof(CheckBox), 12d,
                propertyChanged: (b, o, n) => ((CheckBox)b).UpdateBoxSize());

        public CheckBox()
        {
            BorderWidth = 1;
            // propertyChanged does not run for default values, so the default size is applied here
            // once.
            UpdateBoxSize();
        }

        public Color BoxColor
        {
            get => (Color)GetValue(BoxColorProperty);
            set => SetValue(BoxColorProperty, value);
        }

        public Color CheckedColor
        {
            get => (Color)GetValue(CheckedColorProperty);
            set => SetValue(CheckedColorProperty, value);
        }

        public double BoxSize
        {
            get => (double)GetValue(BoxSizeProperty);
            set => SetValue(BoxSizeProperty, value);
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // A Text change can switch between the fixed box size and automatic sizing.
            if (propertyName == TextProperty.PropertyName)
                UpdateBoxSize();
        }

        void UpdateBoxSize()
        {
            // -1 clears the size request, so the text decides the size. Text "OK" gives -1. Empty
            // Text with BoxSize 12 gives 12 by 12.
            var size = string.IsNullOrEmpty(Text) ? BoxSize : -1;
            WidthRequest = size;
            HeightRequest = size;
        }
    }
}
