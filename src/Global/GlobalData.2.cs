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
    /// Logical inputs after key mapping; NONE means no key on this tick.
    /// </summary>
    public enum UserInput
    {
        NONE,

        ESCAPE,

        SWITCH_TO_HOME, SWITCH_TO_PLAY, SWITCH_TO_SETTINGS, SWITCH_TO_HELP,

        MOVE_LEFT, MOVE_RIGHT, MOVE_UP, MOVE_DOWN, ROTATE, FLIP, SELECT_BLOCK,

        F5, F6, F7, F8, F9
    }
}
