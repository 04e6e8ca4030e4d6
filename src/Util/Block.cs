/*
 * Holds one game piece: its tiles, shape matrix, size in tiles and pixels, colour code, and a
 * row/column offset that the four methods shift one step at a time.
 */
using System.Collections.Generic;
using BlockMania.Global;

namespace BlockMania.Util
{
    internal class Block
    {
        internal readonly List<Tile> tiles = new List<Tile>();
        /// <summary>
        /// The reference is fixed, but its row and col change in place through the increment and
        /// decrement methods.
        /// </summary>
        internal readonly Offset offset = new Offset(0, 0);
        internal int number;
        internal int colorCode;
        internal List<List<int>> matrix;
        internal int heightInTiles;
        internal int widthInTiles;
        internal int heightInPixels;
        internal int widthInPixels;

        internal Block(int number)
        {
            this.number = number;
            this.colorCode = number + 1; // 0 doesn't have an colorCode, because there is no tile
        }

        internal void IncrementRowOffset()
        {
            offset.row++;
        }

        internal void IncrementColOffset()
        {
            offset.col++;
        }

        internal void DecrementRowOffset()
        {
            offset.row--;
        }

        internal void DecrementColOffset()
        {
            offset.col--;
        }
    }
}
