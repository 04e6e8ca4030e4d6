/*
 * Tests a block's tiles, in field coordinates, against the field's bounds and against the tiles
 * already on the Gamefield.
 */
using System.Linq;
using BlockMania.Global;
using BlockMania.View;

namespace BlockMania.Util.BlockTools
{
    internal static class LocationCheckTool
    {
        internal static bool VallenAlleBlockTileLocatiesBinnenDeGamefieldGrens(Block block)
        {
            // Bounds are inclusive at both ends; a block without tiles passes, as All is true for
            // no elements.
            return block.tiles.All(t => t.row >= GlobalData.ROW_MIN && t.row <= GlobalData.ROW_MAX &&
                                        t.col >= GlobalData.COL_MIN && t.col <= GlobalData.COL_MAX);
        }

        /// <summary>
        /// Every tile must lie inside the field, or IsLocationOccupied throws.
        /// </summary>
        internal static bool ZijnAlleBlockTileLocatiesVrijOpHetGamefield(Block block)
        {
            return block.tiles.All(t => !Gamefield.IsLocationOccupied(t.row, t.col));
        }
    }
}
