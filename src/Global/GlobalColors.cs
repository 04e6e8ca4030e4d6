using System.Drawing;

namespace BlockMania.Global
{
    /// <summary>
    /// Colours and brushes of the window, the panels, the texts and the tiles.
    /// </summary>
    internal static class GlobalColors
    {
        internal static readonly Color WINDOW_COLOR = Color.FromArgb(20, 20, 40);
        internal static readonly Color PANEL_COLOR = Color.FromArgb(40, 40, 80);

        internal static readonly Brush BRUSH_YELLOW = Brushes.Gold;
        internal static readonly Brush BRUSH_WHITE = Brushes.White;
        internal static readonly Brush BRUSH_PINK = Brushes.HotPink;
        internal static readonly Brush BRUSH_RED = Brushes.DarkRed;
        internal static readonly Brush BRUSH_TRANSITION_BLINDS = Brushes.Black;

        internal static readonly Brush GAME_FIELD_BORDER_COLOR = Brushes.Silver;
        internal static readonly Brush GAME_FIELD_COLOR = Brushes.Black;
        internal static readonly Color GAME_FIELD_GRID_COLOR = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// Indexed by colour code; code 0 is an empty cell and has no tile.
        /// </summary>
        private static readonly Brush[] TILE_BRUSHES =
        {
            Brushes.Black, Brushes.Cyan, Brushes.Yellow, Brushes.MediumPurple, Brushes.LimeGreen,
            Brushes.Red, Brushes.RoyalBlue, Brushes.Orange
        };

        /// <summary>
        /// Tiles that RowMarker has marked carry their colour code plus 100.
        /// </summary>
        private static readonly Brush MARKED_TILE_BRUSH = Brushes.White;

        internal static Brush GetTileBrush(int colorCode)
        {
            return colorCode > 100 ? MARKED_TILE_BRUSH : TILE_BRUSHES[colorCode];
        }
    }
}
