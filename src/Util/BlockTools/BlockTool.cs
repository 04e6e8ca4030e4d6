using System;
using System.Linq;
using BlockMania.View;

namespace BlockMania.Util.BlockTools
{
    /// <summary>
    /// Makes blocks from the seven four-tile shapes; a block's number is its place in SHAPES.
    /// </summary>
    internal static class BlockTool
    {
        /// <summary>
        /// An X marks a tile. Every shape fits the preview field of 5 by 4 tiles, turned either way.
        /// </summary>
        private static readonly string[][] SHAPES =
        {
            new[] { "XXXX" },
            new[] { "XX", "XX" },
            new[] { "XXX", ".X." },
            new[] { ".XX", "XX." },
            new[] { "XX.", ".XX" },
            new[] { "XXX", "X.." },
            new[] { "XXX", "..X" }
        };

        private static readonly Random random = new Random();

        internal static Block CreateBlock(int number)
        {
            Block block = new Block(number);
            block.matrix = SHAPES[number].Select(line => line.Select(c => c == 'X' ? 1 : 0).ToList()).ToList();
            TileTool.RefreshTiles(block);
            return block;
        }

        internal static Block CreateRandomBlock()
        {
            return CreateBlock(random.Next(SHAPES.Length));
        }

        /// <summary>
        /// The shape after the one in the preview field, back to the first after the last.
        /// </summary>
        internal static Block CreateNextBlock()
        {
            return CreateBlock((PreviewField.GetBlock().number + 1) % SHAPES.Length);
        }
    }
}
