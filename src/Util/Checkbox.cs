/*
 * Draws a bordered box holding two or three lines of text, a tick square that is filled when
 * checked, and a shortcut label to its right. All sizes and positions are worked out once in the
 * constructor from the measured text widths, and each game tick only redraws from those fixed
 * values. Text is measured on GlobalCanvas.canvas and the font is copied from FontManager.font_50,
 * so both must be set up before an instance is built.
 */
using System;
using System.Drawing;
using BlockMania.Global;

namespace BlockMania.Util
{
    // Is also used as a radiobutton.

    internal class Checkbox
    {
        private readonly int x;
        private readonly int y;

        private readonly TextStatic label_01;
        private readonly TextStatic label_02;
        private readonly TextStatic label_03;

        private readonly TextStatic labelShortcut;

        private readonly Font font = FontManager.font_50;

        private readonly int width;
        private readonly int height;

        private readonly int x2;
        private readonly int y2;

        /// <summary>
        /// An empty or null third text leaves label_03 null, and every use of it checks this flag
        /// first.
        /// </summary>
        private readonly bool hasThreeTexts;

        private const int SPACER = 45;

        private bool isChecked;

        internal Checkbox(string text_01, string text_02, string text_03, bool isChecked, string shortcut,
            int x, int y)
        {
            this.x = x;
            this.y = y;
            this.isChecked = isChecked;

            // Determine proportional values.
            int w01 = (int) GlobalCanvas.canvas.MeasureString(text_01, font).Width;
            int w02 = (int) GlobalCanvas.canvas.MeasureString(text_02, font).Width;

            hasThreeTexts = !string.IsNullOrEmpty(text_03);

            int w03 = 0;
            if (hasThreeTexts)
            {
                w03 = (int) GlobalCanvas.canvas.MeasureString(text_03, font).Width;
            }

            // The widest text plus 115 pixels, which covers the 100-pixel left margin before the
            // text and 15 on the right. Texts of 300, 250 and 0 pixels give a box 415 wide.
            width = Math.Max(Math.Max(w01, w02), w03) + 115;
            height = hasThreeTexts ? 170 : 140;

            /* x for both text blocks. */
            int xText = x + 100;

            /* y for one text block. */
            int yText = y + 10;

            /* x and y for checked value square. */
            x2 = x + 30;
            y2 = y + 30;

            label_01 = new TextStatic(text_01, font, GlobalColors.BRUSH_YELLOW, xText, yText);

            yText += SPACER;
            label_02 = new TextStatic(text_02, font, GlobalColors.BRUSH_YELLOW, xText, yText);

            if (hasThreeTexts)
            {
                yText += SPACER;
                label_03 = new TextStatic(text_03, font, GlobalColors.BRUSH_YELLOW, xText, yText);
            }

            // Placed 20 pixels right of the box and 70 pixels above its bottom; with a height of
            // 140, that is 70 below the box top.
            labelShortcut = new TextStatic(shortcut, font, GlobalColors.BRUSH_PINK, x + width + 20, y + height - 70);
        }

        // ********************

        internal void SetChecked(bool b)
        {
            // Only changes the state; the new look appears at the next HandleGameTick.
            isChecked = b;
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

            // Inner white block for isCheck criteria.
            Tools.DrawRectangleWithBorderAndFill(x2, y2, 50, 50, 2, GlobalColors.BRUSH_WHITE, GlobalColors.BRUSH_RED);

            // Inner white square.
            if (isChecked)
            {
                Tools.DrawRectangleWithBorderAndFill(x2 + 10, y2 + 10, 30, 30, 2, GlobalColors.BRUSH_WHITE, GlobalColors.BRUSH_WHITE);
            }

            label_01.HandleGameTick();
            label_02.HandleGameTick();
            if (hasThreeTexts) {
                label_03.HandleGameTick();
            }

            labelShortcut.HandleGameTick();
        }
    }
}
