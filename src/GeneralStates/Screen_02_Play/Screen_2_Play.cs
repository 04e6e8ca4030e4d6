/*
 * Runs the play screen as a state machine. Every tick it draws the preview field, gamefield and
 * scores, then hands the tick to one state handler chosen by playState, or to the pause overlay
 * while paused. Reset starts a game in INTRO, where the second half of the blinds transition plays
 * until Transition sets REGULAR. The regular state switches to ROW_REMOVAL when rows clear and to
 * GAME_OVER when a new block cannot be placed, and row removal returns to REGULAR when it is done.
 */
using BlockMania.Global;
using BlockMania.Util;
using BlockMania.View;

namespace BlockMania.GeneralStates.Screen_02_Play
{
    internal static class Screen_2_Play
    {
        private enum PlayState { INTRO, REGULAR, ROW_REMOVAL, PAUSED, GAME_OVER };

        private static readonly RepetitionChecker repetitionChecker = new RepetitionChecker();

        /// <summary>
        /// Pause is a flag kept apart from playState, so turning it off resumes whichever state was
        /// running.
        /// </summary>
        private static bool isGamePaused;
        private static PlayState playState;


        internal static void Init()
        {
            State_02_Row_Removal.Init();
            State_03_Paused.Init();
            State_04_Game_Over.Init();
        }


        internal static void Reset()
        {
            Gamefield.Reset();
            ScoreManager.Reset();
            BlockSpeed.Reset();

            playState = PlayState.INTRO;
            isGamePaused = false;
        }


        internal static void TogglePause()
        {
            isGamePaused = !isGamePaused;
            // The pause texts are reset on every toggle, both on and off.
            State_03_Paused.Reset();
        }


        internal static void SwitchToNormalState()
        {
            playState = PlayState.REGULAR;
        }


        internal static void HandleGameTick(UserInput input, bool isNotRepeating)
        {
            PreviewField.Render();
            Gamefield.Render();
            ScoreManager.Render();
            // The field and scores draw before the state handler, so the blinds, pause box and
            // game-over box paint over them.
            DistributeGameTick(input, isNotRepeating);
        }


        private static void DistributeGameTick(UserInput input, bool isNotRepeating)
        {
            // While paused no state handler runs, so input, drops and timers inside the states are
            // not served.
            if (isGamePaused)
            {
                State_03_Paused.HandleGameTick();
                return;
            }

            switch (playState)
            {
                case PlayState.INTRO: Screen_01_Home.Transition.TriggerPartTwo(); break;
                case PlayState.REGULAR: State_01_Regular.HandleGameTick(input, isNotRepeating); break;
                case PlayState.ROW_REMOVAL: State_02_Row_Removal.HandleGameTick(); break;
                case PlayState.PAUSED: State_03_Paused.HandleGameTick(); break;
                case PlayState.GAME_OVER: State_04_Game_Over.HandleGameTick(input, isNotRepeating); break;
            }
        }


        internal static void SwitchToRegularGamePlay()
        {
            playState = PlayState.REGULAR;
        }


        internal static void SwitchToRowRemoval()
        {
            // Init reads RowCheckTool.clearedRows again and restarts RowMarker in mark mode, so
            // each removal works on the rows found at the moment the block landed.
            State_02_Row_Removal.Init();
            playState = PlayState.ROW_REMOVAL;
        }


        internal static void SwitchToGameOver()
        {
            // Reset restarts the game-over timeout, so each game over gets its full delay.
            State_04_Game_Over.Reset();
            playState = PlayState.GAME_OVER;
        }
    }
}
