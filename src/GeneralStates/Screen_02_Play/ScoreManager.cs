/*
 * Keeps the score, cleared-row count and hi-score of a game, and draws them as a column of label
 * and number pairs. AddRows is the only entry that changes them. It adds the rows, computes points
 * from how many rows cleared at once and the current BlockSpeed level, and may raise the level.
 * Init must run before Render. Reset clears the counters of one game but keeps hiScore, which is
 * loaded from SettingStorage only in Init and so carries over between games.
 */
using BlockMania.GeneralStates.Screen_03_Settings;
using BlockMania.Util;
using System.Drawing;
using BlockMania.Global;

namespace BlockMania.GeneralStates.Screen_02_Play
{
    internal static class ScoreManager
    {
        private static int hiScore;
        private static int score;
        private static int rows;
        /// <summary>
        /// rowsTemp counts rows toward the next level-up. The threshold is subtracted from it
        /// rather than zeroing it, so surplus rows carry over.
        /// </summary>
        private static int rowsTemp;

        private static TextStatic textHiScoreLabel;
        private static TextStatic textHiScoreNumber;
        private static TextStatic textScoreLabel;
        private static TextStatic textScoreNumber;
        private static TextStatic textRowsLabel;
        private static TextStatic textRowsNumber;
        private static TextStatic textLevelLabel;
        private static TextStatic textLevelNumber;


        internal static void Init()
        {
            // Each pair takes 35 then 85 of height, so the labels sit at y 270, 390, 510 and 630,
            // all at a fixed x of 560.
            int y = GlobalData.SCORE_LOCATION_Y;

            Font smallFont = FontManager.font_40;
            Font largeFont = FontManager.font_50;

            Brush pink = GlobalColors.BRUSH_PINK;
            Brush yellow = GlobalColors.BRUSH_YELLOW;

            hiScore = SettingStorage.hiScore;

            textHiScoreLabel = new TextStatic("hi-score", smallFont, pink, 560, y);
            y += 35;
            // The numbers start as zeros; UpdateLabels overwrites their text on every Render.
            textHiScoreNumber = new TextStatic(string.Format("{0:0000000}", 0), largeFont, yellow, 560, y);
            y += 85;
            textScoreLabel = new TextStatic("score", smallFont, pink, 560, y);
            y += 35;
            textScoreNumber = new TextStatic(string.Format("{0:0000000}", 0), largeFont, yellow, 560, y);
            y += 85;
            textRowsLabel = new TextStatic("rows", smallFont, pink, 560, y);
            y += 35;
            textRowsNumber = new TextStatic(string.Format("{0:000}", 0), largeFont, yellow, 560, y);
            y += 85;
            textLevelLabel = new TextStatic("level", smallFont, pink, 560, y);
            y += 35;
            textLevelNumber = new TextStatic(string.Format("{0:00}", 0), largeFont, yellow, 560, y);
        }


        internal static void Reset()
        {
            score = 0;
            rows = 0;
            rowsTemp = 0;
        }


        internal static void AddRows(int rowCount)
        {
            rows += rowCount;
            // Points are computed before rowsTemp grows and before any level-up, so they use the
            // level in force when the rows cleared.
            UpdateScore(rowCount);
            rowsTemp += rowCount;
            LevelUpIfAppropriate();
        }


        private static void UpdateScore(int rowCount)
        {
            double factor = 1;

            // One row keeps factor 1, and so does any count above 4.
            switch (rowCount)
            {
                case 02: factor = 2.5; break;
                case 03: factor = 7.5; break;
                case 04: factor = 30; break;
            }

            // For example, four rows at level 5 give 40 * 5 * 30 = 6000, and two rows at level 3
            // give 40 * 3 * 2.5 = 300.
            int score2add = (int)(40 * BlockSpeed.speed * factor);
            score += score2add;

            if (score > hiScore)
            {
                hiScore = score;
                // Each time the record rises during play it is also written to
                // SettingStorage.hiScoreNew.
                SettingStorage.hiScoreNew = hiScore;
            }
        }


        private static void LevelUpIfAppropriate()
        {
            // Raises at most one level per call, and only when SettingStorage.levelUp is set. For
            // example, 4 rows with rowsTemp at 9 make 13, so one level up with 3 carried over.
            if (SettingStorage.levelUp && (rowsTemp >= GlobalData.LEVEL_UP_THRESHOLD))
            {
                BlockSpeed.Increase();
                rowsTemp -= GlobalData.LEVEL_UP_THRESHOLD;
            }
        }


        internal static void Render()
        {
            // The number texts are refreshed from the counters before drawing, so the display
            // always shows the current values.
            UpdateLabels();

            textHiScoreLabel.HandleGameTick();
            textHiScoreNumber.HandleGameTick();
            textScoreLabel.HandleGameTick();
            textScoreNumber.HandleGameTick();
            textRowsLabel.HandleGameTick();
            textRowsNumber.HandleGameTick();
            textLevelLabel.HandleGameTick();
            textLevelNumber.HandleGameTick();
        }


        private static void UpdateLabels()
        {
            textHiScoreNumber.text = $"{hiScore:0000000}";
            textScoreNumber.text = $"{score:0000000}";
            textRowsNumber.text = $"{rows:000}";
            textLevelNumber.text = $"{BlockSpeed.speed:00}";
        }
    }
}
