using System;
using Xamarin.Forms;

namespace Wellavio.Shared.Core
{
    /// <summary>
    /// Calls back on the main thread every interval from Start until Stop. Start again after Stop
    /// restarts it; a second Start while running does nothing.
    /// </summary>
    public class CustomTimer
    {
        private readonly TimeSpan _interval;
        private readonly Action _callback;
        private bool _running;
        // Each Start gets a new number, so the tick loop of an earlier Start ends by itself.
        private int _generation;

        public CustomTimer(TimeSpan interval, Action callback)
        {
            _interval = interval;
            _callback = callback;
        }

        public void Start()
        {
            if (_running)
            {
                return;
            }
            _running = true;
            var generation = ++_generation;
            Device.StartTimer(_interval, () =>
            {
                if (!_running || generation != _generation)
                {
                    return false;
                }
                _callback();
                return _running && generation == _generation;
            });
        }

        public void Stop()
        {
            _running = false;
        }
    }
}
