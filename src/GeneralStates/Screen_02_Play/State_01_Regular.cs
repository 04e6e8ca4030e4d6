/*
 * Drives normal play each tick. When a block is on the field, it applies player input and drops
 * the block one row on each expiry of BlockSpeed.DELAY; when there is none, it moves the preview
 * block onto the field. Every move, rotation or flip is tried on dummyBlock, a scratch copy, and
 * copied to the live block only if all its tiles stay in bounds and on free cells. A failed drop
 * fixes the block into the grid and switches to row removal when rows are full. Failing to place a
 * new block ends the game.
 */
using BlockMania.Global;
using BlockMania.Util;
using BlockMania.Util.BlockTools;
using BlockMania.View;

namespace BlockMania.GeneralStates.Screen_02_Play
{
    internal static class State_01_Regular
    {
        private static readonly Delay delayKeyRepeat = new Delay(100);
        private static readonly Block dummyBlock = BlockTool.CreateBlock(0);


        internal static void HandleGameTick(UserInput input, bool isNotRepeating)
        {
            GameLoop(input, isNotRepeating);
        }


        private static void GameLoop(UserInput input, bool isNotRepeating)
        {
            if (Gamefield.IsErEenBlockOpHetGamefield())
            {
                HandleInput(input, isNotRepeating);
            }

            // The field is checked again after input rather than reusing the first result, so any
            // change input made is seen before the timed drop.
            if (Gamefield.IsErEenBlockOpHetGamefield())
            {
                if (is_het_tijd_voor_een_move_down())
                {
                    MoveBlockDown();
                }
            }
            else
            {
                MovePreviewBlockToField();
            }
        }


        private static bool is_het_tijd_voor_een_move_down()
        {
            return BlockSpeed.DELAY.HasExpired();
        }


        private static void MoveBlockDown()
        {
            // The drop is tried on the scratch copy first; the live block changes only if the new
            // position is in bounds and free.
            CopyTool.Copy(Gamefield.GetBlock(), dummyBlock);

            dummyBlock.IncrementRowOffset();
            TileTool.RefreshTiles(dummyBlock);

            if (LocationCheckTool.VallenAlleBlockTileLocatiesBinnenDeGamefieldGrens(dummyBlock) &&
                LocationCheckTool.ZijnAlleBlockTileLocatiesVrijOpHetGamefield(dummyBlock))
            {
                CopyTool.Copy(dummyBlock, Gamefield.GetBlock());
            }
            else
            {
                // A blocked drop lands the block, and full rows are checked only then.
                Gamefield.MakeBlockPermanent();

                if (RowCheckTool.HasGamefieldClearedRows())
                {
                    Screen_2_Play.SwitchToRowRemoval();
                }
            }
        }


        private static void HandleInput(UserInput input, bool isNotRepeating)
        {
            // Select, rotate and flip act only on a fresh press and never repeat while held.
            if (input == UserInput.SELECT_BLOCK & isNotRepeating)
            {
                PreviewField.SetNextBlock();
            }
            else if ((input == UserInput.ROTATE || input == UserInput.FLIP) & isNotRepeating)
            {
                MoveOrRotateBlock(input);
            }
            else if (isNotRepeating)
            {
                HandleMove(input);
                delayKeyRepeat.Reset();
            }
            else if (delayKeyRepeat.HasExpired())
            {
                HandleMove(input);
            }
        }


        private static void HandleMove(UserInput input)
        {
            switch (input)
            {
                case UserInput.MOVE_LEFT:
                case UserInput.MOVE_RIGHT:
                case UserInput.MOVE_UP: 
                    MoveOrRotateBlock(input);
                    break;
                case UserInput.MOVE_DOWN:
                    // Down goes through MoveBlockDown, so a pressed or held down key can land the
                    // block just like the timed drop.
                    MoveBlockDown();
                    break;
            }
        }


        private static void MovePreviewBlockToField()
        {
            CopyTool.Copy(PreviewField.GetBlock(), dummyBlock);

            // The starting column comes from OffsetTool before tiles are refreshed, and only free
            // cells are checked, not bounds.
            OffsetTool.CalculateInitialColOffset(dummyBlock);
            TileTool.RefreshTiles(dummyBlock);

            if (LocationCheckTool.ZijnAlleBlockTileLocatiesVrijOpHetGamefield(dummyBlock))
            {
                // A new Block is made for the field, so dummyBlock stays the shared scratch copy.
                Block blockToAdd = BlockTool.CreateBlock(0);

                CopyTool.Copy(dummyBlock, blockToAdd);
                Gamefield.SetBlock(blockToAdd);
                PreviewField.SetRandomBlock();
                // The drop timer restarts, so a new block gets a full interval before its first
                // drop.
                BlockSpeed.DELAY.Reset();
            }
            else
            {
                HandleGameOver();
            }
        }


        private static void HandleGameOver()
        {
            Screen_2_Play.SwitchToGameOver();
        }


        /// <summary>
        /// Changes are applied to a copy of the live block, and the result is kept only if the
        /// bounds and occupancy checks both pass; otherwise the input has no effect.
        /// </summary>
        private static void MoveOrRotateBlock(UserInput input)
        {
            CopyTool.Copy(Gamefield.GetBlock(), dummyBlock);

            switch (input)
            {
                case UserInput.MOVE_DOWN:  dummyBlock.IncrementRowOffset(); break;
                case UserInput.MOVE_LEFT:  dummyBlock.DecrementColOffset(); break;
                case UserInput.MOVE_RIGHT: dummyBlock.IncrementColOffset(); break;
                case UserInput.ROTATE: BlockRotateTool.Rotate(dummyBlock); break;
                case UserInput.FLIP: BlockFlipTool.Flip(dummyBlock); break;
            }

            TileTool.RefreshTiles(dummyBlock);

            if (LocationCheckTool.VallenAlleBlockTileLocatiesBinnenDeGamefieldGrens(dummyBlock) &&
                LocationCheckTool.ZijnAlleBlockTileLocatiesVrijOpHetGamefield(dummyBlock))
            {
                CopyTool.Copy(dummyBlock, Gamefield.GetBlock());
            }
        }
    }
}
