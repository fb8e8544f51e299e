/*
 * Draws six values from PosData as one row of cells labelled J1: to J6:, each with three decimals,
 * in a control held to the one-row size. The constructor triggers PosLabelMsg's one-time layout
 * setup before painting reads its points and size. Assigning PosData or changing Enabled
 * invalidates the control, and each Paint redraws the cells and copies them, space-separated, into
 * Text.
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
    /// machine position control :老1-6轴123ABC-为机器人 坐标系，E为外部轴
    /// </summary>
    public class JPosBodyLabel : Control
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
        public JPosBodyLabel()
        {
            // Holds six zeros until a caller assigns PosData; painting reads indices 0 to 5, so an
            // assigned array needs at least six entries.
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
            // While the control is disabled, nothing is drawn and Text keeps its last value.
            // EnabledChanged invalidates, so the cells reappear once the control is re-enabled.
            if (!Enabled) return;
            // The size is 480 x 16, which is six 80-pixel columns in one row. It is re-applied on
            // every paint.
            if (Size != PosLabelMsg.FixSizeOneRowsSixCol) Size = PosLabelMsg.FixSizeOneRowsSixCol;
            Graphics g = e.Graphics;
            Brush textBrush = Brushes.Black;
            StringBuilder strbuilder = new StringBuilder();
            List<Point> rowLocation_1 = PosLabelMsg.GetPointRowLocation_1;
            for (int i = 0; i < 6; i++)
            {
                // Example: PosData[5] = 90 draws "J6:90.000" at x = 400, the sixth column.
                string str = PosLabelMsg.JName[i] + PosData[i].ToString("0.000");
                g.DrawString(str, Font, textBrush, rowLocation_1[i]);
                strbuilder.Append(str);
                strbuilder.Append(" ");
            }
            Text = strbuilder.ToString();
        }
        #endregion
        public void InoEnabled(object sender, EventArgs e)
        {
            Invalidate();
        }
    }
}
