/*
 * Draws six robot pose values and six external-axis values as a fixed-size label with two rows,
 * and copies the same text into Text. Setting PosData or toggling Enabled invalidates the control.
 * The next Paint reads PosData[0..5] for the X to C row and PosData[6..11] for the E row.
 * UITools.SetRPosLabelData packs a robot position into this layout.
 */
using System.ComponentModel;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary> 机器人位姿标签-六机器人状态与六外部轴状态一起显示;机器人位姿，RPos </summary>
    public class RPosAllLabel : System.Windows.Forms.Control
    {
        public RPosAllLabel()
        {
            // Starts as twelve zeros, so the first paint shows X :0.000 through E6:0.000.
            posData = new double[12];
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
            set
            {
                // The array is kept by reference. Paint reads indexes 0 to 11, so it needs at
                // least twelve values.
                posData = value;
                this.Invalidate();
            }
        }

        public override System.Windows.Forms.DockStyle Dock => base.Dock;

        public void InoPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (this.Enabled == false) { return; } //Enabled设置为false的情况
            // Forces the size to 480x42, the layout with two rows and six columns.
            if (this.Size != PosLabelMsg.FixSizeTwoRowsSixCol) { this.Size = PosLabelMsg.FixSizeTwoRowsSixCol; }
            var rPosRowLocaiton_1 = PosLabelMsg.GetPointRowLocation_1;
            var rPosRowLocaiton_2 = PosLabelMsg.GetPointRowLocation_2;
            var g = e.Graphics;
            var MyBrush = System.Drawing.Brushes.Black;
            System.Text.StringBuilder RPosstrBuilder = new System.Text.StringBuilder();
            System.Text.StringBuilder EPosstrBuilder = new System.Text.StringBuilder();

            for (int i = 0; i < 6; i++)
            {
                // Column i pairs RName[i] with index i and EName[i] with index i + 6. For example,
                // i = 2 draws Z from PosData[2] above E3 from PosData[8].
                string RstrPos = PosLabelMsg.RName[i] + PosData[i].ToString("0.000");
                string EstrPos = PosLabelMsg.EName[i] + PosData[i + 6].ToString("0.000");
                g.DrawString(RstrPos, Font, MyBrush, rPosRowLocaiton_1[i]);
                g.DrawString(EstrPos, Font, MyBrush, rPosRowLocaiton_2[i]);
                RPosstrBuilder.Append(RstrPos);
                EPosstrBuilder.Append(EstrPos);
                RPosstrBuilder.Append(" ");
                EPosstrBuilder.Append(" ");
            }
            // Text lists the six pose entries first and then the six E entries, each followed by a
            // space.
            RPosstrBuilder.Append(EPosstrBuilder);  
            this.Text = RPosstrBuilder.ToString();
        }
        /// <summary>
        /// Enable标识变化时，Refresh
        /// </summary>
        public void InoEnabled(object sender, System.EventArgs e)
        {
            this.Invalidate();
        }
        /// <summary>
        /// Visiable标识变化时，Refresh
        /// </summary>
        public void InoVisiable(object sender, System.EventArgs e)
        {
            this.Invalidate();
        }
    }
}
