/*
 * Draws the six PosData values as two rows of three J-labelled cells, J1: to J3: above and J4: to
 * J6: below, each printed with three decimals. The control is held to 240 x 42. Each row uses only
 * the first three of PosLabelMsg's six column points, so the constructor must run that class's
 * one-time setup before painting. Assigning PosData or changing Enabled invalidates the control,
 * and each Paint redraws the cells and refreshes Text with the six cells in index order,
 * space-separated.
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
    /// machine position control :老1-6轴 两行 一行三个
    /// </summary>
    public class JPosBodyLabelTwoRows : Control
    {
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private double[] posData;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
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
        public JPosBodyLabelTwoRows()
        {
            // Holds six zeros until PosData is assigned; the two loops together read indices 0 to
            // 5.
            posData = new double[6];
            Margin = new Padding(5);
            PosLabelMsg.InitPosLabelLocationInSize9F();
            base.Paint += new PaintEventHandler(this.InoPaint);
            base.EnabledChanged += new EventHandler(this.InoEnabled);
        }
        /// <summary>
        /// 不能进行控件停靠
        /// </summary>
        public virtual DockStyle Dock
        {
            get
            {
                return DockStyle.None;
            }
        }
        #region Paint

        public void InoPaint(object sender, PaintEventArgs e)
        {
            if (!Enabled) return;
            // 240 x 42 is three 80-pixel columns wide, which covers rowLocation points 0 to 2;
            // points 3 to 5 would fall outside the control.
            if (Size != PosLabelMsg.FixSizeTwoRowsThreeCol) Size = PosLabelMsg.FixSizeTwoRowsThreeCol;
            Graphics g = e.Graphics;
            Brush textBrush = Brushes.Black;
            StringBuilder strbuilder = new StringBuilder();
            List<Point> rowLocation_1 = PosLabelMsg.GetPointRowLocation_1;
            List<Point> rowLocation_2 = PosLabelMsg.GetPointRowLocation_2;
            // First row: indices 0 to 2 are drawn at x = 0, 80 and 160, with y = 0.
            for (int i = 0; i < 3; i++)
            {
                string str = PosLabelMsg.JName[i];
                str += PosData[i].ToString("0.000");
                g.DrawString(str, Font, textBrush, rowLocation_1[i]);
                strbuilder.Append(str);
                strbuilder.Append(" ");
            }
            // Second row: loop index i places value i + 3 in column i. For example, i = 0 draws
            // "J4:" with PosData[3] at (0, 26).
            for (int i = 0; i < 3; i++)
            {
                string strj = PosLabelMsg.JName[i + 3];
                strj = strj + PosData[i + 3].ToString("0.000");
                g.DrawString(strj, Font, textBrush, rowLocation_2[i]);
                strbuilder.Append(strj);
                strbuilder.Append(" ");
            }
            // Text holds J1 to J6 in order, each followed by a space.
            Text = strbuilder.ToString();
        }
        #endregion
        public void InoEnabled(object sender, EventArgs e)
        {
            Invalidate();
        }
    }
}
