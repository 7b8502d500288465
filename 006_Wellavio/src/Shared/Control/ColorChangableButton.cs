/*
 * A ShapeView that works as a button, signalling a press by switching its fill Color to PressColor
 * and shrinking to ScaleFactor. Either cue is left out while it holds its default value,
 * Color.Default or 1.0. TouchesBegan records the fill in _normalColor, and TouchesCancelled and
 * TouchesEnded put it back. A completed press then runs Command with CommandParameter when
 * CanExecute allows it and raises Tapped. AutoCornerRadius rounds only Box shapes into a pill on
 * each layout pass.
 */
using System;
using System.Windows.Input;
using Wellavio.Shared.Effect;
using Wellavio.Shared.Interface;
using Xamarin.Forms;
using XFShapeView;

namespace Wellavio.Shared.Control
{
    /// <summary>
    /// Color changable button.
    /// </summary>
    public partial class ColorChangableButton : ShapeView, IAnimatableTouch
    {
        /// <summary>
        /// Takes effect only when ShapeType is Box; other shape types keep the CornerRadius they
        /// were given.
        /// </summary>
        public static readonly BindableProperty AutoCornerRadiusProperty = BindableProperty.Create(nameof(AutoCornerRadius), typeof(bool), typeof(ColorChangableButton), default(bool), BindingMode.TwoWay);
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

        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(ColorChangableButton), default(object), BindingMode.TwoWay);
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

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ColorChangableButton), default(ICommand), BindingMode.TwoWay);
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
        /// Fill colour captured when a press begins and restored on release or cancel. It stays
        /// Color.Default until the first press.
        /// </summary>
        private Xamarin.Forms.Color _normalColor = Xamarin.Forms.Color.Default;

        public static readonly BindableProperty PressColorProperty = BindableProperty.Create(nameof(PressColor), typeof(Color), typeof(ColorChangableButton), Color.Default, BindingMode.TwoWay);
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
        /// The default 1.0 disables the shrink. A value such as 0.95 scales the shape to 95% over a
        /// 65 ms animation and back on release.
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

        public ColorChangableButton()
        {
            Effects.Add(new AnimatableButtonEffect());
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if (ShapeType == ShapeType.Box && AutoCornerRadius)
                CornerRadius = (float)height / 2;
        }

        public virtual void TouchesBegan()
        {
            if (!IsEnabled)
                return;

            // This reads ShapeView's fill Color rather than BackgroundColor, so a background set
            // separately is not changed during a press.
            _normalColor = Color;
            if (PressColor != Xamarin.Forms.Color.Default)
                Color = PressColor;

            if (ScaleFactor != 1.0f)
                this.ScaleTo(ScaleFactor, 65, Easing.CubicInOut);
        }

        public virtual void TouchesCancelled()
        {
            if (!IsEnabled)
                return;

            // Writes back the fill captured in TouchesBegan; a cancelled touch runs no command and
            // raises no Tapped.
            Color = _normalColor;

            if (ScaleFactor != 1.0f)
                this.ScaleTo(1, 65, Easing.CubicInOut);
        }

        public virtual async void TouchesEnded(Element sender)
        {
            if (!IsEnabled)
                return;

            Color = _normalColor;

            // Awaited only when a shrink was started, so the command waits for the 65 ms restore
            // only in that case.
            if (ScaleFactor != 1.0f)
                await this.ScaleTo(1, 65, Easing.CubicInOut);

            // Execute is skipped when Command is null or CanExecute returns false, but Tapped
            // below still fires with the given sender.
            if (Command != null && Command.CanExecute(CommandParameter))
                Command.Execute(CommandParameter);

            Tapped?.Invoke(sender, new TappedEventArgs(CommandParameter));
        }
    }
}
