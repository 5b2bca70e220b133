/*
 * Counts calls to Hit and, whenever the timer elapses, logs the count divided by the period as a
 * per-second rate at debug level, then resets the count. Nothing is logged until Start is called;
 * Stop and Restart zero the count, and Dispose releases the timer.
 */
using System;
using System.Timers;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Diagnostics
{
    public class RateLog : IDisposable
    {
        private int _hits;
        private readonly string _metricName;
        private readonly int _periodInSeconds;
        private readonly Timer _timer = new Timer();

        public RateLog(string metricName, int periodInSeconds)
        {
            if (periodInSeconds <= 0)
            {
                throw new ArgumentException("Period must be greater than zero.");
            }

            _metricName = metricName;
            _periodInSeconds = periodInSeconds;

            // The timer interval is in milliseconds, so a 5-second period becomes 5000.
            _timer.Interval = periodInSeconds * 1000;

            _hits = 0;

            _timer.Elapsed += timer_Elapsed;
        }

        public void Hit()
        {
            _hits++;
        }

        public void Start()
        {
            //if it's already running, ignore
            if (_timer.Enabled)
                return;

            _timer.Start();
        }

        public void Stop()
        {
            _timer.Stop();
            _hits = 0;
        }

        public void Restart()
        {
            _hits = 0;
            Stop();
            Start();
        }

        void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Reads the count, then zeroes it so the next period starts from nothing.
            int totalHits = _hits;
            _hits = 0;
            // Integer division truncates: 12 hits over a 5-second period logs 2/second.
            int totalPerSecond = totalHits/_periodInSeconds;

            Log.Debug(string.Format("{0} = {1}/second", _metricName, totalPerSecond));
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }

}
