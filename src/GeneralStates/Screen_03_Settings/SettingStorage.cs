using System;
using System.IO;
using BlockMania.Util;

namespace BlockMania.GeneralStates.Screen_03_Settings
{
    /// <summary>
    /// The settings and the high score, kept as name=value lines in the file that ResourceLocator
    /// names. Without that file the defaults below stand.
    /// </summary>
    internal static class SettingStorage
    {
        internal static int speed = 1;
        internal static bool levelUp = true;
        internal static bool showGrid = true;
        internal static int hiScore;
        /// <summary>
        /// The best score of this session; SaveSettings keeps the higher of the two.
        /// </summary>
        internal static int hiScoreNew;

        internal static void LoadSettings()
        {
            if (!File.Exists(ResourceLocator.pathAndFileNameForSettings)) return;

            foreach (string line in File.ReadAllLines(ResourceLocator.pathAndFileNameForSettings))
            {
                string[] nameAndValue = line.Split('=');
                switch (nameAndValue[0])
                {
                    case "speed": speed = int.Parse(nameAndValue[1]); break;
                    case "levelUp": levelUp = bool.Parse(nameAndValue[1]); break;
                    case "showGrid": showGrid = bool.Parse(nameAndValue[1]); break;
                    case "hiScore": hiScore = int.Parse(nameAndValue[1]); break;
                }
            }
        }

        internal static void SaveSettings()
        {
            File.WriteAllLines(ResourceLocator.pathAndFileNameForSettings, new[]
            {
                $"speed={speed}",
                $"levelUp={levelUp}",
                $"showGrid={showGrid}",
                $"hiScore={Math.Max(hiScore, hiScoreNew)}"
            });
        }
    }
}
