/*
 * Draws the pause overlay. Four blinking lines read "press 'ESC' to continue", each centred on the
 * gamefield and stacked 60 apart, over a red bordered box that shows only while the first line's
 * toggle is on. Init must run before Reset or HandleGameTick. The handler only draws; leaving
 * pause goes through Screen_2_Play.TogglePause.
 */
using BlockMania.Util;
using System.Drawing;
using BlockMania.Global;

namespace BlockMania.GeneralStates.Screen_02_Play
{
    internal static class State_03_Paused
    {
        private static TextBlinking text01;
        private static TextBlinking text02;
        private static TextBlinking text03;
        private static TextBlinking text04;

        private const int SPACER = 60;

        private static int width;
        private static int height;


        internal static void Init()
        {
            string text = "press";

            Font fontLarge = FontManager.font_65;

            int y = 205;
            int x = Tools.CalculateXforStringOnGamefield(text, fontLarge);

            text01 = new TextBlinking(text, fontLarge, GlobalColors.BRUSH_WHITE, 1000, x, y);

            text = "'ESC'";
            // Each line's y is the previous line's y plus SPACER, giving 205, 265, 325 and 385.
            y = text01.y + SPACER;
            x = Tools.CalculateXforStringOnGamefield(text, fontLarge);

            text02 = new TextBlinking(text, fontLarge, GlobalColors.BRUSH_YELLOW, 1000, x, y);

            text = "to";
            y = text02.y + SPACER;
            x = Tools.CalculateXforStringOnGamefield(text, fontLarge);

            text03 = new TextBlinking(text, fontLarge, GlobalColors.BRUSH_WHITE, 1000, x, y);

            text = "continue";
            y = text03.y + SPACER;
            x = Tools.CalculateXforStringOnGamefield(text, fontLarge);

            text04 = new TextBlinking(text, fontLarge, GlobalColors.BRUSH_WHITE, 1000, x, y);

            // The box is sized from the last word alone: its width plus 20, and three line heights
            // plus 65.
            SizeF size = Tools.GetStringSize(text, fontLarge);

            width = (int)(size.Width + 20);
            height = (int)((size.Height * 3) + 65);
        }


        internal static void Reset()
        {
            text01.Reset();
            text02.Reset();
            text03.Reset();
            text04.Reset();
        }


        internal static void HandleGameTick()
        {
            Draw();
        }


        private static void Draw()
        {
            // The box is drawn before the text so the words paint over it, and it blinks with
            // text01 through text01.toggle. The -55 and -10 offsets place its corner left of and
            // above the first line.
            if (text01.toggle) Tools.DrawRectangleWithBorderAndFill(text01.x - 55, text01.y - 10, width, height, 2, GlobalColors.GAME_FIELD_BORDER_COLOR, GlobalColors.BRUSH_RED);

            text01.HandleGameTick();
            text02.HandleGameTick();
            text03.HandleGameTick();
            text04.HandleGameTick();
        }
    }
}
