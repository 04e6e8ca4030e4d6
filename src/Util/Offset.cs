/*
 * A mutable row and column pair used as a block's position shift, with a readable ToString.
 */
namespace BlockMania.Util
{
    internal class Offset
    {
        internal int row;
        internal int col;

        internal Offset(int row, int col)
        {
            this.row = row;
            this.col = col;
        }

        public override string ToString()
        {
            return $"Offset : row/col : {row}/{col}";
        }
    }
}
