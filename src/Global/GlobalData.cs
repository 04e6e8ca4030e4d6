/*
 * Defines the screen and input enums shared across the game, and the fixed layout constants: panel
 * and window size, grid size, tile and preview sizes, positions and the level-up threshold. The
 * gamefield's pixel size derives from the grid: 10 columns of 45 and 20 rows of 35 give 450 by
 * 700.
 */
using BlockMania.GeneralStates.Screen_01_Home;
using BlockMania.GeneralStates.Screen_02_Play;
using BlockMania.GeneralStates.Screen_03_Settings;
using BlockMania.GeneralStates.Screen_04_Help;
using BlockMania.Util;
using System.Windows.Forms;

namespace BlockMania.Global
{
    public enum Screen { HOME, PLAY, SETTINGS, HELP }
    
    /// <summary>
    /// Screens receive one UserInput per tick together with an isNotRepeating flag, and NONE means
    /// no key.
    /// </summary>
    public enum UserInput
    {
        NONE,

        ESCAPE,

        SWITCH_TO_HOME, SWITCH_TO_PLAY, SWITCH_TO_SETTINGS, SWITCH_TO_HELP,

        MOVE_LEFT, MOVE_RIGHT, MOVE_UP, MOVE_DOWN, ROTATE, FLIP, SELECT_BLOCK,

        F5, F6, F7, F8, F9
    }

    internal static class GlobalData
    {
        internal const string WINDOW_TITLE = "BlockMania";

        internal const int PANEL_WIDTH = 995;
        internal const int PANEL_HEIGHT = 780;
        /// <summary>
        /// The client area of the window: 10 px of room on each side of the panel.
        /// </summary>
        internal const int WINDOW_WIDTH = PANEL_WIDTH + 20;
        /// <summary>
        /// Gives a height of 800.
        /// </summary>
        internal const int WINDOW_HEIGHT = PANEL_HEIGHT + 20;

        internal const int ROW_COUNT = 20;
        internal const int COL_COUNT = 10;
        internal const int COL_MIN = 0;
        /// <summary>
        /// Column bounds are inclusive, 0..9.
        /// </summary>
        internal const int COL_MAX = COL_COUNT - 1;
        internal const int ROW_MIN = 0;
        /// <summary>
        /// Row bounds are inclusive, 0..19; row 0 is the top, where RowRemover leaves an empty row.
        /// </summary>
        internal const int ROW_MAX = ROW_COUNT - 1;

        internal const int TILE_WIDTH = 45;
        internal const int TILE_HEIGHT = 35;

        internal const int GAME_FIELD_WIDTH = (COL_COUNT * TILE_WIDTH);     //  450px
        internal const int GAME_FIELD_HEIGHT = (ROW_COUNT * TILE_HEIGHT);   //  700px
        /// <summary>
        /// The field spans x 25..475 and y 30..730, not counting its 2 px border.
        /// </summary>
        internal const int GAME_FIELD_LOCATION_X = 25;
        internal const int GAME_FIELD_LOCATION_Y = 30;
        internal const int GAME_FIELD_BORDER_WIDTH = 2;

        internal const int PREVIEW_TILE_WIDTH = 35;
        internal const int PREVIEW_TILE_HEIGHT = 25;
        internal const int PREVIEW_FIELD_WIDTH  = PREVIEW_TILE_WIDTH  * 5;  //  175px;
        internal const int PREVIEW_FIELD_HEIGHT = PREVIEW_TILE_HEIGHT * 4;  //  100px;
        internal const int PREVIEW_FIELD_LOCATION_X = 605;
        internal const int PREVIEW_FIELD_LOCATION_Y = 110;

        internal const int SCORE_LOCATION_X = 575;
        internal const int SCORE_LOCATION_Y = 270;

        /// <summary>
        /// The number of rows per level when level-up is on; ScoreManager carries any excess toward
        /// the next level.
        /// </summary>
        internal const int LEVEL_UP_THRESHOLD = 10;
    }
}
