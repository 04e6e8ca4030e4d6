/*
 * Builds every part of the game once, holds the last input the form mapped, and runs each tick of
 * the game loop. A tick reads that input, asks whether it is a new press, clears the canvas, lets
 * the current screen draw and react, applies the keys that change screens, then shows the frame.
 * The screen field decides which screen gets the tick, and the switch methods reset a screen as it
 * is entered.
 */
using System.Windows.Forms;
using BlockMania.GeneralStates.Screen_01_Home;
using BlockMania.GeneralStates.Screen_02_Play;
using BlockMania.GeneralStates.Screen_03_Settings;
using BlockMania.GeneralStates.Screen_04_Help;
using BlockMania.Util;
using BlockMania.View;

namespace BlockMania.Global
{
    /// <summary>
    /// Sets up the game, keeps the input that the form last mapped, and hands every tick of the
    /// game loop to the current screen.
    /// </summary>
    internal static class GlobalController
    {
        private static readonly RepetitionChecker repetitionChecker = new RepetitionChecker();
        private static UserInput userInput = UserInput.NONE;
        internal static Screen screen;

        internal static void Init(Panel panel)
        {
            // The settings file's path comes first, then its values, since the settings screen's
            // Init reads them to set its boxes.
            ResourceLocator.Init();
            SettingStorage.LoadSettings();
            FontManager.Init();
            GlobalCanvas.Init(panel);
            Gamefield.Init();
            BlockSpeed.Init();
            ScoreManager.Init();
            PreviewField.SetRandomBlock();
            Screen_1_Home.Init();
            Screen_2_Play.Init();
            Screen_3_Settings.Init();
            Screen_4_Help.Init();
            SwitchToHome();
            // The timer starts last, so no tick reaches a screen whose Init has not run.
            GameLoopTimer.Start();
        }

        internal static void SetUserInput(UserInput input)
        {
            userInput = input;
        }

        internal static void HandleGameTick()
        {
            // One copy per tick, so the screen and HandleScreenKeys see the same input even if the
            // form sets a new one meanwhile.
            UserInput input = userInput;
            bool isNotRepeating = repetitionChecker.IsNotRepeating(input);

            GlobalCanvas.Clear();
            switch (screen)
            {
                case Screen.HOME: Screen_1_Home.HandleGameTick(input, isNotRepeating); break;
                case Screen.PLAY: Screen_2_Play.HandleGameTick(input, isNotRepeating); break;
                case Screen.SETTINGS: Screen_3_Settings.HandleGameTick(input, isNotRepeating); break;
                case Screen.HELP: Screen_4_Help.HandleGameTick(input, isNotRepeating); break;
            }
            if (isNotRepeating) HandleScreenKeys(input);
            GlobalCanvas.Show();
        }

        /// <summary>
        /// Runs after the screen's own tick, so an ESC that the game-over overlay took to go home
        /// no longer finds the play screen to pause.
        /// </summary>
        private static void HandleScreenKeys(UserInput input)
        {
            switch (input)
            {
                case UserInput.SWITCH_TO_HOME: SwitchToHome(); break;
                // Settings and help are entered without a reset; only home and play are reset when
                // entered.
                case UserInput.SWITCH_TO_SETTINGS: screen = Screen.SETTINGS; break;
                case UserInput.SWITCH_TO_HELP: screen = Screen.HELP; break;
                case UserInput.ESCAPE: if (screen == Screen.PLAY) Screen_2_Play.TogglePause(); break;
            }
        }

        internal static void SwitchToHome()
        {
            screen = Screen.HOME;
            Screen_1_Home.Reset();
        }

        internal static void SwitchToPlay()
        {
            screen = Screen.PLAY;
            Screen_2_Play.Reset();
        }
    }
}
