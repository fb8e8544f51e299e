/*
 * Draws six joint values as two rows of three columns in a fixed-size label, and mirrors the same
 * text into Text. It shares its layout with the other labels through PosLabelMsg, but uses only
 * the first three points of each row. Setting PosData or toggling Enabled invalidates the control,
 * and a disabled control draws nothing.
 */
using System.ComponentModel;

namespace Braneza.DralaRaLab.UI.View
{
    #region 只显示六位置的标签控件
    /// <summary> 机器人轴本体状态标签-六轴状态 </summary>
    public class JPosBodyLabelTwoRows : System.Windows.Forms.Control
    {
        public JPosBodyLabelTwoRows()
        {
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
                // Stored without a copy. Painting reads indexes 0 to 5, so the array must hold at
                // least six values.
                posData = value;
                this.Invalidate();
            }
        }

        public override System.Windows.Forms.DockStyle Dock => base.Dock;

        //参考：https://docs.microsoft.com/en-us/dotnet/api/system.windows.forms.paint
        public void InoPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (this.Enabled == false) { return; } //Enabled设置为false的情况
            // Forces the size to 240x42. That is three 80-pixel columns wide and tall enough for
            // the second row at y 26.
            if (this.Size != PosLabelMsg.FixSizeTwoRowsThreeCol) { this.Size = PosLabelMsg.FixSizeTwoRowsThreeCol; }
            var g = e.Graphics;
            var MyBrush = System.Drawing.Brushes.Black;
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            var jpRowLocation_1 = PosLabelMsg.GetPointRowLocation_1;
            var jpRowLocation_2 = PosLabelMsg.GetPointRowLocation_2;
            // The first row shows J1 to J3 at x 0, 80 and 160.
            for (int i = 0; i < 3; i++)
            {
                string strPos = PosLabelMsg.JName[i];
                strPos += PosData[i].ToString("0.000");
                g.DrawString(strPos, Font, MyBrush, jpRowLocation_1[i]);
                strBuilder.Append(strPos);
                strBuilder.Append(" ");
            }
            // The name and value use index i + 3, but the point uses index i, so J4 to J6 sit
            // under J1 to J3. For example, i = 1 draws J5 with PosData[4] at row two, x 80.
            for (int i = 0; i < 3; i++)
            {
                string strPos = PosLabelMsg.JName[i+3];
                strPos += PosData[i+3].ToString("0.000");
                g.DrawString(strPos, Font, MyBrush, jpRowLocation_2[i]);
                strBuilder.Append(strPos);
                strBuilder.Append(" ");
            }
            // Text runs J1 to J6 in order, each entry followed by a space.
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
