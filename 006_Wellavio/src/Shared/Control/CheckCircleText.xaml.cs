/*
 * Declares the bindable properties behind the accessors, with their defaults and binding modes.
 * Colours default to Color.Default, sizes to 0.0, Text and DataText to null, IsChecked to false
 * and Uncheckable to true. The double defaults are written as 0.00 because BindableProperty.Create
 * rejects a default whose type differs from the declared type, so an int 0 would throw. Only
 * IsChecked binds TwoWay by default and has a change callback, which raises CheckedChanged for
 * every change.
 */
using Xamarin.Forms;

namespace Wellavio.Shared.Control
{
    public partial class CheckCircleText : ContentView
    {
        /// <summary>
        /// DataText
        /// </summary>
        public static readonly BindableProperty DataTextProperty = BindableProperty.Create(nameof(DataText), typeof(object), typeof(CheckCircleText), null, BindingMode.OneWay);

        /// <summary>
        /// BoxSize
        /// </summary>
        public static readonly BindableProperty BoxSizeProperty = BindableProperty.Create(nameof(BoxSize), typeof(double), typeof(CheckCircleText), 0.00, BindingMode.OneWay, null, null);

        /// <summary>
        /// Color
        /// </summary>
        public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(CheckCircleText), Color.Default, BindingMode.OneWay, null, null);

        /// <summary>
        /// BorderColor
        /// </summary>
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(CheckCircleText), Color.Default, BindingMode.OneWay, null, null);

        /// <summary>
        /// Text
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(CheckCircleText), null, BindingMode.OneWay, null, null);

        /// <summary>
        /// TextColor
        /// </summary>
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(CheckCircleText), Color.Default, BindingMode.OneWay, null, null);

        /// <summary>
        /// TextSize
        /// </summary>
        public static readonly BindableProperty TextSizeProperty = BindableProperty.Create(nameof(TextSize), typeof(double), typeof(CheckCircleText), 0.00, BindingMode.OneWay, null, null);

        /// <summary>
        /// SelectBorderColor
        /// </summary>
        public static readonly BindableProperty SelectBorderColorProperty = BindableProperty.Create(nameof(SelectBorderColor), typeof(Color), typeof(CheckCircleText), Color.Default, BindingMode.OneWay, null, null);

        /// <summary>
        /// SelectColor
        /// </summary>
        public static readonly BindableProperty SelectColorProperty = BindableProperty.Create(nameof(SelectColor), typeof(Color), typeof(CheckCircleText), Color.Default, BindingMode.OneWay, null, null);

        /// <summary>
        /// SelectTextColor
        /// </summary>
        public static readonly BindableProperty SelectTextColorProperty = BindableProperty.Create(nameof(SelectTextColor), typeof(Color), typeof(CheckCircleText), Color.Default, BindingMode.OneWay, null, null);

        /// <summary>
        /// IsChecked
        /// </summary>
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(CheckCircleText), false, BindingMode.TwoWay, null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                // The callback is registered for CheckCircleText, so the cast holds. Xamarin.Forms
                // calls it only when the stored value actually changes, so setting the same value
                // twice raises nothing.
                var control = (CheckCircleText)bindable;
                // Reports the new state to subscribers. This also fires when a binding pushes a
                // value from its source, which bypasses both the CLR setter and OnCheckBoxTapped.
                control.CheckedChanged?.Invoke(control, (bool)newValue);
            });

        /// <summary>
        /// Uncheckable
        /// </summary>
        public static readonly BindableProperty UncheckableProperty = BindableProperty.Create(nameof(Uncheckable), typeof(bool), typeof(CheckCircleText), true, BindingMode.OneWay, null, null);
    }
}
