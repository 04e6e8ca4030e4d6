using BlockMania.Global;

namespace BlockMania.Util.BlockTools
{
    internal static class OffsetTool
    {
        /// <summary>
        /// Centres the block over the field's columns; an odd leftover column falls on the right.
        /// </summary>
        internal static void CalculateInitialColOffset(Block block)
        {
            block.offset.col = (GlobalData.COL_COUNT - block.widthInTiles) / 2;
        }
    }
}
