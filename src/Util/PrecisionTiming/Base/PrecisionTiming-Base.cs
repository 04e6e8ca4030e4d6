/*
 * Holds timer capability bounds in sequential layout for native interop, plus the timer modes.
 */
using System.Runtime.InteropServices;

namespace BlockMania.Util.PrecisionTiming.Base
{
    [StructLayout(LayoutKind.Sequential)]
    public struct TimerCapabilities
    {
        public int PeriodMinimum;
        public int PeriodMaximum;
    }

    public enum TimerMode { OneShot, Periodic, PeriodicSemaphore }
}
