/*
 * Static tables shared by the position and load editors: label texts, short names used in box
 * names, default value limits, translated range warnings, background colours, unit strings and a
 * grid of label, box and unit positions. The grid and the fixed control sizes stay empty or zero
 * until InitPosEditLocationInSize9F runs, which each editor constructor calls before reading them.
 * The grid has three rows of three columns, and editors index it row by row, so a six-box editor
 * uses only the first two rows.
 */
using System.Collections.Generic;
using System.Drawing;

namespace SyvaTia.Business
{
    public class PosEditMsg
    {
        //姿态编辑
        public static readonly List<string> JName = new List<string>() { "J1:", "J2:", "J3:", "J4:", "J5:", "J6:" };
        public static readonly List<string> RName = new List<string>() { "X :", "Y :", "Z :", "A :", "B :", "C :" };
        public static readonly List<string> EName = new List<string>() { "E1:", "E2:", "E3:", "E4:", "E5:", "E6:" };
        public static readonly List<string> IName = new List<string>() { "IX:", "IY:", "IZ:" };
        /// <summary>
        /// The order follows LoadEdit's boxes: position, then orientation, then inertia.
        /// </summary>
        public static readonly List<string> LoadName = new List<string>() { "X :", "Y :", "Z :", "A :", "B :", "C :", "IX:", "IY:", "IZ:" };

        public static readonly List<string> RNameSimple = new List<string>() { "X", "Y", "Z", "A", "B", "C" };
        public static readonly List<string> INameSimple = new List<string>() { "IX", "IY", "IZ" };
        public static readonly List<string> JNameSimple = new List<string>() { "J1", "J2", "J3", "J4", "J5", "J6" };
        /// <summary>
        /// These short names have no colons, unlike the display lists above.
        /// </summary>
        public static readonly List<string> LoadNameSimple = new List<string>() { "X", "Y", "Z", "A", "B", "C", "IX", "IY", "IZ" };
        //编辑框的范围
        public static readonly double EditMaxValue = 999999.9999;
        public static readonly double EditMinValue = -999999.9999;

        /// <summary>
        /// In these templates, {0} takes the minimum and {1} the maximum. They are translated
        /// through GTR once, when the class is first initialised, so a language chosen later is not
        /// reflected.
        /// </summary>
        public static readonly List<string> RWarningStr = new List<string>() {
UITools.GTR("X范围：{0}-{1} mm"), 
UITools.GTR("Y范围：{0}-{1} mm"), 
UITools.GTR("Z范围：{0}-{1} mm"), 
UITools.GTR("A范围：{0}-{1} °"), 
UITools.GTR("B范围：{0}-{1} °"), 
UITools.GTR("C范围：{0}-{1} °")
};
        public static readonly List<string> IWarningStr = new List<string>() {
UITools.GTR("IX范围：{0}-{1} kg·m²"),
UITools.GTR("IY范围：{0}-{1} kg·m²") ,
UITools.GTR("IZ范围：{0}-{1} kg·m²")
};
        public static readonly List<string> JWarningStr = new List<string>() {
UITools.GTR("J1范围：{0}-{1} °"),
UITools.GTR("J2范围：{0}-{1} °"),
UITools.GTR("J3范围：{0}-{1} °"),
UITools.GTR("J4范围：{0}-{1} °"),
UITools.GTR("J5范围：{0}-{1} °"),
UITools.GTR("J6范围：{0}-{1} °")
};
        public static readonly List<string> LoadWarningStr = new List<string>() {
 UITools.GTR("X范围：{0}-{1} mm"), 
 UITools.GTR("Y范围：{0}-{1} mm"), 
 UITools.GTR("Z范围：{0}-{1} mm"), 
 UITools.GTR("A范围：{0}-{1} °"), 
 UITools.GTR("B范围：{0}-{1} °"), 
 UITools.GTR("C范围：{0}-{1} °"),
 UITools.GTR("IX范围：{0}-{1} kg·m²"),
 UITools.GTR("IY范围：{0}-{1} kg·m²") ,
 UITools.GTR("IZ范围：{0}-{1} kg·m²")
};

        public static readonly Color ColorEnable = Color.FromArgb(255, 255, 255);  //正常时的底色
        public static readonly Color ColorDisEnable = Color.FromArgb(235, 235, 235);  //禁用时的底色

        public static readonly string RXYZUnit = "mm";
        public static readonly string RABCUnit = "°";
        public static readonly string J1J6Unit = "°";
        public static readonly string IXYZUnit = "kg·m²";
        /// <summary>
        /// GetEditSize and EditSize return the same value.
        /// </summary>
        public static List<PointF> GetLabelNameLocation => labelNameLocation;
        public static List<Point> GetEditLocation => editLocation;
        public static List<PointF> GetUnitLocation => unitLocation;
        public static Size GetEditSize => editSize;
        public static Size FixSizeTwoRows => fixSizeTwoRows;
        public static Size FixSizeOneRows => fixSizeOneRows;
        public static Size FixSizeThreeRows => fixSizeThreeRows;
        public static Size EditSize => editSize;
        //名称的位置列表
        protected static readonly List<PointF> labelNameLocation = new List<PointF>();
        //编辑框的位置列表
        protected static readonly List<Point> editLocation = new List<Point>();
        //单位名称的位置列表
        protected static readonly List<PointF> unitLocation = new List<PointF>();

        //编辑框的大小，宽度85， 高度20
        static Size editSize;

        //固定大小，两行六个输入框
        static Size fixSizeTwoRows;
        //固定大小，一行
        static Size fixSizeOneRows;
        //固定大小三行，九个输入框
        static Size fixSizeThreeRows;
        /// <summary>
        /// This flag guards the one-time fill, so every editor constructor can call the initialiser
        /// without appending duplicate positions.
        /// </summary>
        static bool HasInit = false;//是否初始化过一回

        public static void InitPosEditLocationInSize9F()
        {
            if (!HasInit)
            {
                int x = 0;
                //第一行
                for (int i = 0; i < 3; i++)
                {
                    // The column pitch is 170 px: the label sits at x, the box at x + 29 and the
                    // unit at x + 120. Column 2 therefore puts its box at 369 and its unit at 460.
                    x = i * 170;
                    labelNameLocation.Add(new PointF(x + 0, 2));
                    editLocation.Add(new Point(x + 29, 0));
                    unitLocation.Add(new PointF(x + 120, 2));
                }
                for (int i = 0; i < 3; i++)
                {
                    x = i * 170;
                    // Box tops are at 0, 27 and 52 for the three rows, and labels and units sit 2
                    // px lower to line up with the box text.
                    labelNameLocation.Add(new PointF(x + 0, 29));
                    editLocation.Add(new Point(x + 29, 27));
                    unitLocation.Add(new PointF(x + 120, 29));
                }
                for (int i = 0; i < 3; i++)
                {
                    x = i * 170;
                    labelNameLocation.Add(new PointF(x + 0, 54));
                    editLocation.Add(new Point(x + 29, 52));
                    unitLocation.Add(new PointF(x + 120, 54));
                }
                // Three rows end at 52 + 20 = 72 and one row is just the 20 px box height. The
                // width of 495 leaves room after the last unit, which starts at 460.
                fixSizeThreeRows = new Size(495, 72);
                fixSizeTwoRows = new Size(495, 49);
                fixSizeOneRows = new Size(495, 20);
                editSize = new Size(85, 20);
                HasInit = true;
            }

        }
    }
}
