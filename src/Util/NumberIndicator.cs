/*
 * Draws a bordered box with a white caption, a yellow number right after it and a pink shortcut
 * label outside the box. The layout is fixed in the constructor from the caption width. SetNumber
 * only swaps the number's text, which the next tick draws.
 */
using System.Drawing;
using System.Windows.Forms;
using BlockMania.Global;

namespace BlockMania.Util
{
    internal class NumberIndicator
    {
        private readonly int x;
        private readonly int y;

        private readonly TextStatic label_01;
        private readonly TextStatic label_02;

        private readonly TextStatic labelShortcut;

        private readonly Font font = FontManager.font_50;

        private readonly int width;
        private readonly int height;

        private const int SPACER = 45;

        internal NumberIndicator(string text_01, string text_02, string shortcut,
            int x, int y)
        {
            this.x = x;
            this.y = y;

            // Determine proportional values.

            int w01 = (int)GlobalCanvas.canvas.MeasureString(text_01, font).Width;
            // The box width depends only on the caption, leaving 145 pixels for padding and the
            // number; a 200-pixel caption gives a 345-pixel box.
            width = w01 + 145;
            height = 120;

            /* x for both text blocks. */
            int xText = x + 30;

            /* y for one text block. */
            int yText = y + 30;

            label_01 = new TextStatic(text_01, font, GlobalColors.BRUSH_WHITE, xText, yText);

            // The number starts 10 pixels after the measured caption, at x + 30 + w01 + 10.
            label_02 = new TextStatic(text_02, font, GlobalColors.BRUSH_YELLOW, xText + w01 + 10, yText);

            labelShortcut = new TextStatic(shortcut, font, GlobalColors.BRUSH_PINK, x + width + 20, y + height - 70);
        }

        // ********************

        public void SetNumber(int level)
        {
            // Any int is accepted, and the box does not widen for longer numbers.
            label_02.text = level.ToString();
        }

        // ********************

        internal void HandleGameTick()
        {
            Draw();
        }

        // ********************

        private void Draw()
        {
            // Main block.
            Tools.DrawRectangleWithBorderAndFill(x, y, width, height, 2, GlobalColors.BRUSH_PINK, GlobalColors.BRUSH_RED);

            label_01.HandleGameTick();
            label_02.HandleGameTick();

            labelShortcut.HandleGameTick();
        }
    }
}
