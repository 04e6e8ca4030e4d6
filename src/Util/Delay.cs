/*
 * Times a pause by the wall clock, from a start time set at construction, by SetTimeToPause and by
 * Reset. HasExpired restarts the timing whenever it returns true, so polling it yields true about
 * once per pause.
 */
using System;

namespace BlockMania.Util
{
    internal class Delay
    {
        private DateTime startTime;
        private TimeSpan timeToPause; // pauze in milleseconds

        public Delay(double millisecondsToPause)
        {
            SetTimeToPause(millisecondsToPause);
        }

        // ********************

        internal void SetTimeToPause(double millisecondsToPause)
        {
            timeToPause = TimeSpan.FromMilliseconds(millisecondsToPause);
            Reset();
        }

        // ********************

        internal bool HasExpired()
        {
            // DateTime.Now follows the system clock, so changing the clock shortens or lengthens
            // the pause.
            TimeSpan timeSpan = DateTime.Now - startTime;
            // A pause of 0 or less expires on every call.
            if (timeSpan >= timeToPause)
            {
                Reset();
                return true;
            }
            return false;
        }

        // ********************

        internal bool IsPausing()
        {
            return !(HasExpired());
        }

        // ********************

        internal void Reset()
        {
            startTime = DateTime.Now;
        }
    }
}
