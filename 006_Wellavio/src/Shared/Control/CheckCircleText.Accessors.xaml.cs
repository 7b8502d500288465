/*
 * Exposes the control's bindable properties as CLR properties and turns a tap into a change of
 * check state. Each setter returns early when the new value equals the current one. Otherwise it
 * stores the value through SetValue and raises PropertyChanged under its own name through
 * OnPropertyChanged's caller name. OnCheckBoxTapped flips IsChecked through the setter, so the
 * IsCheckedProperty change callback raises CheckedChanged before TapChanged is raised. Uncheckable
 * decides whether tapping can clear a checked control.
 */
using System;
using XFShapeView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Shared.Control
{
    public partial class CheckCircleText : ContentView
    {
        // DataText
        public object DataText
        {
            get { return GetValue(DataTextProperty); }
            set
            {
                // The static object.Equals handles null on either side, so assigning null to an
                // already-null DataText does nothing, and boxed values compare through their own
                // Equals.
                if (Equals(DataText, value)) return;
                SetValue(DataTextProperty, value);
                OnPropertyChanged();
            }
        }

        // BoxSize
        public double BoxSize
        {
            get { return (double)GetValue(BoxSizeProperty); }
            set
            {
                if (BoxSize == value)
                    return;

                SetValue(BoxSizeProperty, value);
                OnPropertyChanged();
            }
        }

        // Color
        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set
            {
                if (Color == value)
                    return;

                SetValue(ColorProperty, value);
                OnPropertyChanged();
            }
        }

        // Border Color
        public Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            set
            {
                if (BorderColor == value)
                    return;

                SetValue(BorderColorProperty, value);
                OnPropertyChanged();
            }
        }

        // Text
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set
            {
                // The comparison is ordinal, so two nulls count as equal, and strings that differ
                // only in case still cause an update.
                if (string.Equals(Text, value, StringComparison.Ordinal))
                    return;

                SetValue(TextProperty, value);
                OnPropertyChanged();
            }
        }

        // TextColor
        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set
            {
                if (TextColor == value)
                    return;

                SetValue(TextColorProperty, value);
                OnPropertyChanged();
            }
        }

        // TextSize
        public double TextSize
        {
            get { return (double)GetValue(TextSizeProperty); }
            set
            {
                if (TextSize == value)
                    return;

                SetValue(TextSizeProperty, value);
                OnPropertyChanged();
            }
        }


        // SelectBorderColor
        public Color SelectBorderColor
        {
            get { return (Color)GetValue(SelectBorderColorProperty); }
            set
            {
                if (SelectBorderColor == value)
                    return;

                SetValue(SelectBorderColorProperty, value);
                OnPropertyChanged();
            }
        }

        // SelectColor
        public Color SelectColor
        {
            get { return (Color)GetValue(SelectColorProperty); }
            set
            {
                if (SelectColor == value)
                    return;

                SetValue(SelectColorProperty, value);
                OnPropertyChanged();
            }
        }

        // SelectTextColor
        public Color SelectTextColor
        {
            get { return (Color)GetValue(SelectTextColorProperty); }
            set
            {
                if (SelectTextColor == value)
                    return;

                SetValue(SelectTextColorProperty, value);
                OnPropertyChanged();
            }
        }

        // IsChecked
        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set
            {
                if (IsChecked == value)
                    return;

                // SetValue runs the IsCheckedProperty change callback, which raises CheckedChanged
                // with the new value before the OnPropertyChanged call below.
                SetValue(IsCheckedProperty, value);
                OnPropertyChanged();
            }
        }

        // Uncheckable
        public bool Uncheckable
        {
            get { return (bool)GetValue(UncheckableProperty); }
            set
            {
                if (Uncheckable == value)
                    return;

                SetValue(UncheckableProperty, value);
                OnPropertyChanged();
            }
        }

        // Event
        public event EventHandler<bool> CheckedChanged;
        /// <summary>
        /// Raised only after a tap that actually changed IsChecked, and it carries the tap's
        /// EventArgs rather than the new state.
        /// </summary>
        public event EventHandler TapChanged;

        public void OnCheckBoxTapped(object sender, EventArgs e)
        {
            // A disabled control ignores taps entirely, so nothing changes and neither event
            // fires.
            if (!IsEnabled) return;
            // When Uncheckable is false, a checked control stays checked: with IsChecked true and
            // Uncheckable false this returns with no events. With the default Uncheckable true, a
            // tap toggles in both directions.
            if (IsChecked && !Uncheckable) return;
            // Going through the setter makes CheckedChanged fire before TapChanged. For example,
            // false becomes true, CheckedChanged(true) fires, and then TapChanged fires.
            IsChecked = !IsChecked;
            TapChanged?.Invoke(this, e);
        }

        public CheckCircleText()
        {
            // Builds the XAML-declared content of this partial class.
            InitializeComponent();
        }
    }
}
