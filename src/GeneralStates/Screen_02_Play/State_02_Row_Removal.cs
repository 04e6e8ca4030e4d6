/*
 * Runs a row clear over many ticks. RowMarker first marks every tile of the cleared rows, then
 * runs again to remove them. RowRemover then collapses the rows, scoring is updated, and normal
 * play resumes. Init takes the row list from RowCheckTool.clearedRows and starts marking, and
 * Screen_2_Play calls it on each switch to row removal.
 */
using System.Collections.Generic;
using BlockMania.Util.BlockTools;

namespace BlockMania.GeneralStates.Screen_02_Play
{
    internal static class State_02_Row_Removal
    {
        private enum RemovalState { MARK_TILES, REMOVE_TILES, REMOVE_ROWS }
        private static RemovalState removalState;
        private static List<int> clearedRows = new List<int>();


        internal static void Init()
        {
            // Assignment shares the RowCheckTool list by reference rather than copying it.
            clearedRows = RowCheckTool.clearedRows;
            RowMarker.Start(clearedRows, RowMarker.ActionType.MARK);
            removalState = RemovalState.MARK_TILES;
        }


        internal static void HandleGameTick()
        {
            switch (removalState)
            {
                case RemovalState.MARK_TILES: MarkTiles(); break;
                case RemovalState.REMOVE_TILES: RemoveTiles(); break;
                case RemovalState.REMOVE_ROWS: RemoveRows(); break;
            }
        }


        private static void MarkTiles()
        {
            if (RowMarker.markState == RowMarker.MarkState.IN_PROGRESS)
            {
                RowMarker.HandleGameTick();
                return;
            }

            // The removal pass starts on the tick marking finishes, over the same row list.
            RowMarker.Start(clearedRows, RowMarker.ActionType.REMOVE);
            removalState = RemovalState.REMOVE_TILES;
        }


        private static void RemoveTiles()
        {
            if (RowMarker.markState == RowMarker.MarkState.IN_PROGRESS)
            {
                RowMarker.HandleGameTick();
                return;
            }

            // Once tile removal finishes, the rows are collapsed on the next tick.
            removalState = RemovalState.REMOVE_ROWS;
        }


        private static void RemoveRows()
        {
            RowRemover.RemoveRows(clearedRows);

            // Init sets MARK_TILES again and restarts marking before the next removal, so this
            // value only leaves the state consistent.
            removalState = RemovalState.MARK_TILES;
            Screen_2_Play.SwitchToRegularGamePlay();
        }
    }
}
