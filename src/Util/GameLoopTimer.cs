/*
 * Runs the game loop: one shared precision timer repeatedly calls GlobalController.HandleGameTick
 * at the INTERVAL period from Start until Stop.
 */
using System.Windows.Forms;
using BlockMania.Global;

namespace BlockMania.Util
{
    internal static class GameLoopTimer
    {
        private const int RESOLUTION = 30;
        private const int INTERVAL = 30;

        private static readonly PrecisionTiming.PrecisionTimer timer = new PrecisionTiming.PrecisionTimer();

        internal static void Start()
        {
            timer.SetResolution(RESOLUTION);
            timer.SetInterval(GlobalController.HandleGameTick, INTERVAL, true, 0, PrecisionTiming.Base.TimerMode.Periodic, false);
            timer.Start();
        }

        internal static void Stop()
        {
            // Called from the main window when it closes.
            timer.Stop();
        }
    }
}
