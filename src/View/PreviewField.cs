/*
 * Shows the next block centred inside a small preview box, under a fixed title. One of the three
 * Set methods chooses the block and works out its centring offsets. Render then draws the box and
 * the block's tiles, shifted by those offsets. Render needs a block to be set first, since
 * DrawPreviewBlock reads its tiles without a null check.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using BlockMania.Global;
using BlockMania.Util;
using BlockMania.Util.BlockTools;
using Math = System.Math;

namespace BlockMania.View
{
    internal static class PreviewField
    {
        private static Block block; // Represents the next block that is falling.

        private static int offsetLeft; // Left offset for centering the block.
        private static int offsetTop; // Top offset for centering the block.

        internal static Block GetBlock() => block;

        internal static void SetRandomBlock()
        {
            set_block(BlockTool.CreateRandomBlock());
        }

        internal static void SetBlockByNumber(int number)
        {
            set_block(BlockTool.CreateBlock(number));
        }

        internal static void SetNextBlock()
        {
            set_block(BlockTool.CreateNextBlock());
        }

        //DRY
        private static void set_block(Block b)
        {
            block = b;
            // Half of the spare space on each axis centres the block. A 120-pixel field and a
            // 61-pixel block leave 59, so the offset is floor(29.5) = 29.
            offsetLeft = (int)Math.Floor((GlobalData.PREVIEW_FIELD_WIDTH - block.widthInPixels) / 2.0);
            offsetTop = (int)Math.Floor((GlobalData.PREVIEW_FIELD_HEIGHT - block.heightInPixels) / 2.0);

        }

        // ********************

        internal static void Render()
        {
            DrawPreviewField();
            DrawPreviewBlock();
        }

        /// <summary>
        /// This static initializer reads FontManager.font_50, so FontManager.Init must run before
        /// the class's static fields are first set up.
        /// </summary>
        private static readonly TextStatic title = new TextStatic("BlockMania", FontManager.font_50, GlobalColors.BRUSH_YELLOW, 545, 20);

        private static void DrawPreviewField()
        {
            title.HandleGameTick();
            Brush borderColor = GlobalColors.GAME_FIELD_BORDER_COLOR;
            Brush fillColor = GlobalColors.GAME_FIELD_COLOR;
            Tools.DrawRectangleWithBorderAndFill(GlobalData.PREVIEW_FIELD_LOCATION_X, GlobalData.PREVIEW_FIELD_LOCATION_Y,
                GlobalData.PREVIEW_FIELD_WIDTH, GlobalData.PREVIEW_FIELD_HEIGHT, 2, borderColor, fillColor);
        }

        private static void DrawPreviewBlock()
        {
            foreach (Tile t in block.tiles)
            {
                DrawTile(t);
            }
        }

        private static void DrawTile(Tile tile)
        {
            // Uses the preview tile size rather than the game field's, so the same tile row and
            // column values map to preview-sized squares here.
            int x = tile.col * GlobalData.PREVIEW_TILE_WIDTH + GlobalData.PREVIEW_FIELD_LOCATION_X + offsetLeft;
            int y = tile.row * GlobalData.PREVIEW_TILE_HEIGHT + GlobalData.PREVIEW_FIELD_LOCATION_Y + offsetTop;
            Tools.DrawTile(x, y, GlobalData.PREVIEW_TILE_WIDTH, GlobalData.PREVIEW_TILE_HEIGHT, block.colorCode);
        }
    }
}
