/*
 * Checks game rules directly on the shared game state: clearing full rows, scoring and level-up,
 * and the precision timer's ticks. Each test first resets the state it reads so that earlier tests
 * cannot change its result.
 */
using System;
using System.Linq;
using System.Threading;
using BlockMania.GeneralStates.Screen_02_Play;
using BlockMania.GeneralStates.Screen_03_Settings;
using BlockMania.Util.BlockTools;
using BlockMania.Util.PrecisionTiming;
using BlockMania.Util.PrecisionTiming.Base;
using BlockMania.View;
using Xunit;

namespace BlockMania.Tests
{
    public class RuleTests : GameTest
    {
        [Fact]
        public void Full_rows_are_removed_top_to_bottom_and_the_rows_above_shift_down()
        {
            Gamefield.Reset();
            for (int col = 0; col < 10; col++)
            {
                Gamefield.grid[17, col] = 1;
                Gamefield.grid[19, col] = 2;
            }
            // Rows 18 and 16 keep one cell each. Once full rows 17 and 19 go, (18,0) drops one row
            // to 19 and (16,5) drops two rows to 18.
            Gamefield.grid[18, 0] = 3;
            Gamefield.grid[16, 5] = 4;

            Assert.True(RowCheckTool.HasGamefieldClearedRows());
            Assert.Equal(new[] { 17, 19 }, RowCheckTool.clearedRows);
            RowRemover.RemoveRows(RowCheckTool.clearedRows);

            Assert.Equal(3, Gamefield.grid[19, 0]);
            Assert.Equal(4, Gamefield.grid[18, 5]);
            Assert.Equal(2, Gamefield.grid.Cast<int>().Count(cell => cell != 0));
            Assert.False(RowCheckTool.HasGamefieldClearedRows());
        }

        [Fact]
        public void Points_are_40_times_level_times_factor_and_the_level_goes_up_every_10_rows()
        {
            ScoreManager.Init();
            ScoreManager.Reset();
            SettingStorage.speed = 3;
            BlockSpeed.Reset();

            // At level 3, four rows give 40 × 3 × 30 = 3600. Two rows give 300 and three give 900,
            // which makes the factors 2.5 and 7.5.
            ScoreManager.AddRows(4);
            Assert.Equal(3600, SettingStorage.hiScoreNew);
            ScoreManager.AddRows(2);
            ScoreManager.AddRows(3);
            Assert.Equal(3600 + 300 + 900, SettingStorage.hiScoreNew);
            Assert.Equal(3, BlockSpeed.speed);
            // This single row is the tenth cleared. It still scores at level 3 (40 × 3 = 120), and
            // the speed rises to 4 only afterwards.
            ScoreManager.AddRows(1);
            Assert.Equal(4800 + 120, SettingStorage.hiScoreNew);
            Assert.Equal(4, BlockSpeed.speed);

            SettingStorage.levelUp = false;
            ScoreManager.AddRows(4);
            ScoreManager.AddRows(4);
            ScoreManager.AddRows(4);
            Assert.Equal(4, BlockSpeed.speed);
        }

        [Fact]
        public void Timer_ticks_do_not_overlap_and_Stop_waits_for_the_running_tick()
        {
            PrecisionTimer timer = new PrecisionTimer();
            int running = 0, most = 0, ticks = 0;
            timer.SetResolution(30);
            timer.SetInterval(() =>
            {
                // Tracks how many callbacks run at once. Each one sleeps 50 ms, longer than the
                // interval of 10, so overlapping ticks would push this above 1.
                most = Math.Max(most, Interlocked.Increment(ref running));
                Thread.Sleep(50);
                ticks++;
                Interlocked.Decrement(ref running);
            }, 10, true, 0, TimerMode.Periodic, false);

            timer.Start();
            Thread.Sleep(300);
            timer.Stop();
            int ticksAtStop = ticks;
            // Stop has returned only after the running tick finished, and no tick fires
            // afterwards.
            Assert.Equal(0, running);
            Thread.Sleep(100);

            Assert.Equal(ticksAtStop, ticks);
            Assert.True(ticks >= 3);
            Assert.Equal(1, most);
        }
    }
}
