/*
 * Draws a text that appears and disappears in turn, flipping its visibility each time the blink
 * delay runs out during a game tick.
 */
using System.Drawing;
using System.Windows.Forms;
using BlockMania.Global;

namespace BlockMania.Util
{
    internal class TextBlinking
    {

        internal readonly int x;
        internal readonly int y;

        /// <summary>
        /// Starts false, so the text stays hidden until the first flip or a call to Reset.
        /// </summary>
        internal bool toggle;
        private readonly string text;

        private readonly Brush brush;

        private readonly Font font;
        /// <summary>
        /// The 140 ms set here is replaced by blinkRate in the constructor.
        /// </summary>
        private readonly Delay pauseAnimation = new Delay(140);

        internal TextBlinking(string text, Font font, Brush brush, long blinkRate, int x, int y)
        {
            this.text = text;
            this.font = font;
            this.brush = brush;
            pauseAnimation.SetTimeToPause(blinkRate);

            this.x = x;
            this.y = y;
        }

        // ********************

        internal void Reset()
        {
            pauseAnimation.Reset();
            toggle = true;
        }

        // ********************

        internal void HandleGameTick()
        {
            DrawText(); // even if toggle is false.

            if (pauseAnimation.HasExpired())
            {
                // With a blinkRate of 500, the text shows for about 500 ms and hides for about 500
                // ms, checked only at tick times.
                toggle = !toggle;
            }
        }

        // ********************

        private void DrawText()
        {
            if (toggle)
            {
                GlobalCanvas.canvas.DrawString(text, font, brush, x, y);
            }
        }
    }
}
