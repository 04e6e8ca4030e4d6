/*
 * Keeps the playing field's state: a grid of settled tile colour codes and the one block that is
 * currently falling. Blocks enter through SetBlock. They leave either by MakeBlockPermanent, which
 * copies their colour into the grid, or by Reset, which clears everything. Render paints the field
 * in layers each tick, reading the same shared state.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using BlockMania.GeneralStates.Screen_03_Settings;
using BlockMania.Global;
using BlockMania.Util;

namespace BlockMania.View
{
    internal static class Gamefield
    {
        /// <summary>
        /// Indexed [row, col]. A value of 0 means empty, and any positive value is the colour code
        /// of a settled tile.
        /// </summary>
        internal static int[,] grid; // Represents all the tiles that have been leaved on the field.
        private static Block block; // Represents the current block that is falling.

        internal static void Init()
        {
            Reset();
        }

        internal static void Reset()
        {
            // A new array clears the whole field. Every cell starts as 0, meaning empty. A block
            // still falling from an earlier game goes too.
            grid = new int[GlobalData.ROW_COUNT, GlobalData.COL_COUNT];
            block = null;
        }

        internal static Block GetBlock() => block;

        internal static void SetBlock(Block b)
        {
            block = b;
        }

        internal static bool IsErEenBlockOpHetGamefield()
        {
            return block != null;
        }

        /// <summary>
        /// Requires a falling block whose tiles all lie inside the grid; a null block or an
        /// out-of-range tile throws. Clearing block afterwards lets IsErEenBlockOpHetGamefield
        /// report false.
        /// </summary>
        internal static void MakeBlockPermanent()
        {
            foreach (Tile t in block.tiles)
            {
                AddTile(t, block.colorCode);
            }
            block = null;
        }

        internal static bool IsLocationOccupied(int row, int col)
        {
            // row and col must be inside the grid, or the array access throws.
            return grid[row, col] != 0;
        }

        // ********************

        internal static void Render()
        {
            // The order matters: each layer is painted over the one before, so the falling block
            // ends up on top of the grid lines and settled tiles.
            DrawGameField();
            DrawGrid();
            DrawPermanentTiles();
            DrawBlockTiles();
        }

        private static void DrawGameField()
        {
            Brush borderColor = GlobalColors.GAME_FIELD_BORDER_COLOR;
            Brush fillColor = GlobalColors.GAME_FIELD_COLOR;
            Tools.DrawRectangleWithBorderAndFill(GlobalData.GAME_FIELD_LOCATION_X, GlobalData.GAME_FIELD_LOCATION_Y,
                GlobalData.GAME_FIELD_WIDTH, GlobalData.GAME_FIELD_HEIGHT, GlobalData.GAME_FIELD_BORDER_WIDTH, borderColor, fillColor);
        }

        private static readonly Pen gridPen = new Pen(GlobalColors.GAME_FIELD_GRID_COLOR, 1);

        private static void DrawGrid()
        {
            if (SettingStorage.showGrid)
            {
                DrawHorizontalGridLines();
                DrawVerticalGridLines();
            }
        }

        private static void DrawHorizontalGridLines()
        {
            // Starting at 1 and stopping before ROW_COUNT draws only the inner lines. With 20 rows
            // that is 19 lines, and the outer edges come from the field border.
            for (int row = 1; row < GlobalData.ROW_COUNT; row++)
            {
                int y = GlobalData.GAME_FIELD_LOCATION_Y + row * GlobalData.TILE_HEIGHT;
                Tools.DrawLineHorizontal(gridPen, 27, y, 446);
            }
        }

        private static void DrawVerticalGridLines()
        {
            for (int col = 1; col < GlobalData.COL_COUNT; col++)
            {
                int x = GlobalData.GAME_FIELD_LOCATION_X + col * GlobalData.TILE_WIDTH;
                Tools.DrawLineVertical(gridPen, x, 32, 696);
            }
        }

        private static void DrawPermanentTiles()
        {
            for (int row = 0; row < GlobalData.ROW_COUNT; row++)
            {
                for (int col = 0; col < GlobalData.COL_COUNT; col++)
                {
                    int colorCode = grid[row, col];
                    if (colorCode > 0) DrawTile(row, col, colorCode);
                }
            }
        }

        private static void DrawTile(int row, int col, int colorCode)
        {
            // The pixel position is the tile's index times the tile size plus the field origin;
            // with a TILE_WIDTH of 30 and an origin of 25, column 3 starts at x 115.
            int x = col * GlobalData.TILE_WIDTH + GlobalData.GAME_FIELD_LOCATION_X;
            int y = row * GlobalData.TILE_HEIGHT + GlobalData.GAME_FIELD_LOCATION_Y;
            Tools.DrawTile(x, y, GlobalData.TILE_WIDTH, GlobalData.TILE_HEIGHT, colorCode);
        }

        private static void DrawBlockTiles()
        {
            if (block != null)
            {
                foreach (Tile t in block.tiles)
                {
                    DrawBlockTile(t, block.colorCode);
                }
            }
        }

        private static void DrawBlockTile(Tile tile, int colorCode)
        {
            DrawTile(tile.row, tile.col, colorCode);
        }

        private static void AddTile(Tile tile, int colorCode)
        {
            grid[tile.row, tile.col] = colorCode;
        }

        internal static void RemoveTile(int row, int col)
        {
            // Setting 0 marks the cell empty, so it is no longer drawn and IsLocationOccupied
            // returns false for it.
            grid[row, col] = 0;
        }
    }
}
