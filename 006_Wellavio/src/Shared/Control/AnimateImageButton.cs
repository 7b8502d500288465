/*
 * A cached image that works as a button. A press either swaps in PressImageSource or, when none is
 * set, shrinks the image to ScaleFactor. Releasing restores the image and size, then runs Command
 * with CommandParameter and raises Tapped. TouchesBegan saves the current Source in
 * _originalSource, and TouchesCancelled and TouchesEnded put it back, so those two depend on
 * TouchesBegan having run first for the same touch. All touch handling is skipped while IsEnabled
 * is false.
 */
using System;
using System.Windows.Input;
using FFImageLoading.Forms;
using Wellavio.Shared.Effect;
using Wellavio.Shared.Interface;
using Xamarin.Forms;

namespace Wellavio.Shared.Control
{
    public class AnimateImageButton : CachedImage, IAnimatableTouch
    {
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(AnimateImageButton), default(object), BindingMode.TwoWay);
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

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(AnimateImageButton), default(ICommand), BindingMode.TwoWay);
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

        private string _pressImageSource;
        public string PressImageSource
        {
            get { return _pressImageSource; }
            set
            {
                // The comparison is ordinal, so a value that differs only in letter case counts as
                // a change and raises PropertyChanged.
                if (string.Equals(_pressImageSource, value, StringComparison.Ordinal)) return;
                _pressImageSource = value;
                OnPropertyChanged(nameof(PressImageSource));
            }
        }

        public event EventHandler Tapped;
        private double scaleFactor = 0.8;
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

        /// <summary>
        /// Holds the image shown before the press. It is written only when PressImageSource is
        /// non-empty and is kept until the next such press.
        /// </summary>
        ImageSource _originalSource;

        public AnimateImageButton()
        {
            Effects.Add(new AnimatableButtonEffect());
        }

        public virtual void TouchesBegan()
        {
            if (!IsEnabled)
                return;

            if (!string.IsNullOrEmpty(PressImageSource))
            {
                _originalSource = this.Source;
                // Xamarin.Forms' implicit string-to-ImageSource conversion turns the string into a
                // URI source when it is an absolute URI, and into a file source otherwise.
                this.Source = PressImageSource;
            }
            else
            {
                // The image swap and the shrink are alternatives. With PressImageSource set, the
                // scale is left untouched, and the later ScaleTo(1) has nothing to undo.
                this.ScaleTo(ScaleFactor, 65, Easing.CubicInOut);
            }
        }

        public virtual void TouchesCancelled()
        {
            if (!IsEnabled)
                return;

            // The scale-back is not awaited, so the original image returns at once while the size
            // animation is still running.
            this.ScaleTo(1, 65, Easing.CubicInOut);

            if (!string.IsNullOrEmpty(PressImageSource))
            {
                this.Source = _originalSource;
            }
        }

        public virtual async void TouchesEnded(Element sender)
        {
            if (!IsEnabled)
                return;

            // Because this 65 ms restore is awaited, the original image returns and the command
            // runs only after the view is back at full size.
            await this.ScaleTo(1, 65, Easing.CubicInOut);

            if (!string.IsNullOrEmpty(PressImageSource))
            {
                this.Source = _originalSource;
            }

            if (Command != null && Command.CanExecute(CommandParameter))
                Command.Execute(CommandParameter);

            Tapped?.Invoke(sender, new TappedEventArgs(CommandParameter));
        }
    }
}
