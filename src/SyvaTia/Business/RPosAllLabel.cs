/*
 * Draws twelve PosData values as two rows of six cells, with X : to C : from indices 0 to 5 above
 * and E1: to E6: from indices 6 to 11 below, each with three decimals. The control is held to 480
 * x 42. The constructor runs PosLabelMsg's one-time layout setup, which painting depends on.
 * Assigning PosData or changing Enabled invalidates the control, and each Paint redraws the cells
 * and sets Text to row one then row two, space-separated.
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
    /// machine position control :老轴七轴值，X-Z轴值，A-B-C-为机器人 坐标系，E为外部轴
    /// </summary>
    public class RPosAllLabel : Control
    {
        /// <summary>
        /// Holds twelve zeros until PosData is assigned; a replacement array needs at least twelve
        /// entries for painting.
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
                // The repaint is only queued here, so several assignments before the next paint
                // are drawn once.
                this.Invalidate();
            }
        }


        public RPosAllLabel()
        {
            posData = new double[12];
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

        public void InoPaint(object sender, PaintEventArgs e)
        {
            // While the control is disabled, nothing is drawn and Text keeps its previous value.
            if (!Enabled) return;
            // The size is re-applied on every paint, so a size set elsewhere does not persist.
            if (Size != PosLabelMsg.FixSizeTwoRowsSixCol) Size = PosLabelMsg.FixSizeTwoRowsSixCol;
            List<Point> rowLocation_1 = PosLabelMsg.GetPointRowLocation_1;
            List<Point> rowLocation_2 = PosLabelMsg.GetPointRowLocation_2;

            Graphics g = e.Graphics;
            Brush textBrush = Brushes.Black;
            StringBuilder stringBuilder = new StringBuilder();
            StringBuilder stringBuilderTemp = new StringBuilder();
            for (int i = 0; i < 6; i++)
            {
                // Example: PosData[2] = 350.5 draws "Z :350.500" at (160, 0), and PosData[8] = 0
                // draws "E3:0.000" at (160, 26).
                string firstRow = PosLabelMsg.RName[i] + PosData[i].ToString("0.000");
                string secondRow = PosLabelMsg.EName[i] + PosData[i + 6].ToString("0.000");
                g.DrawString(firstRow, Font, textBrush, rowLocation_1[i]);
                g.DrawString(secondRow, Font, textBrush, rowLocation_2[i]);
                stringBuilder.Append(firstRow);
                stringBuilderTemp.Append(secondRow);
                stringBuilder.Append(" ");
                stringBuilderTemp.Append(" ");
            }
            // The row-two text follows all of row one, so Text lists the six X-C cells first and
            // ends with a space.
            stringBuilder.Append(stringBuilderTemp);
            Text = stringBuilder.ToString();
        }
        public void InoEnabled(object sender, EventArgs e)
        {
            Invalidate();
        }
        public void InoVisiable(object sender, EventArgs e)
        {
            Invalidate();
        }
    }
}
