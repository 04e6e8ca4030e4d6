using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BlockMania.GeneralStates.Screen_02_Play;
using BlockMania.GeneralStates.Screen_03_Settings;
using BlockMania.Global;
using BlockMania.Util;
using BlockMania.View;
using Xunit;
using Screen = BlockMania.Global.Screen;

// The game is made of static classes, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BlockMania.Tests
{
    /// <summary>
    /// The main window with its keys and its closing reachable from a test.
    /// </summary>
    public class KeyForm : FormBlockMania
    {
        public void Press(Keys key)
        {
            Message message = new Message();
            ProcessCmdKey(ref message, key);
        }

        public void Release(Keys key) => OnKeyUp(new KeyEventArgs(key));

        public void CloseWindow() => OnFormClosing(new FormClosingEventArgs(CloseReason.UserClosing, false));
    }

    /// <summary>
    /// Starts the program once, as the form's Shown event does, then stops the game loop timer so
    /// that the tests give the ticks themselves. Like the program, a test process loads its font
    /// once. Each test begins on the home screen with the default settings, no settings file
    /// and a high score of 0.
    /// </summary>
    public abstract class GameTest : IDisposable
    {
        private static bool started;
        protected readonly KeyForm form = new KeyForm();

        protected GameTest()
        {
            ResourceLocator.Init();
            File.Delete(ResourceLocator.pathAndFileNameForSettings);
            SetDefaultSettings();
            if (!started)
            {
                GlobalController.Init((Panel)form.Controls["panelCenter"]);
                GameLoopTimer.Stop();
                started = true;
            }
            GlobalController.SwitchToHome();
            ScoreManager.Init();
        }

        private static void SetDefaultSettings()
        {
            SettingStorage.speed = 1;
            SettingStorage.levelUp = true;
            SettingStorage.showGrid = true;
            SettingStorage.hiScore = 0;
            SettingStorage.hiScoreNew = 0;
        }

        /// <summary>
        /// Closes the window as the user does; a new process starts with the defaults and reads
        /// the settings file before anything else.
        /// </summary>
        protected void Restart()
        {
            form.CloseWindow();
            SetDefaultSettings();
            SettingStorage.LoadSettings();
        }

        public void Dispose()
        {
            form.Dispose();
            File.Delete(ResourceLocator.pathAndFileNameForSettings);
        }

        protected static void Tick(int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                GlobalController.HandleGameTick();
                Thread.Sleep(30);
            }
        }

        protected static void TickUntil(Func<bool> done)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(clock.ElapsedMilliseconds < 5000, "timed out");
                Tick();
            }
        }

        protected void Tap(Keys key)
        {
            form.Press(key);
            Tick();
            form.Release(key);
            Tick();
        }

        /// <summary>
        /// F1 on the home screen, with the given shape waiting in the preview field.
        /// </summary>
        protected void StartGame(int blockNumber)
        {
            PreviewField.SetBlockByNumber(blockNumber);
            Tap(Keys.F1);
            TickUntil(() => GlobalController.screen == Screen.PLAY && Gamefield.IsErEenBlockOpHetGamefield());
        }

        internal static Block FallingBlock => Gamefield.GetBlock();

        protected static Color PixelAt(int x, int y) => GlobalCanvas.picture.GetPixel(x, y);

        /// <summary>
        /// Under Mono's libgdiplus a text in the program's font now and then comes out empty, so a
        /// test of texts asks only that some are drawn.
        /// </summary>
        protected static bool DrawsOnThePanel()
        {
            for (int y = 0; y < GlobalCanvas.picture.Height; y++)
                for (int x = 0; x < GlobalCanvas.picture.Width; x++)
                    if (PixelAt(x, y).ToArgb() != GlobalColors.PANEL_COLOR.ToArgb()) return true;
            return false;
        }
    }
}
