/*
 * Holds the label prefixes and the shared cell layout used by the position label controls.
 * InitPosLabelLocationInSize9F fills two static lists with six column points each and sets three
 * fixed control sizes. A flag ensures that only the first call adds points. Until it runs, the
 * lists are empty and the sizes are zero.
 */
using System.Collections.Generic;
using System.Drawing;

namespace SyvaTia.Business
{
    public class PosLabelMsg
    {
        /// <summary>
        /// Each prefix list has six entries, matching the six columns the controls index.
        /// </summary>
        public static readonly List<string> JName = new List<string> { "J1:", "J2:", "J3:", "J4:", "J5:", "J6:" };
        public static readonly List<string> RName = new List<string> { "X :", "Y :", "Z :", "A :", "B :", "C :" };
        public static readonly List<string> EName = new List<string> { "E1:", "E2:", "E3:", "E4:", "E5:", "E6:" };

        /// <summary>
        /// These lists are shared by every control. The getters return the live lists, so adding or
        /// removing points changes the layout of every control.
        /// </summary>
        protected static readonly List<Point> RowLocation_1 = new List<Point>();
        protected static readonly List<Point> RowLocation_2 = new List<Point>();
        public static List<Point> GetPointRowLocation_1
        {
            get { return RowLocation_1; }
        }
        public static List<Point> GetPointRowLocation_2
        {
            get { return RowLocation_2; }
        }

        private static Size fixSizeTwoRowsSixCol = new Size();
        public static Size FixSizeTwoRowsSixCol { get { return fixSizeTwoRowsSixCol; } }

        private static Size fixSizeOneRowsSixCol = new Size();
        public static Size FixSizeOneRowsSixCol { get { return fixSizeOneRowsSixCol; } }

        private static Size fixSizeTwoRowsThreeCol = new Size();
        public static Size FixSizeTwoRowsThreeCol { get { return fixSizeTwoRowsThreeCol; } }

        /// <summary>
        /// Stays true after the first call, so the points are added only once. Without it, each new
        /// control would append six more points to each list.
        /// </summary>
        private static bool HasInit = false;

        public static void InitPosLabelLocationInSize9F()
        {
            if (!HasInit)
            {
                for (int i = 0; i < 6; i++)
                {
                    // Column i starts at x = 80 * i (0, 80, ... 400), and row two sits 26 pixels
                    // lower.
                    RowLocation_1.Add(new Point(80 * i, 0));
                    RowLocation_2.Add(new Point(80 * i, 26));
                }
                // 480 = 6 columns x 80; 42 = the row-two offset of 26 plus the one-row height of
                // 16; 240 = 3 columns x 80.
                fixSizeTwoRowsSixCol = new Size(480, 42);
                fixSizeOneRowsSixCol = new Size(480, 16);
                fixSizeTwoRowsThreeCol = new Size(240, 42);
                HasInit = true;
            }
        }

    }
}
