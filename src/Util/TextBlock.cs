/*
 * Draws a bordered box with two or three lines of text, each positioned within the box by
 * Tools.CalculateXforString. The box size and text positions are fixed once in the constructor
 * from the measured widths, so GlobalCanvas.canvas must exist before construction. Each tick only
 * redraws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BlockMania.Global;

namespace BlockMania.Util
{
    internal class TextBlock
    {

        internal readonly int x;
        internal readonly int y;

        private readonly TextStatic label_01;
        private readonly TextStatic label_02;
        private readonly TextStatic label_03;

        private readonly int width;
        private readonly int height;

        private readonly bool hasThreeTexts;

        private const int SPACER = 45;

        /// <summary>
        /// Uses the 50-pixel font; FontManager.Init must have run first, or a null font is passed
        /// on.
        /// </summary>
        internal TextBlock(string text_01, string text_02, string text_03, int x, int y)
            : this(FontManager.font_50, text_01, text_02, text_03, x, y) { }

        /// <summary>
        /// The field initializer runs before the constructor body, which then replaces this value
        /// with the font passed in.
        /// </summary>
        private Font font = FontManager.font_50;

        internal TextBlock(Font font, string text_01, string text_02, string text_03, int x, int y)
        {
            this.font = font;
            this.x = x;
            this.y = y;

            // Determine proportional values.

            int w01 = (int)GlobalCanvas.canvas.MeasureString(text_01, font).Width;
            int y1 = y + 10;
            int w02 = (int)GlobalCanvas.canvas.MeasureString(text_02, font).Width;
            // The lines sit 10, 55 and 100 pixels below the box top, each SPACER (45) apart.
            int y2 = y1 + SPACER;
            // label_03 stays null for an empty or null third text, and Draw checks this flag
            // before using it.
            hasThreeTexts = !String.IsNullOrEmpty(text_03);

            int w03 = 0;
            if (hasThreeTexts)
            {
                w03 = (int)GlobalCanvas.canvas.MeasureString(text_03, font).Width;
            }

            // The widest text plus 40 pixels of padding; widths of 200, 260 and 0 give a 300-pixel
            // box.
            width = Math.Max(Math.Max(w01, w02), w03) + 40;
            // A third line adds 50 pixels of height.
            height = hasThreeTexts ? 160 : 110;
            /* Position each text horizontally in the middle of the framework. */
            int x1 = Tools.CalculateXforString(text_01, font, width, x);
            int x2 = Tools.CalculateXforString(text_02, font, width, x);

            label_01 = new TextStatic(text_01, font, GlobalColors.BRUSH_WHITE, x1, y1);

            label_02 = new TextStatic(text_02, font, GlobalColors.BRUSH_YELLOW, x2, y2);

            if (hasThreeTexts)
            {
                int x3 = Tools.CalculateXforString(text_03, font, width, x);
                int y3 = y2 + SPACER;
                label_03 = new TextStatic(text_03, font, GlobalColors.BRUSH_YELLOW, x3, y3);
            }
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
            if (hasThreeTexts)
            {
                label_03.HandleGameTick();
            }
        }
    }
}
