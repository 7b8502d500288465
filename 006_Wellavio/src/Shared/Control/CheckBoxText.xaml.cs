/*
 * A Xamarin.Forms view that shows text as a selectable choice and keeps a checked state that a tap
 * can flip. Its appearance and command values are bindable properties, so XAML can bind them. Each
 * CLR wrapper reads through GetValue and writes through SetValue after an equality guard. The tap
 * handler flips IsChecked, and the IsChecked change callback raises CheckedChanged with the new
 * value, so listeners hear of a change from a tap, from code or from a two-way binding. Taps do
 * nothing while the view is disabled or Uncheckable is false.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Shared.Control
{
    /// <summary>
    /// 選択肢コントロール
    /// </summary>
    public partial class CheckBoxText : ContentView
    {
        /// <summary>
        /// Color Bindable Archtech 
        /// </summary>
        public static readonly BindableProperty ColorProperty
            = BindableProperty.Create("Color", typeof(Color), typeof(CheckBoxText), Color.Default, BindingMode.OneWay);

        /// <summary>
        /// Command Bindable Archtech 
        /// </summary>
        public static readonly BindableProperty CommandProperty
            = BindableProperty.Create("Command", typeof(ICommand), typeof(CheckBoxText), default(ICommand), BindingMode.OneWay);

        /// <summary>
        /// CommandParameter Bindable Archtech 
        /// </summary>
        public static readonly BindableProperty CommandParameterProperty
            = BindableProperty.Create("CommandParameter", typeof(object), typeof(CheckBoxText), default(object), BindingMode.OneWay);

        /// <summary>
        /// BorderColor Bindable Archtech 
        /// </summary>
        public static readonly BindableProperty BorderColorProperty
            = BindableProperty.Create("BorderColor", typeof(Color), typeof(CheckBoxText), Color.Default, BindingMode.OneWay);

        /// <summary>
        /// Text Bindable Archtech 
        /// </summary>
        public static readonly BindableProperty TextProperty
            = BindableProperty.Create("Text", typeof(string), typeof(CheckBoxText), default(string), BindingMode.OneWay);

        /// <summary>
        /// FontSize Bindable Archtech 
        /// </summary>
        public static new readonly BindableProperty FontSizeProperty
            = BindableProperty.Create("FontSize", typeof(double), typeof(CheckBoxText), Device.GetNamedSize(NamedSize.Default, typeof(Label)), BindingMode.OneWay);

        /// <summary>
        /// TextColor Bindable Archtech 
        /// </summary>
        public static new readonly BindableProperty TextColorProperty
            = BindableProperty.Create("TextColor", typeof(Color), typeof(CheckBoxText), Color.Default, BindingMode.OneWay);

        /// <summary>
        /// LabelBackgroundColor Bindable Archtech 
        /// </summary>
        public static readonly BindableProperty LabelBackgroundColorProperty
            = BindableProperty.Create("LabelBackgroundColor", typeof(Color), typeof(CheckBoxText), Color.Default, BindingMode.OneWay);

        /// <summary>
        /// SelectBorderColor Bindable Archtech 
        /// </summary>
        public static readonly BindableProperty SelectBorderColorProperty
            = BindableProperty.Create("SelectBorderColor", typeof(Color), typeof(CheckBoxText), Color.Default, BindingMode.OneWay);

        /// <summary>
        /// SelectColor Bindable Archtech 
        /// </summary>
        public static readonly BindableProperty SelectColorProperty
            = BindableProperty.Create("SelectColor", typeof(Color), typeof(CheckBoxText), Color.Default, BindingMode.OneWay);

        /// <summary>
        /// BorderWidth Bindable Archtech 
        /// </summary>
        public static readonly BindableProperty BorderWidthProperty
            = BindableProperty.Create("BorderWidth", typeof(double), typeof(CheckBoxText), 0.0, BindingMode.OneWay);

        /// <summary>
        /// SelectTextColor Bindable Archtech 
        /// </summary>
        public static readonly BindableProperty SelectTextColorProperty
            = BindableProperty.Create("SelectTextColor", typeof(Color), typeof(CheckBoxText), Color.Default, BindingMode.OneWay);

        /// <summary>
        /// CornerRadius Bindable Archtech 
        /// </summary>
        public static readonly BindableProperty CornerRadiusProperty
            = BindableProperty.Create("CornerRadius", typeof(Thickness), typeof(CheckBoxText), default(Thickness), BindingMode.OneWay);

        /// <summary>
        /// IsChecked Bindable Archtech 
        /// </summary>
        public static readonly BindableProperty IsCheckedProperty
            = BindableProperty.Create("IsChecked", typeof(bool), typeof(CheckBoxText), false, BindingMode.TwoWay, propertyChanged: (b,o,n) => { var c = (CheckBoxText)b; c.CheckedChanged?.Invoke(c, (bool)n); });

        /// <summary>
        /// Uncheckable Bindable Archtech 
        /// </summary>
        public static readonly BindableProperty UncheckableProperty
            = BindableProperty.Create("Uncheckable", typeof(bool), typeof(CheckBoxText), true, BindingMode.OneWay);

        /// <summary>
        /// Check on change
        /// </summary>
        public event EventHandler<bool> CheckedChanged;
        
        /// <summary>
        /// Constructor
        /// </summary>
        public CheckBoxText()
        {
            // Builds the children declared in this partial class's XAML markup; those elements do
            // not exist until this call has run.
            InitializeComponent();
        }

        /// <summary>
        /// Color
        /// </summary>
        public Color Color
        {
            // Reads from the bindable property store, so a value set by a binding or by a direct
            // SetValue shows here even though it never passed through this wrapper's setter.
            get => (Color)GetValue(ColorProperty);
            set
            {
                // Color is a struct with value equality, so assigning the same color again, such
                // as Color.Default over Color.Default, returns before any change notification.
                if (Color == value) return;
                SetValue(ColorProperty, value);
                // With no argument the caller's member name is used, so this raises
                // PropertyChanged for "Color"; every other wrapper below relies on the same rule.
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Command
        /// </summary>
        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set
            {
                // object.Equals copes with null on either side, so clearing an already null
                // command returns early without calling Equals on a null reference; otherwise the
                // command's own Equals decides.
                if (object.Equals(Command, value)) return;
                SetValue(CommandProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Command Parameter
        /// </summary>
        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set
            {
                // Value types arrive boxed, and object.Equals compares them by value, so setting
                // the int 3 when 3 is already stored counts as no change.
                if (object.Equals(CommandParameter, value)) return;
                SetValue(CommandParameterProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Border Color
        /// </summary>
        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set
            {
                if (BorderColor == value) return;
                SetValue(BorderColorProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Text
        /// </summary>
        public string Text
        {
            get => (string)GetValue(TextProperty);
            set
            {
                // The ordinal comparison treats two nulls as equal and letter case as significant,
                // so "Yes" over "yes" is a change while null over null is not.
                if (string.Equals(Text, value, StringComparison.Ordinal)) return;
                SetValue(TextProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Font Size
        /// </summary>
        [Xamarin.Forms.TypeConverter(typeof(FontSizeConverter))]
        public new double FontSize
        {
            // Because of the FontSizeConverter attribute, XAML can give a named size such as Large
            // or a plain number; the default is the platform's default Label size, computed once
            // when the static fields are initialized.
            get => (double)GetValue(FontSizeProperty);
            set
            {
                if (FontSize == value) return;
                SetValue(FontSizeProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Text Color
        /// </summary>
        public new Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set
            {
                if (TextColor == value) return;
                SetValue(TextColorProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Label Background Color
        /// </summary>
        public Color LabelBackgroundColor
        {
            get => (Color)GetValue(LabelBackgroundColorProperty);
            set
            {
                if (LabelBackgroundColor == value) return;
                SetValue(LabelBackgroundColorProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Select Border Color
        /// </summary>
        public Color SelectBorderColor
        {
            get => (Color)GetValue(SelectBorderColorProperty);
            set
            {
                if (SelectBorderColor == value) return;
                SetValue(SelectBorderColorProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Select Color
        /// </summary>
        public Color SelectColor
        {
            get => (Color)GetValue(SelectColorProperty);
            set
            {
                if (SelectColor == value) return;
                SetValue(SelectColorProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Border Width
        /// </summary>
        public double BorderWidth
        {
            get => (double)GetValue(BorderWidthProperty);
            set
            {
                // BorderWidth starts at 0.0 and is compared exactly, so 1.0 over 1.0 returns
                // early, but 1.0000001 over 1.0 counts as a change.
                if (BorderWidth == value) return;
                SetValue(BorderWidthProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Select Text Color
        /// </summary>
        public Color SelectTextColor
        {
            get => (Color)GetValue(SelectTextColorProperty);
            set
            {
                if (SelectTextColor == value) return;
                SetValue(SelectTextColorProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Corner Radius
        /// </summary>
        public Thickness CornerRadius
        {
            // CornerRadius is typed as Thickness, so XAML text such as 4 becomes 4 on all four
            // sides; default(Thickness) is zero on every side.
            get => (Thickness)GetValue(CornerRadiusProperty);
            set
            {
                if (CornerRadius == value) return;
                SetValue(CornerRadiusProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Checked or Not
        /// </summary>
        public bool IsChecked
        {
            get => (bool)GetValue(IsCheckedProperty);
            set
            {
                // Assigning the value already held returns here, so this setter does not raise
                // CheckedChanged for a repeated value.
                if (IsChecked == value) return;
                // SetValue runs the change callback registered on IsCheckedProperty, which raises
                // CheckedChanged with the new bool. Handlers of that event therefore run before
                // OnPropertyChanged below. The property is TwoWay, so the new value is also
                // written back to a bound source.
                SetValue(IsCheckedProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Uncheckableか
        /// </summary>
        public bool Uncheckable
        {
            // Uncheckable defaults to true, so taps toggle the state unless a caller sets it to
            // false.
            get => (bool)GetValue(UncheckableProperty);
            set
            {
                if (Uncheckable == value) return;
                SetValue(UncheckableProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Has the usual event-handler shape of sender and EventArgs, so it can be attached to a
        /// tap or click event; neither argument is read.
        /// </summary>
        public void OnCheckBoxTapped(object sender, EventArgs e)
        {
            // IsEnabled comes from VisualElement. A disabled view ignores taps, but code or a
            // binding can still change IsChecked.
            if (!IsEnabled) return;
            // When Uncheckable is false every tap returns here, so the state stays as it is in
            // both directions, whether checked or not.
            if (!Uncheckable) return;
            // Goes through the wrapper, so the value flips. For example, false becomes true,
            // CheckedChanged(this, true) is raised, and the TwoWay binding pushes true back to its
            // source.
            IsChecked = !IsChecked;
        }
    }
}
