using System.Collections.Generic;

namespace BlockMania.Util.BlockTools
{
    internal static class BlockRotateTool
    {
        /// <summary>
        /// Turns the matrix a quarter clockwise, about its top left corner.
        /// </summary>
        internal static void Rotate(Block block)
        {
            List<List<int>> turned = new List<List<int>>();
            for (int col = 0; col < block.matrix[0].Count; col++)
            {
                List<int> row = new List<int>();
                for (int oldRow = block.matrix.Count - 1; oldRow >= 0; oldRow--) row.Add(block.matrix[oldRow][col]);
                turned.Add(row);
            }
            block.matrix = turned;
        }
    }
}
