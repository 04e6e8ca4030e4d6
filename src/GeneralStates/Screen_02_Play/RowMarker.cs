/*
 * Walks the tiles of a list of rows one at a time, left to right and then row by row. It applies
 * either a mark or a removal to each tile, one tile per expiry of a 30 Delay. Start sets the rows
 * and action and sets markState to IN_PROGRESS. HandleGameTick must then be called each tick until
 * markState becomes FINISHED, which State_02_Row_Removal polls to order its phases.
 */
using System.Collections.Generic;
using BlockMania.Global;
using BlockMania.Util;
using BlockMania.View;
using static BlockMania.View.Gamefield;

namespace BlockMania.GeneralStates.Screen_02_Play
{
    internal static class RowMarker
    {
        internal enum MarkState { IN_PROGRESS, FINISHED }
        internal static MarkState markState = MarkState.FINISHED;

        internal enum ActionType { MARK, REMOVE }
        private static ActionType actionType = ActionType.MARK;

        private static readonly Delay delay = new Delay(30);
        private static List<int> rowsToMark = new List<int>();
        private static int rowIndex;
        private static int colIndex;


        internal static void Start(List<int> rows, ActionType action)
        {
            // The list is assigned by reference, so the walk sees the caller's list itself, not a
            // copy.
            rowsToMark = rows;
            rowIndex = 0;
            colIndex = 0;
            markState = MarkState.IN_PROGRESS;
            actionType = action;
        }


        internal static void HandleGameTick()
        {
            MarkTiles();
        }


        private static void MarkTiles()
        {
            // Returns at once when finished, and handles at most one tile per call, only on a tick
            // where the delay has expired.
            if (markState == MarkState.FINISHED) return;
            if (!delay.HasExpired()) return;

            int row = rowsToMark[rowIndex];

            MarkOrRemoveTile(row, colIndex);

            colIndex++;

            // After column COL_COUNT - 1 the walk wraps to column 0 of the next listed row. For
            // example, two rows take 20 expiries to finish.
            if (colIndex == GlobalData.COL_COUNT)
            {
                colIndex = 0;
                rowIndex++;
            }

            if (rowIndex == rowsToMark.Count)
            {
                markState = MarkState.FINISHED;
            }
        }


        private static void MarkOrRemoveTile(int row, int col)
        {
            switch (actionType)
            {
                case ActionType.MARK: MarkTile(row, col); break;
                case ActionType.REMOVE: RemoveTile(row, col); break;
            }
        }


        private static void MarkTile(int row, int col)
        {
            // Marking adds 100 to the tile's grid value in place; the later REMOVE pass goes
            // through Gamefield.RemoveTile.
            grid[row, col] += 100;
        }


        private static void RemoveTile(int row, int col)
        {
            Gamefield.RemoveTile(row, col);
        }
    }
}
