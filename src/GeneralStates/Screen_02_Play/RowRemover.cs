/*
 * Collapses cleared rows out of the grid, then credits the number of rows to ScoreManager in one
 * call.
 */
using System.Collections.Generic;
using BlockMania.Global;

namespace BlockMania.GeneralStates.Screen_02_Play
{
    internal static class RowRemover
    {
        internal static void RemoveRows(List<int> rows)
        {
            foreach (int row in rows)
            {
                RemoveRow(row);
            }

            // Scoring gets the whole count at once, so clearing several rows together earns the
            // multi-row factor.
            ScoreManager.AddRows(rows.Count);
        }


        private static void RemoveRow(int rowTarget)
        {
            // Copies each row r-1 into r and clears r-1, from the target up to row 0, so
            // everything above shifts down one and row 0 ends empty. Rows are handled in list
            // order, so the list must run from top to bottom. Removing a lower row first would
            // shift the next listed row down by one.
            while (rowTarget > 0)
            {
                int rowToCopy = rowTarget - 1;

                for (int col = 0; col < GlobalData.COL_COUNT; col++)
                {
                    View.Gamefield.grid[rowTarget, col] = View.Gamefield.grid[rowToCopy, col];
                    View.Gamefield.grid[rowToCopy, col] = 0;
                }

                rowTarget--;
            }
        }
    }
}
