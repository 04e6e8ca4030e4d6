/*
 * An immutable row and column position of one tile, with a readable ToString.
 */
namespace BlockMania.Util
{
    internal class Tile
    {
        internal readonly int row;
        internal readonly int col;

        internal Tile(int row, int col)
        {
            this.row = row;
            this.col = col;
        }

        public override string ToString()
        {
            return $"Tile : row/col : {row}/{col}";
        }
    }
}
