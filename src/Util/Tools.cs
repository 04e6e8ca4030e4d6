using System.Drawing;
using BlockMania.Global;

namespace BlockMania.Util
{
    /// <summary>
    /// Text placing and the drawing of boxes, lines and tiles on the shared canvas.
    /// </summary>
    internal static class Tools
    {
        internal static SizeF GetStringSize(string text, Font font)
        {
            return GlobalCanvas.canvas.MeasureString(text, font);
        }

        /// <summary>
        /// Left edge that centres the text in a box of the given width whose left edge is x.
        /// </summary>
        internal static int CalculateXforString(string text, Font font, int width, int x)
        {
            return x + (int)((width - GetStringSize(text, font).Width) / 2);
        }

        internal static int CalculateXforStringOnPanel(string text, Font font)
        {
            return CalculateXforString(text, font, GlobalData.PANEL_WIDTH, 0);
        }

        internal static int CalculateXforStringOnGamefield(string text, Font font)
        {
            return CalculateXforString(text, font, GlobalData.GAME_FIELD_WIDTH, GlobalData.GAME_FIELD_LOCATION_X);
        }

        /// <summary>
        /// The border lies inside the given rectangle and the fill inside the border.
        /// </summary>
        internal static void DrawRectangleWithBorderAndFill(int x, int y, int width, int height, int borderWidth,
            Brush border, Brush fill)
        {
            GlobalCanvas.canvas.FillRectangle(border, x, y, width, height);
            GlobalCanvas.canvas.FillRectangle(fill, x + borderWidth, y + borderWidth,
                width - 2 * borderWidth, height - 2 * borderWidth);
        }

        internal static void DrawLineHorizontal(Pen pen, int x, int y, int length)
        {
            GlobalCanvas.canvas.DrawLine(pen, x, y, x + length, y);
        }

        internal static void DrawLineVertical(Pen pen, int x, int y, int length)
        {
            GlobalCanvas.canvas.DrawLine(pen, x, y, x, y + length);
        }

        /// <summary>
        /// A tile leaves a one-pixel gap on every side, so that the tiles of a block stand apart.
        /// </summary>
        internal static void DrawTile(int x, int y, int width, int height, int colorCode)
        {
            GlobalCanvas.canvas.FillRectangle(GlobalColors.GetTileBrush(colorCode), x + 1, y + 1, width - 2, height - 2);
        }
    }
}
