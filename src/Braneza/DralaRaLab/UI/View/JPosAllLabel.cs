/*
 * Draws twelve joint and external-axis values in a fixed-size label with two rows, and copies the
 * same text into Text. Setting PosData or toggling Enabled invalidates the control. The next Paint
 * then reads PosData[0..5] for the J row and PosData[6..11] for the E row. A disabled control
 * paints nothing and keeps its previous Text.
 */
using System.ComponentModel;

namespace Braneza.DralaRaLab.UI.View
{
    #region 显示十二位置的标签控件 
    /// <summary> 机器人轴位姿标签-六轴状态与六外部轴状态一起显示;轴位姿，JPos </summary>
    public class JPosAllLabel : System.Windows.Forms.Control
    {
        public JPosAllLabel()
        {
            posData = new double[12];
            // This must run before the first paint, because InoPaint indexes the shared row
            // points. Later calls from other labels add nothing.
            PosLabelMsg.InitPosLabelLocationInSize9F();
            this.Paint += new System.Windows.Forms.PaintEventHandler(InoPaint);
            this.EnabledChanged += new System.EventHandler(InoEnabled);
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        private double[] posData;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double[] PosData
        {
            get { return posData; }
            set { 
                // The array is stored by reference, not copied. InoPaint reads indexes 0 to 11, so
                // the array must hold at least twelve values.
                posData = value;
                this.Invalidate();
            }
        }

        public override System.Windows.Forms.DockStyle Dock => base.Dock;

        public void InoPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (this.Enabled == false) { return; } //Enabled设置为false的情况
            // Forces the size to 480x42 on every paint, which replaces any size the designer or
            // the layout has set.
            if (this.Size != PosLabelMsg.FixSizeTwoRowsSixCol) { this.Size = PosLabelMsg.FixSizeTwoRowsSixCol; }
            var g = e.Graphics;
            var MyBrush = System.Drawing.Brushes.Black;
            System.Text.StringBuilder JPosstrBuilder = new System.Text.StringBuilder();
            System.Text.StringBuilder EPosstrBuilder = new System.Text.StringBuilder();
            var jpRowLocation_1 = PosLabelMsg.GetPointRowLocation_1;
            var jpRowLocation_2 = PosLabelMsg.GetPointRowLocation_2;
            for (int i = 0; i < 6; i++)
            {
                // Column i pairs J(i+1), taken from index i, with E(i+1), taken from index i + 6.
                // A value of 12.3456 shows as 12.346.
                string JstrPos = PosLabelMsg.JName[i] + PosData[i].ToString("0.000");
                string EstrPos = PosLabelMsg.EName[i] + PosData[i + 6].ToString("0.000");
                g.DrawString(JstrPos, Font, MyBrush, jpRowLocation_1[i]);
                g.DrawString(EstrPos, Font, MyBrush, jpRowLocation_2[i]);
                JPosstrBuilder.Append(JstrPos);
                EPosstrBuilder.Append(EstrPos);
                JPosstrBuilder.Append(" ");
                EPosstrBuilder.Append(" ");
            }
            // Text lists all six J entries first and then all six E entries, each entry followed
            // by a space.
            JPosstrBuilder.Append(EPosstrBuilder);
            this.Text = JPosstrBuilder.ToString();
        }
        /// <summary>
        /// Enable标识变化时，Refresh
        /// </summary>
        public void InoEnabled(object sender, System.EventArgs e)
        {
            this.Invalidate();
        }
    }
    #endregion
}
