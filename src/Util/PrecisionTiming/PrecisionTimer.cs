using System;
using System.Diagnostics;
using System.Threading;
using BlockMania.Util.PrecisionTiming.Base;

namespace BlockMania.Util.PrecisionTiming
{
    /// <summary>
    /// Timer in managed code. One background thread waits out each interval and runs the callback
    /// itself, so ticks never overlap; the intervals are counted from the start, so they do not
    /// drift.
    /// </summary>
    public class PrecisionTimer
    {
        private readonly ManualResetEvent stopSignal = new ManualResetEvent(false);
        private Thread thread;
        private Action callback;
        private int interval;
        private int delay;
        private int resolution;
        private bool skipMissedTicks;
        private TimerMode mode;

        /// <summary>
        /// How many milliseconds a tick may come late before the ticks it missed are skipped.
        /// </summary>
        public void SetResolution(int milliseconds)
        {
            resolution = milliseconds;
        }

        /// <summary>
        /// The callback runs first after delay milliseconds, then every interval milliseconds
        /// unless mode is OneShot.
        /// </summary>
        public void SetInterval(Action callback, int interval, bool skipMissedTicks, int delay, TimerMode mode, bool startNow)
        {
            this.callback = callback;
            this.interval = interval;
            this.skipMissedTicks = skipMissedTicks;
            this.delay = delay;
            this.mode = mode;
            if (startNow) Start();
        }

        public void Start()
        {
            stopSignal.Reset();
            thread = new Thread(Run) { IsBackground = true };
            thread.Start();
        }

        /// <summary>
        /// Returns once a tick that is running has ended; no tick starts after that.
        /// </summary>
        public void Stop()
        {
            stopSignal.Set();
            thread?.Join();
        }

        private void Run()
        {
            Stopwatch clock = Stopwatch.StartNew();
            long due = delay;

            while (!stopSignal.WaitOne((int)Math.Max(0, due - clock.ElapsedMilliseconds)))
            {
                callback();
                if (mode == TimerMode.OneShot) return;

                due += interval;
                if (skipMissedTicks && clock.ElapsedMilliseconds - due > resolution) due = clock.ElapsedMilliseconds;
            }
        }
    }
}
