/*
 * A Grid that works as a pressable button: it shrinks to ScaleFactor when a touch begins and
 * returns to full size when the touch ends or is cancelled. When a touch completes, it runs
 * Command with CommandParameter and raises Tapped. The constructor attaches AnimatableButtonEffect
 * next to the three touch callbacks. TappedCommand is a second route that plays the whole
 * shrink-and-restore animation itself before doing the same command and event work. Every path
 * does nothing while IsEnabled is false.
 */
using System;
using System.Windows.Input;
using Wellavio.Shared.Effect;
using Wellavio.Shared.Interface;
using Xamarin.Forms;

namespace Wellavio.Shared.Control
{
    public class AnimateGridButton : Grid, IAnimatableTouch
    {
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(AnimateGridButton), default(object), BindingMode.TwoWay);
        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set
            {
                // Returning early on an equal value avoids a redundant SetValue and a duplicate
                // PropertyChanged notification.
                if (object.Equals(CommandParameter, value)) return;
                SetValue(CommandParameterProperty, value);
                OnPropertyChanged(nameof(CommandParameter));
            }
        }

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(AnimateGridButton), default(ICommand), BindingMode.TwoWay);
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
        /// A new Command is built on each read. Its handler awaits only the shrink to ScaleFactor,
        /// and ContinueWith starts the restore to scale 1 without awaiting it, so Command and
        /// Tapped can run while the grid is still growing back.
        /// </summary>
        public ICommand TappedCommand => new Command(async (obj) => {
            if (!IsEnabled)
                return;

            await this.ScaleTo(ScaleFactor, 65, Easing.CubicInOut)
                .ContinueWith(x => this.ScaleTo(1, 65, Easing.CubicInOut));

            if (Command != null && Command.CanExecute(CommandParameter))
                Command.Execute(CommandParameter);

            // Here the grid itself is the sender, whereas TouchesEnded passes the element it was
            // given.
            Tapped?.Invoke(this, new TappedEventArgs(CommandParameter));
        });
        public event EventHandler Tapped;

        /// <summary>
        /// Scale used while pressed: 0.8 shrinks the grid to 80% of its size over a 65 ms
        /// animation.
        /// </summary>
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

        public AnimateGridButton()
        {
            Effects.Add(new AnimatableButtonEffect());
        }

        public virtual void TouchesBegan()
        {
            if (!IsEnabled)
                return;

            this.ScaleTo(ScaleFactor, 65, Easing.CubicInOut);
        }

        public virtual void TouchesCancelled()
        {
            if (!IsEnabled)
                return;

            this.ScaleTo(1, 65, Easing.CubicInOut);
        }

        /// <summary>
        /// Awaits the 65 ms return to full size, then executes Command only if CanExecute allows it
        /// for the current CommandParameter. Tapped is raised with the given sender either way.
        /// </summary>
        public virtual async void TouchesEnded(Element sender)
        {
            if (!IsEnabled)
                return;

            await this.ScaleTo(1, 65, Easing.CubicInOut);

            if (Command != null && Command.CanExecute(CommandParameter))
                Command.Execute(CommandParameter);

            Tapped?.Invoke(sender, new TappedEventArgs(CommandParameter));
        }
    }
}
