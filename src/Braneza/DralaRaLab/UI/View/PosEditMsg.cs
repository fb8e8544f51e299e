/*
 * Holds shared names, value bounds, warning formats, colors, units and a fixed three-by-three grid
 * layout for the position and load editors. Every member is static. The lists of names and
 * warnings are built once at type initialization. The grid lists and sizes stay empty until
 * InitPosEditLocationInSize9F runs, after which the nine label, edit and unit points are indexed
 * in row order.
 */
using System.Collections.Generic;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 机器人、轴、TCP、JPos与Load编辑模块相关信息
    /// </summary>
    public class PosEditMsg
    {
        #region Names

        /// <summary>
        /// Prefixes with a colon for labels; the Simple lists further down hold the same names
        /// without it.
        /// </summary>
        public static readonly List<string> JName = new List<string> { "J1:", "J2:", "J3:", "J4:", "J5:", "J6:" };
        public static readonly List<string> RName = new List<string> { "X :", "Y :", "Z :", "A :", "B :", "C :" };
        public static readonly List<string> EName = new List<string> { "E1:", "E2:", "E3:", "E4:", "E5:", "E6:" };
        public static readonly List<string> IName = new List<string> { "IX:", "IY:", "IZ:" };
        /// <summary>
        /// Nine entries in load order: three position terms, three angle terms and three inertia
        /// terms. This matches the units in the header of the warning region.
        /// </summary>
        public static readonly List<string> LoadName = new List<string> { "X :", "Y :", "Z :", "A :", "B :", "C :", "IX:", "IY:", "IZ:" };
        public static readonly List<string> RNameSimple = new List<string> { "X", "Y", "Z", "A", "B", "C" };
        public static readonly List<string> INameSimple = new List<string> { "IX", "IY", "IZ" };

        public static readonly List<string> JNameSimple = new List<string> { "J1", "J2", "J3", "J4", "J5", "J6" };

        public static readonly List<string> LoadNameSimple = new List<string> { "X", "Y", "Z", "A", "B", "C","IX", "IY", "IZ" };
        #endregion

        #region Value Set -> (max,min)
        /// <summary>
        /// Bounds for the editor values. With four decimals they allow magnitudes just under one
        /// million in either direction.
        /// </summary>
        public static readonly double EditMaxValue = 999999.9999;
        public static readonly double EditMinValue = -999999.9999;
        #endregion

        #region Warning Strings -> (Body:(R(1-3):(height,position),R(4-6):(angle,position)),Load:(X Y Z:mm) (A B C:(°)) (IX IY IZ:(kg·m²)))

        /// <summary>
        /// Each format goes through UITools.GTR only once, when the static field is initialized, so
        /// a later language change does not reach it. Each format expects two arguments, shown as
        /// {0}-{1}.
        /// </summary>
        public static readonly List<string> RWarningStr = new List<string>
        {
            UITools.GTR("X范围：{0}-{1} mm"),
            UITools.GTR("Y范围：{0}-{1} mm"),
            UITools.GTR("Z范围：{0}-{1} mm"), 
            UITools.GTR("A范围：{0}-{1} °"),
            UITools.GTR("B范围：{0}-{1} °"),
            UITools.GTR("C范围：{0}-{1} °")
        };
        public static readonly List<string> IWarningStr = new List<string>
        {
            UITools.GTR("IX范围：{0}-{1} kg·m²"),
            UITools.GTR("IY范围：{0}-{1} kg·m²"),
            UITools.GTR("IZ范围：{0}-{1} kg·m²")
        };
        public static readonly List<string> JWarningStr = new List<string>
        {
            UITools.GTR("J1范围：{0}-{1} °"),
            UITools.GTR("J2范围：{0}-{1} °"),
            UITools.GTR("J3范围：{0}-{1} °"),
            UITools.GTR("J4范围：{0}-{1} °"),
            UITools.GTR("J5范围：{0}-{1} °"),
            UITools.GTR("J6范围：{0}-{1} °")
        };
        /// <summary>
        /// Index order matches LoadName, so warning i belongs to load field i.
        /// </summary>
        public static readonly List<string> LoadWarningStr = new List<string>
        {
            UITools.GTR("X范围：{0}-{1} mm"),
            UITools.GTR("Y范围：{0}-{1} mm"),
            UITools.GTR("Z范围：{0}-{1} mm"), 
            UITools.GTR("A范围：{0}-{1} °"),
            UITools.GTR("B范围：{0}-{1} °"),
            UITools.GTR("C范围：{0}-{1} °"),
            UITools.GTR("IX范围：{0}-{1} kg·m²"),
            UITools.GTR("IY范围：{0}-{1} kg·m²"),
            UITools.GTR("IZ范围：{0}-{1} kg·m²")
        };
        #endregion

        #region Value Colors //特定值的颜色信息，(Enable||Disable)

        /// <summary>
        /// Background colors for enabled and disabled edit items.
        /// </summary>
        public static readonly System.Drawing.Color ColorEnable = System.Drawing.Color.FromArgb(255, 255, 255);//InoWinColorEdit项颜色
        public static readonly System.Drawing.Color ColorDisEnable = System.Drawing.Color.FromArgb(235, 235, 235);//InoWinColorEdit项颜色

        #endregion

        #region Value Unit -> (X Y Z:mm)(A B C:°)(IX IY IZ:(kg·m2))

        /// <summary>
        /// Robot -> X Y Z A B C Axis -> 1-6轴所对应的单位
        /// </summary>
        public static readonly string RXYZUnit = "mm";
        public static readonly string RABCUnit = "°";
        public static readonly string J1J6Unit = "°";
        public static readonly string IXYZUnit = "kg·m²";
        #endregion

        /// <summary>
        /// Filled in row order: indexes 0..2 are the top row, 3..5 the middle row and 6..8 the
        /// bottom row. The references are readonly, but the getters hand out the shared, mutable
        /// lists.
        /// </summary>
        protected static readonly List<System.Drawing.PointF> labelNameLocation = new List<System.Drawing.PointF>();
        protected static readonly List<System.Drawing.Point> editLocation = new List<System.Drawing.Point>();
        protected static readonly List<System.Drawing.PointF> unitLocation = new List<System.Drawing.PointF>();
        public static List<System.Drawing.PointF> GetLabelNameLocation => labelNameLocation;
        public static List<System.Drawing.Point> GetEditLocation => editLocation;
        public static List<System.Drawing.PointF> GetUnitLocation => unitLocation;
        private static System.Drawing.Size editSize;
        public static System.Drawing.Size GetEditSize => editSize;
        public static System.Drawing.Size FixSizeTwoRows => fixSizeTwoRows;
        public static System.Drawing.Size FixSizeOneRows => fixSizeOneRows;
        public static System.Drawing.Size FixSizeThreeRows => fixSizeThreeRows;
        public static System.Drawing.Size EditSize => editSize;

        private static System.Drawing.Size fixSizeTwoRows, fixSizeOneRows, fixSizeThreeRows;
        /// <summary>
        /// Guards the init method so that repeated calls do not append the nine points a second
        /// time.
        /// </summary>
        private static bool HasInit = false;

        public static void InitPosEditLocationInSize9F()
        {
            if (HasInit == false)
            {
                int xx;

                // Columns are 170 pixels apart. Within a column the name is at x, the 85-wide edit
                // at x+29 to x+114, and the unit at x+120. For example, column 2 gives x=340, the
                // edit at 369 and the unit at 460.
                for (int i = 0; i < 3; i++)
                {
                    xx = i * 170;
                    labelNameLocation.Add(new System.Drawing.PointF(xx, 2));
                    editLocation.Add(new System.Drawing.Point(xx + 29, 0));
                    unitLocation.Add(new System.Drawing.PointF(xx + 120, 2));
                }
                for (int i = 0; i < 3; i++)
                {
                    xx = i * 170;
                    // Edits sit at y 27, and labels and units sit 2 pixels lower at 29 so the text
                    // lines up with the edit box.
                    labelNameLocation.Add(new System.Drawing.PointF(xx, 29));
                    editLocation.Add(new System.Drawing.Point(xx + 29, 27));
                    unitLocation.Add(new System.Drawing.PointF(xx + 120, 29));
                }
                for (int i = 0; i < 3; i++)
                {
                    xx = i * 170;
                    labelNameLocation.Add(new System.Drawing.PointF(xx, 54));
                    editLocation.Add(new System.Drawing.Point(xx + 29, 52));
                    unitLocation.Add(new System.Drawing.PointF(xx + 120, 54));
                }
                // Heights fit one, two or three rows of 20-pixel edits. The third row's edit
                // starts at 52 and ends at 72, and the second row's starts at 27 and ends at 47.
                fixSizeThreeRows = new System.Drawing.Size(495, 72);
                fixSizeTwoRows = new System.Drawing.Size(495, 49);
                fixSizeOneRows = new System.Drawing.Size(495, 20);
                editSize = new System.Drawing.Size(85, 20);
                HasInit = true;
            }
        }
    }
}
