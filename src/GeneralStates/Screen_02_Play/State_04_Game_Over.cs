/*
 * Shows a blinking game-over box on the gamefield and returns to the home screen on a fresh ESC
 * press or when the 10000 Delay expires, whichever comes first. Reset must be called on entering
 * the state so the timeout starts then. Init builds the text and the box size once.
 */
using BlockMania.Global;
using BlockMania.Util;
using System.Drawing;

namespace BlockMania.GeneralStates.Screen_02_Play
{
    internal static class State_04_Game_Over
    {
        private static TextBlinking text01;

        private static readonly Delay delay = new Delay(10000);

        private static int width;
        private static int height;


        internal static void Init()
        {
            Font largeFont = FontManager.font_65;

            // The text is centred on the gamefield at a fixed y of 205.
            int x = Tools.CalculateXforStringOnGamefield("game over", largeFont);

            text01 = new TextBlinking("game over", largeFont, GlobalColors.BRUSH_YELLOW, 1000, x, 205);

            SizeF size = Tools.GetStringSize("game over", largeFont);

            // The box is the text size plus 30 wide and plus 45 high, and Draw places it 20 left
            // of and above the text.
            width = (int)(size.Width + 30);
            height = (int)(size.Height + 45);
        }


        internal static void Reset()
        {
            delay.Reset();
            text01.Reset();
        }


        internal static void HandleGameTick(UserInput input, bool isNotRepeating)
        {
            HandleInput(input, isNotRepeating);
            Draw();

            if (delay.HasExpired()) SwitchToHomeScreen();
        }


        private static void HandleInput(UserInput input, bool isNotRepeating)
        {
            // Only a fresh ESC counts; an input reported as repeating is ignored.
            if ((input == UserInput.ESCAPE) & isNotRepeating)
            {
                SwitchToHomeScreen();
            }
        }


        private static void SwitchToHomeScreen()
        {
            GlobalController.SwitchToHome();
        }


        private static void Draw()
        {
            // The box shows only while the text's toggle is on, so the box and text blink
            // together, with the text drawn on top.
            if (text01.toggle)
                Tools.DrawRectangleWithBorderAndFill(text01.x - 20, text01.y - 20, width, height, 2,
                    GlobalColors.GAME_FIELD_BORDER_COLOR, GlobalColors.BRUSH_RED);

            text01.HandleGameTick();
        }
    }
}
