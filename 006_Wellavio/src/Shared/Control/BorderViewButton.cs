/*
 * An SfBorder that works as a button with two optional press cues: switching the background to
 * PressColor and shrinking to ScaleFactor. Each cue is skipped while it holds its default value,
 * Color.Default or 1.0. TouchesBegan records the current BackgroundColor in _normalColor, and
 * TouchesCancelled and TouchesEnded write it back, so a press must begin before it ends for the
 * right colour to be restored. A completed press runs Command with CommandParameter when
 * CanExecute allows it, then raises Tapped. The Color property feeds BackgroundColor, and
 * AutoCornerRadius makes the border pill-shaped on every layout pass.
 */
using System;
using System.Windows.Input;
using Wellavio.Shared.Effect;
using Wellavio.Shared.Interface;
using Syncfusion.XForms.Border;
using Xamarin.Forms;

namespace Wellavio.Shared.Control
{
    public class BorderViewButton : SfBorder, IAnimatableTouch
    {
        /// <summary>
        /// When true, OnSizeAllocated sets CornerRadius to half the height on every size
        /// allocation, so the rounding follows height changes.
        /// </summary>
        public static readonly BindableProperty AutoCornerRadiusProperty = BindableProperty.Create(nameof(AutoCornerRadius), typeof(bool), typeof(BorderViewButton), default(bool), BindingMode.TwoWay);
        public bool AutoCornerRadius
        {
            get { return (bool)GetValue(AutoCornerRadiusProperty); }
            set
            {
                if (AutoCornerRadius == value) return;
                SetValue(AutoCornerRadiusProperty, value);
                OnPropertyChanged(nameof(AutoCornerRadius));
            }
        }

        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(BorderViewButton), default(object), BindingMode.TwoWay);
        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set
            {
                if (object.Equals(CommandParameter, value)) return;
                SetValue(CommandParameterProperty, value);
                OnPropertyChanged(nameof(CommandParameter));
            }
        }

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(BorderViewButton), default(ICommand), BindingMode.TwoWay);
        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set
            {
                if (object.Equals(Command, value)) return;
                SetValue(CommandProperty, value);
                OnPropertyChanged(nameof(Command));
            }
        }

        /// <summary>
        /// Background colour captured when a press begins. It stays Color.Default until the first
        /// press.
        /// </summary>
        private Color _normalColor = Color.Default;

        public static readonly BindableProperty PressColorProperty = BindableProperty.Create(nameof(PressColor), typeof(Color), typeof(BorderViewButton), Color.Default, BindingMode.TwoWay);
        public Color PressColor
        {
            get { return (Color)GetValue(PressColorProperty); }
            set
            {
                if (PressColor == value) return;
                SetValue(PressColorProperty, value);
                OnPropertyChanged(nameof(PressColor));
            }
        }

        /// <summary>
        /// Setting Color copies the new value into BackgroundColor. The press handling reads and
        /// writes BackgroundColor, so it starts from this value.
        /// </summary>
        public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(BorderViewButton), Color.Default, BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) =>
        {
            var obj = (BorderViewButton)bindable;
            obj.BackgroundColor = (Color)newValue;

            if (obj.BackgroundColor == Color.Default)
            {
                obj.BackgroundColor = (Color)newValue;
            }
        });
        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set
            {
                if (Color == value) return;
                SetValue(ColorProperty, value);
                OnPropertyChanged(nameof(Color));
            }
        }

        /// <summary>
        /// The default 1.0 means no scaling: the touch callbacks compare against 1.0 and skip the
        /// animation entirely. A value such as 0.9 shrinks the border to 90% for 65 ms.
        /// </summary>
        private double scaleFactor = 1.0;
        public double ScaleFactor
        {
            get { return scaleFactor; }
            set
            {
                if (scaleFactor == value) return;

                scaleFactor = value;
                OnPropertyChanged(nameof(ScaleFactor));
            }
        }

        public event EventHandler Tapped;

        public BorderViewButton()
        {
            Effects.Add(new AnimatableButtonEffect());
            // The border starts transparent, so only the background colour shows until BorderColor
            // is set.
            BorderColor = Color.Transparent;
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if (AutoCornerRadius)
                CornerRadius = (float)height / 2;
        }

        public virtual void TouchesBegan()
        {
            if (!IsEnabled)
                return;

            // The colour is captured even when PressColor is Color.Default, so a release always
            // writes back the colour that was showing when the press began.
            _normalColor = BackgroundColor;
            if (PressColor != Color.Default)
                BackgroundColor = PressColor;

            // The shrink is not awaited, so the background switch appears at once while the scale
            // animates.
            if (ScaleFactor != 1.0f)
                this.ScaleTo(ScaleFactor, 65, Easing.CubicInOut);
        }

        public virtual void TouchesCancelled()
        {
            if (!IsEnabled)
                return;

            // This restores the colour captured in TouchesBegan without running the command or
            // raising Tapped.
            BackgroundColor = _normalColor;

            if (ScaleFactor != 1.0f)
                this.ScaleTo(1, 65, Easing.CubicInOut);
        }

        public virtual async void TouchesEnded(Element sender)
        {
            if (!IsEnabled)
                return;

            BackgroundColor = _normalColor;

            // The restore is awaited only when a shrink was started, so with the default
            // ScaleFactor the command runs right after the colour reset.
            if (ScaleFactor != 1.0f)
                await this.ScaleTo(1, 65, Easing.CubicInOut);

            if (Command != null && Command.CanExecute(CommandParameter))
                Command.Execute(CommandParameter);

            // Tapped fires even when Command is null or CanExecute returned false.
            Tapped?.Invoke(sender, new TappedEventArgs(CommandParameter));
        }
    }
}
