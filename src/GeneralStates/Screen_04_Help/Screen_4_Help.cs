using System.Linq;
using BlockMania.Global;
using BlockMania.Util;

namespace BlockMania.GeneralStates.Screen_04_Help
{
    /// <summary>
    /// Help screen: a box for each key that FormBlockMania maps, in two columns; ESC goes home.
    /// </summary>
    internal static class Screen_4_Help
    {
        private static readonly string[][] KEYS =
        {
            new[] { "move left", "A / left" },
            new[] { "move right", "D / right" },
            new[] { "rotate", "W / up" },
            new[] { "flip", "space / return" },
            new[] { "drop one row", "S / down" },
            new[] { "next block", "T" },
            new[] { "pause", "ESC" },
            new[] { "play", "F1" },
            new[] { "home", "F2 / ESC" },
            new[] { "settings / help", "F3 / F4" }
        };

        private static TextBlock[] textBlocks;


        internal static void Init()
        {
            // Five boxes a column, 130 px apart.
            textBlocks = KEYS.Select((texts, i) => new TextBlock(FontManager.font_40, texts[0], texts[1], null,
                i < 5 ? 20 : 510, 20 + (i % 5) * 130)).ToArray();
        }


        internal static void HandleGameTick(UserInput input, bool isNotRepeating)
        {
            foreach (TextBlock textBlock in textBlocks) textBlock.HandleGameTick();

            if (input == UserInput.ESCAPE & isNotRepeating) GlobalController.SwitchToHome();
        }


        /// <summary>
        /// This screen has one state only; Transition calls this on every screen once its blinds
        /// are gone.
        /// </summary>
        internal static void SwitchToNormalState()
        {
        }
    }
}
