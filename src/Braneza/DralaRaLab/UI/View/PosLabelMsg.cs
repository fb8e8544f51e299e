/*
 * Keeps the shared layout for the position labels: six column points per row and three fixed
 * control sizes. All of it is static and stays empty until InitPosLabelLocationInSize9F runs. The
 * label constructors call it, and only the first call adds points.
 */
using System.Collections.Generic;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 机器人Load与机器人状态label相关信息设定
    /// </summary>
    public class PosLabelMsg
    {
        #region Names

        /// <summary>
        /// Label prefixes indexed 0..5. The paint code pairs JName[i] or RName[i] with PosData[i],
        /// and EName[i] with PosData[i + 6].
        /// </summary>
        public static readonly List<string> JName = new List<string> { "J1:", "J2:", "J3:", "J4:", "J5:", "J6:" };
        public static readonly List<string> RName = new List<string> { "X :", "Y :", "Z :", "A :", "B :", "C :" };
        public static readonly List<string> EName = new List<string> { "E1:", "E2:", "E3:", "E4:", "E5:", "E6:" };
        #endregion
        protected static readonly List<System.Drawing.Point> RowLocation_1 = new List<System.Drawing.Point>();
        protected static readonly List<System.Drawing.Point> RowLocation_2 = new List<System.Drawing.Point>();
        public static List<System.Drawing.Point> GetPointRowLocation_1 => RowLocation_1;
        public static List<System.Drawing.Point> GetPointRowLocation_2 => RowLocation_2;
        private static System.Drawing.Size fixSizeTwoRowsSixCol = new System.Drawing.Size();
        private static System.Drawing.Size fixSizeOneRowsSixCol = new System.Drawing.Size();
        private static System.Drawing.Size fixSizeTwoRowsThreeCol = new System.Drawing.Size();
        /// <summary>
        /// Keeps repeated init calls from appending a second set of points to both rows.
        /// </summary>
        private static bool HasInit = false;
        public static System.Drawing.Size FixSizeTwoRowsSixCol => fixSizeTwoRowsSixCol;
        public static System.Drawing.Size FixSizeOneRowsSixCol => fixSizeOneRowsSixCol;
        public static System.Drawing.Size FixSizeTwoRowsThreeCol => fixSizeTwoRowsThreeCol;

        public static void InitPosLabelLocationInSize9F()
        {
            if (HasInit == false)
            {
                for (int i = 0; i < 6; i++)
                {
                    // Columns are 80 pixels apart, from x 0 to x 400. Row one is at y 0 and row
                    // two at y 26.
                    RowLocation_1.Add(new System.Drawing.Point(80 * i, 0));
                    RowLocation_2.Add(new System.Drawing.Point(80 * i, 26));
                }
                // The width 480 holds six 80-pixel columns and 240 holds three. A height of 42
                // leaves room below the second row, and 16 fits one row.
                fixSizeTwoRowsSixCol = new System.Drawing.Size(480, 42);
                fixSizeOneRowsSixCol = new System.Drawing.Size(480, 16);
                fixSizeTwoRowsThreeCol = new System.Drawing.Size(240, 42);
                HasInit = true;
            }
        }
    }
}
