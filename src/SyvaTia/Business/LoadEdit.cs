/*
 * A nine-box numeric editor for a load: X, Y and Z in mm on the first row, A, B and C in degrees
 * on the second, and IX, IY and IZ in kg·m² on the third, placed from the shared PosEditMsg grid.
 * The constructor builds masked boxes, InoPaint draws labels and units and holds the three-row
 * size, and ValueValid checks each box against per-box limits. EnableBaseOnRobotJointNum also
 * disables and greys part of the boxes unless the joint count is six, and InoEnabled reapplies
 * that rule whenever the control's own enabled state changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;

namespace SyvaTia.Business
{
    public class LoadEdit : Control
    {
        TextEdit[] textList;   //编辑框
        double[] data;//编辑值
        /// <summary>
        /// The limits have nine entries, indexed like textList, and start at the shared
        /// ±999999.9999 range.
        /// </summary>
        double[] MaxValue = null; //编辑范围的最大值
        double[] MinValue = null; //编辑范围的最小值

        /// <summary>
        /// The joint count starts at 6, so by default no box is disabled by the joint rule.
        /// </summary>
        int robotJointNum = 6;
        public override DockStyle Dock => base.Dock;
        public LoadEdit()
        {
            //此方法必须首先调用
            PosEditMsg.InitPosEditLocationInSize9F();
            //初始化数据和编辑框
            textList = new TextEdit[9];
            data = new double[9];
            MaxValue = new double[] { PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue };
            MinValue = new double[] { PosEditMsg.EditMinValue, PosEditMsg.EditMinValue, PosEditMsg.EditMinValue, PosEditMsg.EditMinValue, PosEditMsg.EditMinValue, PosEditMsg.EditMinValue, PosEditMsg.EditMinValue, PosEditMsg.EditMinValue, PosEditMsg.EditMinValue };
            //使用的编辑框

            List<Point> editL =  PosEditMsg.GetEditLocation;
            // All nine shared positions are used, with index i at row i / 3 and column i % 3. For
            // example, index 7 (IY) gets edit location (199, 52).
            for (int i = 0; i < 9; i++)
            {
                TextEdit edit = new TextEdit();

                edit.Parent = this;
                edit.Properties.AutoHeight = false;
                edit.Size = PosEditMsg.EditSize;
                edit.Location = editL[i];
                edit.Name = "edit" + PosEditMsg.LoadName[i];
                // 关键:设置掩码
                edit.Properties.Mask.EditMask = "f3";
                // The numeric f3 mask shows three decimals while editing and when displayed.
                edit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                edit.Properties.Mask.UseMaskAsDisplayFormat = true;
                edit.Text = "0.000";
                edit.Validating += new System.ComponentModel.CancelEventHandler(ValueValid);
                textList[i] = edit;
            }
            // The size must match the three-row grid, since InoPaint forces it back on every
            // paint.
            Size = PosEditMsg.FixSizeThreeRows;

            //在改变编辑框的时候需要重绘编辑框，不然会导致打印出来的文字被编辑框遮挡
            Paint += new PaintEventHandler(InoPaint);
            EnabledChanged += new EventHandler(InoEnabled);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int EnableBaseOnRobotJointNum
        {
            get => robotJointNum;
            set
            {
                robotJointNum = value;
                bool isEnable = false;
                // Boxes 3 to 7 (A, B, C, IX, IY) are enabled and white only when the joint count
                // is 6 and the control itself is enabled. Any other count, for example 4, disables
                // and greys them. Boxes 0 to 2 and box 8 are not touched here.
                if (robotJointNum == 6 && Enabled)
                {
                    isEnable = true;
                }
                Color c = isEnable ? PosEditMsg.ColorEnable : PosEditMsg.ColorDisEnable;
                for (int i = 3; i < 8; i ++)
                {
                    textList[i].Enabled = isEnable;
                    textList[i].BackColor = c;
                }
                textList[4].Enabled = isEnable;
                textList[5].Enabled = isEnable;
                textList[6].Enabled = isEnable;
                textList[7].Enabled = isEnable;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EventHandler EditsValuedChanged
        {
            // This property is set-only. Each assignment adds the handler to all nine boxes'
            // EditValueChanged, so assigning twice subscribes twice, and nothing here reads or
            // removes a handler.
            set
            {
                foreach (TextEdit t in textList)
                    t.EditValueChanged += value;
            }
        }

        void InoPaint(object sender, PaintEventArgs e)
        {
            // Any size change is undone on the next paint, so the control stays at the three-row
            // layout size.
            if (Size != PosEditMsg.FixSizeThreeRows)
            {
                Size = PosEditMsg.FixSizeThreeRows;
            }
            Graphics grfs = e.Graphics;
            Brush brush = new SolidBrush(System.Drawing.Color.Black);
            List<PointF> labelL = PosEditMsg.GetLabelNameLocation;
            List<PointF> unitL = PosEditMsg.GetUnitLocation;
            // Pass i draws column i for all three rows, pairing indices i, i + 3 and i + 6 with
            // the mm, degree and kg·m² units.
            for (int i = 0; i < 3; i++)
            {
                grfs.DrawString(PosEditMsg.LoadName[i], Font, brush, labelL[i]);
                grfs.DrawString(PosEditMsg.RXYZUnit, Font, brush, unitL[i]);
                grfs.DrawString(PosEditMsg.LoadName[i+3], Font, brush, labelL[i + 3]);
                grfs.DrawString(PosEditMsg.RABCUnit, Font, brush, unitL[i+3]);
                grfs.DrawString(PosEditMsg.LoadName[i + 6], Font, brush, labelL[i + 6]);
                grfs.DrawString(PosEditMsg.IXYZUnit, Font, brush, unitL[i + 6]);
            }
            brush.Dispose();
        }

        /// <summary>
        /// Recolours every box to match the control's own enabled state and the joint count.
        /// </summary>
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
            // This runs after the blanket recolour so the joint-count rule decides the final state
            // of boxes 3 to 7. For example, enabling a control set to 4 joints leaves those five
            // boxes grey and disabled.
            EnableBaseOnRobotJointNum = robotJointNum;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void ValueLimit(double[] min, double[] max)
        {
            // Arrays not exactly nine long are rejected with a warning and the old limits stay.
            // Accepted arrays are kept by reference.
            if (max.Length != 9 || min.Length != 9)
            {
                XtraMessageBox.Show(UITools.GTR("输入的数组长度错误"), UITools.GTR("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MaxValue = max;
                MinValue = min;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void ValueLimit(double[,] array)
        {
            // Row 0 of the 2×9 array holds the minimums and row 1 the maximums. Values are copied
            // element by element into the current MinValue and MaxValue arrays, which after the
            // other overload are the arrays that caller passed.
            if (array.GetLength(0) == 2 && array.GetLength(1) == 9)
            {
                for (int i = 0; i < 9; i++)
                {
                    MinValue[i] = array[0, i];
                    MaxValue[i] = array[1, i];
                }
            }
            else
            {
                XtraMessageBox.Show(UITools.GTR("输入的数组长度错误"), UITools.GTR("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
                // Every read reparses all nine boxes into the shared data buffer and returns that
                // same instance. Text that does not parse gives 0.
                for (int i = 0; i < 9; i++)
                {
                    double.TryParse(textList[i].Text, out data[i]);
                }
                return data;
            }
            set
            {
                // Only the first nine values are used, and a shorter array leaves the later boxes
                // untouched.
                int len = value.Length;
                len = len < 9 ? len : 9;
                for (int i = 0; i < len; i++)
                {
                    textList[i].Text = value[i].ToString("0.000");
                }
            }
        }//property                


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void SetName(string[] name)
        {
            // Any array not exactly nine long is ignored without a message.
            if (name.Length != 9) return;
            for (int i = 0; i < 9; i++)
            {
                textList[i].Name = name[i];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        void ValueValid(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Box text is parsed as-is; a box whose text does not parse keeps focus.
            if (sender == null) return;
            TextEdit t = sender as TextEdit;
            double val;
            if (!double.TryParse(t.Text, out val))
            {
                e.Cancel = true;
                return;
            }
            for (int i = 0; i < 9; i++)
            {
                if (t == textList[i])
                {
                    // The check uses this box's limits and the matching LoadWarningStr template.
                    // For example, index 6 reports the IX range in kg·m².
                    if (val > MaxValue[i] || val < MinValue[i])
                    {
                        XtraMessageBox.Show(string.Format(PosEditMsg.LoadWarningStr[i],MinValue[i], MaxValue[i]), 
                            UITools.GTR("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

    }//class
}
