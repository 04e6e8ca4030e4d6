/*
 * Animates horizontal blinds for the switch from home to play. TriggerPartOne grows them step by
 * step until the panel is covered and then switches to play. TriggerPartTwo, called from the play
 * screen's intro state, shrinks them back. Both halves share transitionStep and one Delay, so part
 * two starts from where part one stopped, one past TRANSITION_STEP_MAX.
 */
using BlockMania.Global;
using BlockMania.GeneralStates.Screen_02_Play;
using BlockMania.GeneralStates.Screen_03_Settings;
using BlockMania.GeneralStates.Screen_04_Help;
using BlockMania.Util;

namespace BlockMania.GeneralStates.Screen_01_Home
{
    internal static class Transition
    {
        private const int TRANSITION_STEP_MIN = 0;
        private const int TRANSITION_STEP_MAX = 10;
        private const int LAMEL_AANTAL = 12;
        private const int LAMEL_HOOGTE = 65;
        private const int LAMEL_GROW_SIZE = 6;

        private static int transitionStep = TRANSITION_STEP_MIN;
        private static readonly Delay delay = new Delay(75);


        internal static void TriggerPartOne()
        {
            DrawTransitionBlinds();

            if (delay.HasExpired())
            {
                // Steps advance only when the 75 delay expires, so the Delay sets the animation
                // speed, not the tick rate.
                transitionStep++;
            }

            // Passing the max triggers the switch in the same tick, leaving transitionStep at 11
            // for TriggerPartTwo to count down from.
            if (transitionStep > TRANSITION_STEP_MAX)
            {
                Screen_1_Home.SwitchToNormalState();
                GlobalController.SwitchToPlay();
            }
        }


        internal static void TriggerPartTwo()
        {
            DrawTransitionBlinds();

            if (delay.HasExpired())
            {
                transitionStep--;
            }

            // Once the step drops below zero, play, settings and help all return to their regular
            // state.
            if (transitionStep < TRANSITION_STEP_MIN)
            {
                Screen_2_Play.SwitchToNormalState();
                Screen_3_Settings.SwitchToNormalState();
                Screen_4_Help.SwitchToNormalState();
            }
        }


        private static void DrawTransitionBlinds()
        {
            // Each blind is 6 high per step. For example, step 10 gives 60 and step 11 gives 66,
            // just over LAMEL_HOOGTE of 65, so neighbouring blinds overlap and the panel is
            // covered.
            int height = LAMEL_GROW_SIZE * transitionStep;

            // The loop includes LAMEL_AANTAL, so it draws 13 blinds; the last starts at y = 12 *
            // 65 = 780, the panel height.
            for (int i = 0; i <= LAMEL_AANTAL; i++)
            {
                int y = i * LAMEL_HOOGTE;

                GlobalCanvas.canvas.FillRectangle(GlobalColors.BRUSH_TRANSITION_BLINDS, 0, y, GlobalData.PANEL_WIDTH, height);
            }
        }
    }
}
