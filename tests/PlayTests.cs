/*
 * Drives the game as a player would, pressing keys on the form and giving ticks by hand, then
 * checks the screen, the falling block, cells of Gamefield.grid, the high score and pixels of the
 * canvas.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BlockMania.GeneralStates.Screen_02_Play;
using BlockMania.GeneralStates.Screen_03_Settings;
using BlockMania.Global;
using BlockMania.Util;
using BlockMania.View;
using Xunit;
using Screen = BlockMania.Global.Screen;

namespace BlockMania.Tests
{
    public class PlayTests : GameTest
    {
        [Fact]
        public void The_program_starts_on_the_home_screen_in_a_1015x800_window()
        {
            Assert.Equal("BlockMania", form.Text);
            Assert.Equal(new Size(1015, 800), form.ClientSize);

            Tick();
            Assert.Equal(Screen.HOME, GlobalController.screen);
            Assert.True(DrawsOnThePanel(), "the texts of the home screen");
        }

        [Fact]
        public void F1_runs_the_blinds_and_a_block_falls_at_the_start_level()
        {
            SettingStorage.speed = 42;
            Tap(Keys.F1);
            Tick(8);
            // Eight ticks into the transition its black blinds cover this point near the top of
            // the panel.
            Assert.Equal(Color.Black.ToArgb(), PixelAt(500, 5).ToArgb());

            TickUntil(() => GlobalController.screen == Screen.PLAY && Gamefield.IsErEenBlockOpHetGamefield());
            Assert.Equal(42, BlockSpeed.speed);
            int row = FallingBlock.offset.row;
            Tick(15);
            Assert.True(FallingBlock.offset.row >= row + 3);
        }

        [Fact]
        public void The_keys_move_rotate_flip_and_drop_the_block()
        {
            StartGame(5);
            // Shape 5 is three tiles wide, so OffsetTool gives (10 - 3) / 2 = 3 on the ten columns
            // 0 to 9.
            Assert.Equal(3, FallingBlock.offset.col);

            Tap(Keys.Left);
            Tap(Keys.A);
            Assert.Equal(1, FallingBlock.offset.col);
            Tap(Keys.Right);
            Tap(Keys.D);
            Assert.Equal(3, FallingBlock.offset.col);

            Tap(Keys.Up);
            // A quarter turn clockwise of XXX over X.. reads each old column from bottom to top.
            Assert.Equal(new[] { "XX", ".X", ".X" }, Shape());
            Tap(Keys.W);
            Assert.Equal(new[] { "..X", "XXX" }, Shape());
            Tap(Keys.Return);
            Assert.Equal(new[] { "X..", "XXX" }, Shape());
            Tap(Keys.Space);
            Assert.Equal(new[] { "..X", "XXX" }, Shape());

            Tap(Keys.Down);
            Tap(Keys.S);
            Assert.Equal(2, FallingBlock.offset.row);
        }

        [Fact]
        public void A_held_key_repeats_and_nothing_moves_through_a_wall_or_a_landed_tile()
        {
            StartGame(0);
            Tap(Keys.Up);
            form.Press(Keys.Right);
            Tick(25);
            form.Release(Keys.Right);
            Assert.Equal(9, FallingBlock.offset.col);

            Tap(Keys.Up);
            // Turned flat at column 9 the bar would reach column 12, so the rotation is refused
            // and it stays upright.
            Assert.Equal(new[] { "X", "X", "X", "X" }, Shape());

            Gamefield.grid[2, 8] = 5;
            Tap(Keys.Left);
            Assert.Equal(9, FallingBlock.offset.col);

            // The bar fills rows 0 to 3; with row 4 taken below it, Down lands it, its tiles enter
            // the grid as code 1, and the 5 beneath is left.
            Gamefield.grid[4, 9] = 5;
            Tap(Keys.Down);
            Assert.Equal(1, Gamefield.grid[3, 9]);
            Assert.Equal(5, Gamefield.grid[4, 9]);
        }

        [Fact]
        public void T_steps_the_preview_to_the_next_block()
        {
            StartGame(0);
            PreviewField.SetBlockByNumber(5);
            Tap(Keys.T);
            Assert.Equal(6, PreviewField.GetBlock().number);
            Tap(Keys.T);
            // CreateNextBlock wraps: (6 + 1) % 7 = 0.
            Assert.Equal(0, PreviewField.GetBlock().number);
        }

        [Fact]
        public void A_full_row_is_marked_wiped_removed_and_scored()
        {
            SettingStorage.speed = 3;
            StartGame(0);
            // Row 19 lacks columns 3 to 6, where the flat bar falls, and the tile at row 18 must
            // drop into row 19 once that row goes.
            foreach (int col in new[] { 0, 1, 2, 7, 8, 9 }) Gamefield.grid[19, col] = 2;
            Gamefield.grid[18, 0] = 5;

            Block first = FallingBlock;
            form.Press(Keys.Down);
            TickUntil(() => FallingBlock != first);
            form.Release(Keys.Down);

            // First the full row shows as marked, then it goes and the row above moves down.
            TickUntil(() => Gamefield.grid[19, 9] > 100);
            TickUntil(() => Gamefield.grid[19, 0] == 5);
            Assert.All(Enumerable.Range(1, 9), col => Assert.Equal(0, Gamefield.grid[19, col]));
            Assert.Equal(0, Gamefield.grid[18, 0]);
            // One row at level 3 gives 40 × 3 = 120.
            Assert.Equal(40 * 3, SettingStorage.hiScoreNew);
        }

        [Fact]
        public void ESC_pauses_and_resumes_the_game()
        {
            SettingStorage.speed = 42;
            StartGame(1);
            Tap(Keys.Escape);
            int row = FallingBlock.offset.row;
            Tick(10);
            Assert.Equal(row, FallingBlock.offset.row);

            Tap(Keys.Escape);
            Tick(10);
            Assert.True(FallingBlock.offset.row > row);
        }

        [Fact]
        public void Game_over_shows_when_a_new_block_has_no_room_and_ESC_goes_home()
        {
            StartGame(1);
            // The square starts at columns 4 and 5 and lands on this tile in rows 0 and 1, so the
            // next block has no room.
            Gamefield.grid[2, 4] = 1;
            Tap(Keys.Down);
            Assert.Null(FallingBlock);
            Assert.Equal(Color.DarkRed.ToArgb(), PixelAt(250, 200).ToArgb());

            Tap(Keys.Escape);
            Assert.Equal(Screen.HOME, GlobalController.screen);
        }

        [Fact]
        public void The_high_score_outlives_a_restart()
        {
            SettingStorage.hiScoreNew = 1200;
            Restart();
            Assert.Equal(1200, SettingStorage.hiScore);

            // On the next save max(1200, 800) = 1200 is written, so a lower session score leaves
            // the stored one.
            SettingStorage.hiScoreNew = 800;
            Restart();
            Assert.Equal(1200, SettingStorage.hiScore);
        }

        private static string[] Shape()
        {
            // Writes the matrix in the X and dot notation of SHAPES, one string per row.
            return FallingBlock.matrix.Select(row => string.Concat(row.Select(cell => cell == 0 ? '.' : 'X'))).ToArray();
        }
    }
}
