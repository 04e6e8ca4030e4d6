/*
 * Draws one line of text at a fixed position, with a set font and brush, on each game tick.
 */
using System.Drawing;
using System.Windows.Forms;
using BlockMania.Global;

namespace BlockMania.Util
{
    internal class TextStatic
    {

        internal readonly int x;
        internal readonly int y;

        /// <summary>
        /// Not readonly, so the text can be swapped after construction, as
        /// NumberIndicator.SetNumber does; the next tick draws the new value.
        /// </summary>
        internal string text;
        private readonly Brush brush;
        private readonly Font font;

        internal TextStatic(string text, Font font, Brush brush, int x, int y)
        {
            this.text = text;
            this.font = font;
            this.brush = brush;

            this.x = x;
            this.y = y;
        }

        // ********************

        internal void HandleGameTick()
        {
            DrawText();
        }

        // ********************

        private void DrawText()
        {
            GlobalCanvas.canvas.DrawString(text, font, brush, x, y);
        }
    }
}
