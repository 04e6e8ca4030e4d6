using System.Linq;

namespace BlockMania.Util.BlockTools
{
    internal static class BlockFlipTool
    {
        /// <summary>
        /// Mirrors the matrix left to right.
        /// </summary>
        internal static void Flip(Block block)
        {
            block.matrix = block.matrix.Select(row => Enumerable.Reverse(row).ToList()).ToList();
        }
    }
}
