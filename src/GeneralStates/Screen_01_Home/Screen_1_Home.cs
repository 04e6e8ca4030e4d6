/*
 * Draws the home screen each tick and waits for the play-switch input. Once that input arrives,
 * the screen stops handling input and runs the blinds transition every tick until control passes
 * to the play screen. Init must run before any tick, since it builds the four text objects that
 * Draw and Reset use. screenState alone decides between input handling and transition, and
 * Transition puts it back to REGULAR when the blinds finish closing.
 */
using System.Drawing;
using BlockMania.Global;
using BlockMania.Util;

namespace BlockMania.GeneralStates.Screen_01_Home
{
    internal static class Screen_1_Home
    {
        private enum ScreenState { REGULAR, OUTRO }
        private static ScreenState screenState;

        private static TextStatic textBlockMania;
        private static TextBlinking textStart;
        private static TextStatic textSettings;
        private static TextStatic textHelp;


        internal static void Init()
        {
            string text = "BlockMania";
            Font largeFont = FontManager.font_150;

            // The title and start prompt are centred horizontally by
            // Tools.CalculateXforStringOnPanel; only their y is fixed, at 90 and 350.
            int y = 90;
            int x = Tools.CalculateXforStringOnPanel(text, largeFont);

            textBlockMania = new TextStatic(text, largeFont, GlobalColors.BRUSH_YELLOW, x, y);

            text = "press 'F1' to start";
            largeFont = FontManager.font_65;

            y = 350;
            x = Tools.CalculateXforStringOnPanel(text, largeFont);

            // Passes 1000 as the blink interval to TextBlinking; Reset restarts this object alone
            // among the four.
            textStart = new TextBlinking(text, largeFont, GlobalColors.BRUSH_WHITE, 1000, x, y);

            Font smallFont = FontManager.font_40;

            text = "settings : F3";
            // The settings and help hints share y = 720 and sit at fixed x positions, 20 on the
            // left and 795 on the right, instead of being centred.
            y = 720;
            x = 20;

            textSettings = new TextStatic(text, smallFont, GlobalColors.BRUSH_PINK, x, y);

            text = "help : F4";
            x = 795;

            textHelp = new TextStatic(text, smallFont, GlobalColors.BRUSH_PINK, x, y);
        }


        internal static void Reset()
        {
            textStart.Reset();
        }


        internal static void HandleGameTick(UserInput input, bool isNotRepeating)
        {
            // Drawing comes before the state switch, so during the outro the blinds from
            // Transition paint over the home text.
            Draw();

            switch (screenState)
            {
                case ScreenState.REGULAR:
                    HandleInput(input, isNotRepeating);
                    break;

                case ScreenState.OUTRO:
                    Transition.TriggerPartOne();
                    break;
            }
        }


        private static void HandleInput(UserInput input, bool isNotRepeating)
        {
            // Only a fresh press counts; an input reported as repeating (isNotRepeating false) is
            // ignored.
            if (input != UserInput.NONE && isNotRepeating)
            {
                if (input == UserInput.SWITCH_TO_PLAY)
                {
                    SwitchToOutroState();
                }
            }
        }


        private static void SwitchToOutroState()
        {
            screenState = ScreenState.OUTRO;
        }


        internal static void SwitchToNormalState()
        {
            screenState = ScreenState.REGULAR;
        }


        private static void Draw()
        {
            textBlockMania.HandleGameTick();

            // The blinking start prompt is hidden once the outro begins, while the title and both
            // hints keep drawing.
            if (screenState == ScreenState.REGULAR) textStart.HandleGameTick();

            textSettings.HandleGameTick();
            textHelp.HandleGameTick();
        }
    }
}
