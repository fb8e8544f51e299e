/*
 * Draws six robot pose values, X to C, on one row of a fixed-size label and mirrors them into
 * Text. The constructor fills the shared layout once. Setting PosData or toggling Enabled
 * invalidates the control, and Paint reads PosData[0..5]. UITools fills this label from either
 * M_RobPos or M_Pose.
 */
using System.ComponentModel;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary> 机器人本体位姿标签-机器人位姿，RPos </summary>
    public class RPosBodyLabel : System.Windows.Forms.Control
    {
        public RPosBodyLabel()
        {
            PosLabelMsg.InitPosLabelLocationInSize9F();
            // Six zeros until a value is set, so the first paint shows X :0.000 to C :0.000.
            posData = new double[6];
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Paint += new System.Windows.Forms.PaintEventHandler(InoPaint);
            this.EnabledChanged += new System.EventHandler(InoEnabled);
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        private double[] posData;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public double[] PosData
        {
            get { return posData; }
            set {
                // Stored without a copy. The array needs at least six entries for painting.
                posData = value;
                this.Invalidate();
            }
        }

        public override System.Windows.Forms.DockStyle Dock => base.Dock;

        public void InoPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (this.Enabled == false) { return; } //Enabled设置为false的情况
            // Forces the size to 480x16, which is one row of six columns.
            if (this.Size != PosLabelMsg.FixSizeOneRowsSixCol) { this.Size = PosLabelMsg.FixSizeOneRowsSixCol; }
            var rPosRowLocaiton_1 = PosLabelMsg.GetPointRowLocation_1;
            var g = e.Graphics;
            var MyBrush = System.Drawing.Brushes.Black;
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();

            for (int i = 0; i < 6; i++)
            {
                // For example, 90 at index 3 shows as A :90.000 at x 240.
                string strPos = PosLabelMsg.RName[i] + PosData[i].ToString("0.000");
                g.DrawString(strPos, Font, MyBrush, rPosRowLocaiton_1[i]);
                strBuilder.Append(strPos);
                strBuilder.Append(" ");
            }
            this.Text = strBuilder.ToString();
        }
        /// <summary>
        /// Enable标识变化时，Refresh
        /// </summary>
        public void InoEnabled(object sender, System.EventArgs e)
        {
            this.Invalidate();
        }
    }
}
