using System.Collections.Generic;
using System.Linq;
using BlockMania.Global;
using BlockMania.View;

namespace BlockMania.Util.BlockTools
{
    internal static class RowCheckTool
    {
        /// <summary>
        /// The full rows of the last check, top to bottom; each check makes a new list.
        /// </summary>
        internal static List<int> clearedRows = new List<int>();

        internal static bool HasGamefieldClearedRows()
        {
            clearedRows = new List<int>();
            for (int row = GlobalData.ROW_MIN; row <= GlobalData.ROW_MAX; row++)
            {
                if (Enumerable.Range(GlobalData.COL_MIN, GlobalData.COL_COUNT).All(col => Gamefield.IsLocationOccupied(row, col)))
                {
                    clearedRows.Add(row);
                }
            }
            return clearedRows.Count > 0;
        }
    }
}
