/*
 * Drives the game with simulated function-key taps and checks the current screen, the stored
 * settings and sampled screen pixels. The Screen alias selects the game's own Screen type over the
 * Windows Forms class of the same name.
 */
using System.Drawing;
using System.Windows.Forms;
using BlockMania.GeneralStates.Screen_02_Play;
using BlockMania.GeneralStates.Screen_03_Settings;
using BlockMania.Global;
using Xunit;
using Screen = BlockMania.Global.Screen;

namespace BlockMania.Tests
{
    public class ScreenTests : GameTest
    {
        [Fact]
        public void F3_opens_settings_where_F5_and_F6_set_the_start_level_within_1_to_42()
        {
            Tap(Keys.F3);
            Assert.Equal(Screen.SETTINGS, GlobalController.screen);
            Tap(Keys.F5);
            Assert.Equal(1, SettingStorage.speed);
            // After the first F5 gives 1, F6 raises the start level by one and F5 lowers it by
            // one, so 1 + 1 + 1 - 1 = 2.
            Tap(Keys.F6);
            Tap(Keys.F6);
            Tap(Keys.F5);
            Assert.Equal(2, SettingStorage.speed);

            Tap(Keys.F2);
            // The new game's block speed takes the stored start level of 2.
            StartGame(0);
            Assert.Equal(2, BlockSpeed.speed);

            // Setting 42 directly and then pressing F6 shows that the upper limit holds.
            SettingStorage.speed = 42;
            Tap(Keys.F3);
            Tap(Keys.F6);
            Assert.Equal(42, SettingStorage.speed);
        }

        [Fact]
        public void F7_and_F8_switch_level_up_and_F9_shows_and_hides_the_grid()
        {
            Tap(Keys.F3);
            Tap(Keys.F8);
            Assert.False(SettingStorage.levelUp);
            Tap(Keys.F7);
            Assert.True(SettingStorage.levelUp);

            Tap(Keys.F2);
            StartGame(0);
            // With the grid shown, (70, 400) has the grid colour. Once F9 hides the grid, the same
            // pixel is black.
            Assert.Equal(GlobalColors.GAME_FIELD_GRID_COLOR.ToArgb(), PixelAt(70, 400).ToArgb());

            Tap(Keys.F3);
            Tap(Keys.F9);
            Tap(Keys.F2);
            StartGame(0);
            Assert.Equal(Color.Black.ToArgb(), PixelAt(70, 400).ToArgb());
        }

        [Fact]
        public void The_settings_outlive_a_restart()
        {
            Tap(Keys.F3);
            Tap(Keys.F6);
            Tap(Keys.F8);
            Tap(Keys.F9);
            // Speed 2, level-up off and the hidden grid must all survive the restart.
            Restart();
            Assert.Equal(2, SettingStorage.speed);
            Assert.False(SettingStorage.levelUp);
            Assert.False(SettingStorage.showGrid);
        }

        [Fact]
        public void F4_opens_help_and_F2_or_ESC_go_home_from_settings_and_help()
        {
            foreach (Keys screenKey in new[] { Keys.F3, Keys.F4 })
            {
                // Each of the four screen and home-key pairs starts from home, and both screens
                // paint (30, 30) dark red.
                foreach (Keys homeKey in new[] { Keys.F2, Keys.Escape })
                {
                    Tap(screenKey);
                    Assert.Equal(screenKey == Keys.F3 ? Screen.SETTINGS : Screen.HELP, GlobalController.screen);
                    Assert.Equal(Color.DarkRed.ToArgb(), PixelAt(30, 30).ToArgb());
                    Tap(homeKey);
                    Assert.Equal(Screen.HOME, GlobalController.screen);
                }
            }
        }
    }
}
