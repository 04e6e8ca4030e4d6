using BlockMania.Global;

namespace BlockMania.Util.BlockTools
{
    internal static class TileTool
    {
        /// <summary>
        /// Sets the block's tiles from its matrix shifted by its offset, and its sizes from its
        /// matrix; the sizes in pixels are those of the preview field.
        /// </summary>
        internal static void RefreshTiles(Block block)
        {
            block.tiles.Clear();
            for (int row = 0; row < block.matrix.Count; row++)
            {
                for (int col = 0; col < block.matrix[row].Count; col++)
                {
                    if (block.matrix[row][col] != 0) block.tiles.Add(new Tile(row + block.offset.row, col + block.offset.col));
                }
            }

            block.heightInTiles = block.matrix.Count;
            block.widthInTiles = block.matrix[0].Count;
            block.heightInPixels = block.heightInTiles * GlobalData.PREVIEW_TILE_HEIGHT;
            block.widthInPixels = block.widthInTiles * GlobalData.PREVIEW_TILE_WIDTH;
        }
    }
}
