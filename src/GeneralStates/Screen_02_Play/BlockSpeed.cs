/*
 * Holds the current level and turns it into the fall interval of the active block through the
 * shared DELAY, which State_01_Regular polls to decide when to drop the block a row. Reset loads
 * the level from SettingStorage.speed, and Increase and Decrease clamp it to 1..MAX_SPEED. All
 * three update DELAY at once, so the new interval applies at the next check. ScoreManager reads
 * speed both for points and for the level display.
 */
using BlockMania.GeneralStates.Screen_03_Settings;
using BlockMania.Util;

namespace BlockMania.GeneralStates.Screen_02_Play
{
    internal static class BlockSpeed
    {
        private const int START_DELAY = 2000;

        internal const int MAX_SPEED = 42;

        internal static int speed;
        /// <summary>
        /// Starts at 2000 until Init or Reset sets the interval from the stored level.
        /// </summary>
        internal static readonly Delay DELAY = new Delay(START_DELAY);

        internal static void Init()
        {
            Reset();
        }

        internal static void Reset()
        {
            // The stored level is not clamped here; a value outside 1..42 is kept as speed, and
            // GetDelayTime returns 2000 for it.
            speed = SettingStorage.speed;
            DELAY.SetTimeToPause(GetDelayTime());
        }


        internal static void Increase()
        {
            speed++;
            // Level-ups past the top leave speed at 42, the fastest interval of 65.
            if (speed > MAX_SPEED) speed = MAX_SPEED;
            DELAY.SetTimeToPause(GetDelayTime());
        }

        internal static void Decrease()
        {
            speed--;
            // A decrease never goes below level 1, whose interval is 2000.
            if (speed < 1) speed = 1;
            DELAY.SetTimeToPause(GetDelayTime());
        }


        /// <summary>
        /// Maps level to interval in shrinking steps. It goes down by 100 to 500 at level 16, then
        /// by 50 to 300 at level 20, by 25 to 150 at level 26, by 10 to 100 at level 31, by 5 to 70
        /// at level 37, and by 1 to 65 at level 42. For example, level 18 gives 400. Any other
        /// value, including 0, gives 2000.
        /// </summary>
        private static double GetDelayTime()
        {
            switch (speed)
            {
                case 01: return 2000;
                case 02: return 1900;
                case 03: return 1800;
                case 04: return 1700;
                case 05: return 1600;
                case 06: return 1500;
                case 07: return 1400;
                case 08: return 1300;
                case 09: return 1200;
                case 10: return 1100;
                case 11: return 1000;
                case 12: return 900;
                case 13: return 800;
                case 14: return 700;
                case 15: return 600;
                case 16: return 500;
                case 17: return 450;
                case 18: return 400;
                case 19: return 350;
                case 20: return 300;
                case 21: return 275;
                case 22: return 250;
                case 23: return 225;
                case 24: return 200;
                case 25: return 175;
                case 26: return 150;
                case 27: return 140;
                case 28: return 130;
                case 29: return 120;
                case 30: return 110;
                case 31: return 100;
                case 32: return 95;
                case 33: return 90;
                case 34: return 85;
                case 35: return 80;
                case 36: return 75;
                case 37: return 70;
                case 38: return 69;
                case 39: return 68;
                case 40: return 67;
                case 41: return 66;
                case 42: return 65;
                default: return 2000;
            }
        }
    }
}
