namespace BlockMania.Util.BlockTools
{
    internal static class CopyTool
    {
        /// <summary>
        /// The matrix is shared: the rotate and flip tools give a block a new matrix instead of
        /// changing the one it has.
        /// </summary>
        internal static void Copy(Block source, Block target)
        {
            target.number = source.number;
            target.colorCode = source.colorCode;
            target.matrix = source.matrix;
            target.offset.row = source.offset.row;
            target.offset.col = source.offset.col;
            TileTool.RefreshTiles(target);
        }
    }
}
