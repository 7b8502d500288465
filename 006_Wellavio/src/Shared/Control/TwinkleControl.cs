using System;
using Wellavio.Shared.Core;
using Xamarin.Forms;

namespace Wellavio.Shared.Control
{
    /// <summary>
    /// An image that blinks while Timer runs. TwinkleSpan is how long it has blinked.
    /// </summary>
    public class TwinkleControl : Image
    {
        static readonly TimeSpan Interval = TimeSpan.FromMilliseconds(500);

        public TwinkleControl()
        {
            Opacity = 0;
            Timer = new CustomTimer(Interval, () =>
            {
                TwinkleSpan += Interval;
                Opacity = Opacity > 0 ? 0 : 1;
            });
        }

        public CustomTimer Timer { get; }

        public TimeSpan TwinkleSpan { get; set; }
    }
}
