using System;
using BlockMania.GeneralStates.Screen_02_Play;
using BlockMania.Global;
using BlockMania.Util;

namespace BlockMania.GeneralStates.Screen_03_Settings
{
    /// <summary>
    /// Settings screen: F5 and F6 set the start level, F7 and F8 choose whether the level goes up
    /// every 10 rows, F9 shows or hides the grid, and ESC goes home. Every change is stored in
    /// SettingStorage at once, so the next game uses it.
    /// </summary>
    internal static class Screen_3_Settings
    {
        private static NumberIndicator startLevel;
        private static Checkbox levelUpOn;
        private static Checkbox levelUpOff;
        private static Checkbox grid;


        internal static void Init()
        {
            startLevel = new NumberIndicator("start level :", $"{SettingStorage.speed}", "F5 / F6", 20, 20);
            levelUpOn = new Checkbox("level up", "every 10 rows", null, SettingStorage.levelUp, "F7", 20, 170);
            levelUpOff = new Checkbox("keep the", "start level", null, !SettingStorage.levelUp, "F8", 20, 340);
            grid = new Checkbox("show the", "grid", null, SettingStorage.showGrid, "F9", 20, 510);
        }


        internal static void HandleGameTick(UserInput input, bool isNotRepeating)
        {
            Draw();
            if (isNotRepeating) HandleInput(input);
        }


        /// <summary>
        /// This screen has one state only; Transition calls this on every screen once its blinds
        /// are gone.
        /// </summary>
        internal static void SwitchToNormalState()
        {
        }


        private static void HandleInput(UserInput input)
        {
            switch (input)
            {
                case UserInput.F5: ChangeStartLevel(BlockSpeed.Decrease); break;
                case UserInput.F6: ChangeStartLevel(BlockSpeed.Increase); break;
                case UserInput.F7: SetLevelUp(true); break;
                case UserInput.F8: SetLevelUp(false); break;
                case UserInput.F9:
                    SettingStorage.showGrid = !SettingStorage.showGrid;
                    grid.SetChecked(SettingStorage.showGrid);
                    break;
                case UserInput.ESCAPE: GlobalController.SwitchToHome(); break;
            }
        }


        /// <summary>
        /// BlockSpeed starts from the stored level, as the next game will, and keeps the new one
        /// within 1..42.
        /// </summary>
        private static void ChangeStartLevel(Action change)
        {
            BlockSpeed.Reset();
            change();
            SettingStorage.speed = BlockSpeed.speed;
            startLevel.SetNumber(BlockSpeed.speed);
        }


        private static void SetLevelUp(bool levelUp)
        {
            SettingStorage.levelUp = levelUp;
            levelUpOn.SetChecked(levelUp);
            levelUpOff.SetChecked(!levelUp);
        }


        private static void Draw()
        {
            startLevel.HandleGameTick();
            levelUpOn.HandleGameTick();
            levelUpOff.HandleGameTick();
            grid.HandleGameTick();
        }
    }
}
