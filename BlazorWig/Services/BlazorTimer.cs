/*
 * Wraps a System.Timers.Timer and re-raises its ticks as a parameterless OnElapsed event.
 */
using System;
using System.Timers;

namespace BlazorWig.Services
{
    public class BlazorTimer
    {
        private Timer _timer;

        public BlazorTimer()
        {
            _timer = new Timer();
        }

        public void SetTimer(double interval)
        {
            _timer.Interval = interval;
            // Each call adds another Elapsed handler and starts the timer, so two calls fire
            // OnElapsed twice per tick.
            _timer.Elapsed += NotifyTimerElapsed;
            _timer.Enabled = true;
        }

        public bool Enabled { get => _timer.Enabled; set => _timer.Enabled = value; }

        public event Action OnElapsed;

        private void NotifyTimerElapsed(object source, ElapsedEventArgs e)
        {
            OnElapsed?.Invoke();
        }
    }
}
