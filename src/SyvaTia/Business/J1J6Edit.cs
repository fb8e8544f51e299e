/*
 * A six-box numeric editor for joint values J1 to J6, laid out in two rows of three from the
 * shared tables in PosEditMsg. The constructor builds the boxes and hooks painting and enable
 * handling. InoPaint draws the labels and units beside the boxes and holds the control at its
 * fixed size. Values go in and out as double arrays through EditValue. ValueValid checks each box
 * as focus leaves it, against per-box limits that ValueLimit may replace, and ShowJ4J5 hides the
 * last two boxes together with their painted labels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;

namespace SyvaTia.Business
{
    public class J1J6Edit : Control
    {
        TextEdit[] textList;   //编辑框
        double[] data;//编辑值
        /// <summary>
        /// Both limit arrays start at the shared ±999999.9999 range and are indexed the same way as
        /// textList.
        /// </summary>
        double[] MaxValue = null; //编辑范围的最大值
        double[] MinValue = null; //编辑范围的最小值

        bool showJ4J5 = true;

        public override DockStyle Dock => base.Dock;
        public J1J6Edit()
        {
            //此方法必须首先调用
            PosEditMsg.InitPosEditLocationInSize9F();
            //初始化数据和编辑框
            textList = new TextEdit[6];
            data = new double[8];//实际有效数据为6个
            MaxValue = new double[] { PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue };
            MinValue = new double[] { PosEditMsg.EditMinValue, PosEditMsg.EditMinValue, PosEditMsg.EditMinValue, PosEditMsg.EditMinValue, PosEditMsg.EditMinValue, PosEditMsg.EditMinValue };
            //使用的编辑框

            List<Point> editL = PosEditMsg.GetEditLocation;
            // Box i takes shared position i, so the six boxes fill the first two grid rows:
            // indices 0 to 2 on row one and 3 to 5 on row two. The lists are filled only by the
            // InitPosEditLocationInSize9F call above; with an empty list, editL[i] would throw.
            for (int i = 0; i < 6; i++)
            {
                TextEdit edit = new TextEdit();
                edit.Parent = this;
                edit.Properties.AutoHeight = false;
                edit.Size = PosEditMsg.EditSize;
                edit.Location = editL[i];
                edit.Name = "edit" + PosEditMsg.JNameSimple[i];
                // 关键:设置掩码
                edit.Properties.Mask.EditMask = "f3";
                // The numeric f3 mask shows three decimals both while editing and when displayed,
                // and the initial text matches that format.
                edit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                edit.Properties.Mask.UseMaskAsDisplayFormat = true;
                edit.Text = "0.000";
                // Each box validates itself when focus leaves it, and ValueValid works out which
                // box it is by reference.
                edit.Validating += new System.ComponentModel.CancelEventHandler(ValueValid);
                textList[i] = edit;
            }
            // The size must match the two-row grid, since InoPaint forces this size back on every
            // paint.
            Size = PosEditMsg.FixSizeTwoRows;

            //在改变编辑框的时候需要重绘编辑框，不然会导致打印出来的文字被编辑框遮挡
            Paint += new PaintEventHandler(InoPaint);
            // Only background colours are changed on enable changes; whether the boxes take input
            // follows the control's own Enabled state.
            EnabledChanged += new EventHandler(InoEnabled);
        }



        /// <summary>
        /// 设置J4J5的关节值是否可见。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowJ4J5
        {
            get => showJ4J5;
            set
            {
                showJ4J5 = value;
                // Only the boxes at indices 4 and 5 are hidden. InoPaint reads the same flag, so
                // the labels for those two slots disappear while index 3 stays.
                textList[4].Visible = showJ4J5;
                textList[5].Visible = showJ4J5;
            }
        }






        void InoPaint(object sender, PaintEventArgs e)
        {
            // Any size change is undone on the next paint, so the control keeps the two-row size
            // that the grid positions were computed for.
            if (Size != PosEditMsg.FixSizeTwoRows)
            {
                Size = PosEditMsg.FixSizeTwoRows;
            }
            Graphics grfs = e.Graphics;
            Brush brush = new SolidBrush(System.Drawing.Color.Black);
            List<PointF> labelL = PosEditMsg.GetLabelNameLocation;
            List<PointF> unitL = PosEditMsg.GetUnitLocation;
            // Each pass draws one column: the row-one label and unit at i, and the row-two ones at
            // i + 3. With ShowJ4J5 off, only the first column's second-row label (index 3) is
            // drawn.
            for (int i = 0; i < 3; i++)
            {
                grfs.DrawString(PosEditMsg.JName[i], Font, brush, labelL[i]);
                grfs.DrawString(PosEditMsg.J1J6Unit, Font, brush, unitL[i]);
                if (showJ4J5)
                {
                    grfs.DrawString(PosEditMsg.JName[i + 3], Font, brush, labelL[i + 3]);
                    grfs.DrawString(PosEditMsg.J1J6Unit, Font, brush, unitL[i + 3]);
                }
                else
                {
                    if (i == 0)
                    {
                        grfs.DrawString(PosEditMsg.JName[i + 3], Font, brush, labelL[i + 3]);
                        grfs.DrawString(PosEditMsg.J1J6Unit, Font, brush, unitL[i + 3]);
                    }
                }
            }
            brush.Dispose();
        }

        void InoEnabled(object sender, EventArgs e)
        {
            if (Enabled)
            {
                foreach (TextEdit t in textList)
                {
                    t.BackColor = PosEditMsg.ColorEnable;
                }
            }
            else
            {
                foreach (TextEdit t in textList)
                {
                    t.BackColor = PosEditMsg.ColorDisEnable;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void ValueLimit(double[] min, double[] max)
        {
            // Arrays of any other length are rejected with a translated warning and the old limits
            // stay. Accepted arrays are stored by reference, so later changes the caller makes to
            // them affect validation.
            if (max.Length != 6 || min.Length != 6)
            {
                XtraMessageBox.Show(UITools.GTR("输入的数组长度错误"), UITools.GTR("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MaxValue = max;
                MinValue = min;
            }
        }


        /// <summary>
        /// 获取编辑值
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double[] EditValue
        {
            get
            {
                // Every read reparses all six boxes into the data buffer, and a box that fails to
                // parse yields 0. The returned array is the same eight-element instance each time,
                // with slots 6 and 7 left at 0.
                for (int i = 0; i < 6; i++)
                {
                    double.TryParse(textList[i].Text, out data[i]);
                }
                return data;
            }
            set
            {
                // Values past the sixth are ignored, and a shorter array leaves the remaining
                // boxes unchanged. For example, 12.3456 is written as 12.346. Invalidate repaints
                // the labels drawn around the boxes.
                int len = value.Length;
                len = len < 6 ? len : 6;
                for (int i = 0; i < len; i++)
                {
                    textList[i].Text = value[i].ToString("0.000");
                }
                Invalidate();
            }
        }//property                


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void SetName(string[] name)
        {
            // Any array that is not exactly six long is ignored silently.
            if (name.Length != 6) return;
            for (int i = 0; i < 6; i++)
            {
                textList[i].Name = name[i];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        void ValueValid(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sender == null) return;
            TextEdit t = sender as TextEdit;
            double val;
            // Text that does not parse cancels without a message, which keeps focus in the box.
            if (!double.TryParse(t.Text, out val))
            {
                e.Cancel = true;
                return;
            }
            for (int i = 0; i < 6; i++)
            {
                if (t == textList[i])
                {
                    // For example, with limits of -170 and 170 at index 0, typing 200 shows
                    // JWarningStr[0] filled with -170 and 170, and cancelling keeps focus in that
                    // box.
                    if (val > MaxValue[i] || val < MinValue[i])
                    {
                        XtraMessageBox.Show(string.Format(PosEditMsg.JWarningStr[i], MinValue[i], MaxValue[i]),
                            UITools.GTR("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

    }//class
}
