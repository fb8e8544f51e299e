/*
 * Draws twelve values from PosData as two rows of six fixed-position text cells, labelled J1: to
 * J6: for indices 0 to 5 and E1: to E6: for indices 6 to 11, each printed with three decimals. The
 * shared cell points and the fixed control size come from PosLabelMsg, and the constructor runs
 * its one-time setup before any painting reads them. Assigning PosData or toggling Enabled
 * invalidates the control, so the next Paint redraws the cells and rewrites Text with the same
 * twelve strings joined by spaces.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SyvaTia.Business
{
    /// <summary>
    /// machine position control :老轴七轴值，123XYZ轴值，456ABC-为机器人 坐标系，789为外部轴
    /// </summary>
    public class JPosAllLabel : Control
    {
        /// <summary>
        /// Backing array for PosData. It starts as twelve zeros, and painting reads indices 0 to
        /// 11, so any array assigned later needs at least twelve entries.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private double[] posData;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double[] PosData
        {
            get
            {
                return posData;
            }
            set
            {
                posData = value;
                this.Invalidate();
            }
        }
        public JPosAllLabel()
        {
            posData = new double[12];
            // Must run before the first Paint, because InoPaint indexes the shared point lists and
            // size that it fills; later calls from other controls do nothing.
            PosLabelMsg.InitPosLabelLocationInSize9F();
            base.Paint += new PaintEventHandler(this.InoPaint);
            base.EnabledChanged += new EventHandler(this.InoEnabled);
        }
        /// <summary>
        /// 不能进行控件停靠
        /// </summary>
        public virtual DockStyle Dock
        {
            // When read through this type, Dock reports None. There is no setter, so an assignment
            // through a JPosAllLabel reference does not compile.
            get
            {
                return DockStyle.None;
            }
        }

        #region Paint

        public void InoPaint(object sender, PaintEventArgs e)
        {
            if (!Enabled) return;
            // Re-applies 480 x 42 on every paint, so a size set elsewhere is undone the next time
            // the control draws.
            if (Size != PosLabelMsg.FixSizeTwoRowsSixCol) Size = PosLabelMsg.FixSizeTwoRowsSixCol;
            Graphics g = e.Graphics;
            Brush textBrush = Brushes.Black;
            StringBuilder strbuilder = new StringBuilder();
            StringBuilder strbuilderTemp = new StringBuilder();
            List<Point> rowLocation_1 = PosLabelMsg.GetPointRowLocation_1;
            List<Point> rowLocation_2 = PosLabelMsg.GetPointRowLocation_2;
            for (int i = 0; i < 6; i++)
            {
                // Example: PosData[0] = 12.3456 and PosData[6] = -1 give "J1:12.346" in row one
                // and "E1:-1.000" in row two, both at x = 0. The decimal separator follows the
                // current culture.
                string firststr = PosLabelMsg.JName[i] + PosData[i].ToString("0.000");
                string secondstr = PosLabelMsg.EName[i] + PosData[i + 6].ToString("0.000");
                g.DrawString(firststr, Font, textBrush, rowLocation_1[i]);
                g.DrawString(secondstr, Font, textBrush, rowLocation_2[i]);
                strbuilder.Append(firststr);
                strbuilderTemp.Append(secondstr);
                strbuilder.Append(" ");
                strbuilderTemp.Append(" ");
            }
            // Text lists all six row-one cells, then all six row-two cells, each followed by a
            // space, including a trailing one.
            strbuilder.Append(strbuilderTemp);
            Text = strbuilder.ToString();
        }
        #endregion
        public void InoEnabled(object sender, EventArgs e)
        {
            Invalidate();
        }
    }
}
