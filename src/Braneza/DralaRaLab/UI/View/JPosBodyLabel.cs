/*
 * Draws six joint values on one row of a fixed-size label and mirrors them into Text. The
 * constructor fills the shared layout in PosLabelMsg once. Setting PosData or toggling Enabled
 * invalidates the control, and the next Paint reads PosData[0..5]. A disabled control draws
 * nothing.
 */
using System.ComponentModel;

namespace Braneza.DralaRaLab.UI.View
{
    #region 只显示六位置的标签控件
    /// <summary> 机器人轴本体状态标签-六轴状态 </summary>
    public class JPosBodyLabel : System.Windows.Forms.Control
    {
        public JPosBodyLabel()
        {
            // Starts as six zeros, so the first paint shows J1:0.000 through J6:0.000.
            posData = new double[6];
            this.Margin = new System.Windows.Forms.Padding(5);
            PosLabelMsg.InitPosLabelLocationInSize9F();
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
                // Keeps the caller's array itself, so the array needs at least six entries for
                // painting.
                posData = value;
                this.Invalidate();
            }
        }

        public override System.Windows.Forms.DockStyle Dock => base.Dock;

        public void InoPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (this.Enabled == false) { return; } //Enabled设置为false的情况
            // Forces the size to 480x16, which is one row of six 80-pixel columns.
            if (this.Size != PosLabelMsg.FixSizeOneRowsSixCol) { this.Size = PosLabelMsg.FixSizeOneRowsSixCol; }
            var g = e.Graphics;
            var MyBrush = System.Drawing.Brushes.Black;
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            var jpRowLocation_1 = PosLabelMsg.GetPointRowLocation_1;
            for (int i = 0; i < 6; i++)
            {
                // Uses only the first row's points: J1 at x 0 through J6 at x 400, and -1.5 shows
                // as -1.500.
                string strPos = PosLabelMsg.JName[i] + PosData[i].ToString("0.000");
                g.DrawString(strPos, Font, MyBrush, jpRowLocation_1[i]);
                strBuilder.Append(strPos);
                strBuilder.Append(" ");
            }
            // Text holds the six entries, each followed by a space.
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
    #endregion
}
