/*
 * Composes six DevExpress numeric text editors for X, Y, Z and A, B, C into one fixed-size
 * control, and paints the axis names and unit strings beside them. Positions, sizes, default
 * limits and strings all come from PosEditMsg, read after InitPosEditLocationInSize9F runs in the
 * constructor. Each editor's Validating handler parses its text and checks it against the limits
 * at its index, cancelling the focus change on failure. EditValue reads and writes the editors'
 * text, and ShowABC hides the last three editors and their painted names.
 */
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 基于DevExpress开发的X、Y、Z、A、B、C编辑控件
    /// </summary>
    public class XYZABCEdit : Control
    {
        /// <summary>
        /// 编辑框
        /// </summary>
        private TextEdit[] textList;
        /// <summary>
        /// 坐标数值集合
        /// </summary>
        private double[] data;
        /// <summary>
        /// X,Y,Z最大值
        /// </summary>
        private double[] MaxValue;
        /// <summary>
        /// X,Y,Z最小值
        /// </summary>
        private double[] MinValue;
        /// <summary>
        /// 是否显视A,B,C
        /// </summary>
        private bool showABC;

        /// <summary>
        /// dock是positioneditdialog排样的关键
        /// </summary>
        public new virtual DockStyle Dock
        {
            // This get-only auto-property hides Control.Dock and nothing here assigns it, so reads
            // through this type give DockStyle.None while the base Dock stays reachable through a
            // Control reference.
            get;
        }

        /// <summary>
        /// 内置大小、编辑数值界限、编辑框
        /// XYZABC的编辑控件，根据参数将三轴或六轴坐标展现出来
        /// </summary>
        public XYZABCEdit()
        {
            // Runs before the limits, locations and sizes below are read from PosEditMsg.
            PosEditMsg.InitPosEditLocationInSize9F();
            textList = new TextEdit[6];//每一个都new了一遍，然后掉1下关联语句，最后加进集合
            data = new double[6];
            showABC = true;
            MaxValue = new double[6] { PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue,
                PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue };
            MinValue = new double[6] { PosEditMsg.EditMinValue, PosEditMsg.EditMinValue, PosEditMsg.EditMinValue,
                PosEditMsg.EditMinValue, PosEditMsg.EditMinValue, PosEditMsg.EditMinValue };

            // The list must hold at least six points; editor i takes point i.
            List<Point> locations = PosEditMsg.GetEditLocation;
            for (int i = 0; i < 6; i++)
            {
                TextEdit temp = new TextEdit();
                temp.Parent = this;
                temp.Properties.AutoHeight = false;
                temp.Size = PosEditMsg.EditSize;
                temp.Location = locations[i];
                temp.Name = "edit" + PosEditMsg.RName[i];
                temp.Properties.Mask.EditMask = "f3";//用"f3"表示以小数形式显示数值，保留到小数点后第三位
                temp.Properties.Mask.MaskType = MaskType.Numeric;//设置mask"掩盖"文本值，只显示和编辑式样正确的
                temp.Properties.Mask.UseMaskAsDisplayFormat = true;//Mask应默认被应用到数值
                // The initial text matches the three-decimal mask, so an untouched editor reads
                // back as 0.
                temp.Text = "0.000";
                temp.Validating += ValueValid;
                textList[i] = temp;//每创建一个，就和textList集合关联
            }
            // The paint handler re-imposes this size, so a resize from outside lasts only until
            // the next paint.
            Size = PosEditMsg.FixSizeTwoRows;
            Paint += InoPaint;
            EnabledChanged += InoEnabled;
        }

        /// <summary>
        /// 设置与获取showABC
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowABC
        {
            get
            {
                return showABC;
            }
            set
            {
                showABC = value;
                // Only editors 3 to 5 are hidden; the painted A, B and C names and units follow
                // showABC when the control next paints.
                textList[3].Visible = showABC;
                textList[4].Visible = showABC;
                textList[5].Visible = showABC;
            }
        }

        /// <summary>
        /// 绘制入口
        /// </summary>
        /// <param name="sender">触发该事件的控件对象</param>
        /// <param name="e">携带了事件的附加信息</param>
        private void InoPaint(object sender, PaintEventArgs e)
        {
            if (Size != PosEditMsg.FixSizeTwoRows)
            {
                Size = PosEditMsg.FixSizeTwoRows;
            }
            Graphics g = e.Graphics;//绘制对象是从Control继承来的，所以获得的graphics是这个control的
            // The labels and units are drawn here rather than created as controls.
            Brush textBrush = Brushes.Black;  //g.DrawString(“”)等参数
            List<PointF> nameLocation = PosEditMsg.GetLabelNameLocation;
            List<PointF> unitLocation = PosEditMsg.GetUnitLocation;
            // Each pass draws axis i and, when showABC is on, axis i + 3, so both location lists
            // need six entries. X, Y and Z use RXYZUnit; A, B and C use RABCUnit.
            for (int i = 0; i < 3; i++)
            {
                g.DrawString(PosEditMsg.RName[i], Font, textBrush, nameLocation[i]);
                g.DrawString(PosEditMsg.RXYZUnit, Font, textBrush, unitLocation[i]);
                if (showABC)
                {
                    g.DrawString(PosEditMsg.RName[i + 3], Font, textBrush, nameLocation[i + 3]);
                    g.DrawString(PosEditMsg.RABCUnit, Font, textBrush, unitLocation[i + 3]);
                }
            }
        }

        /// <summary>
        /// TextEdit状态切换
        /// </summary>
        /// <param name="sender">触发该事件的控件对象</param>
        /// <param name="e">携带了事件的附加信息</param>
        private void InoEnabled(object sender, EventArgs e)
        {
            if (Enabled)
            {
                // The color applies to all six editors, hidden ones included.
                foreach (TextEdit text in textList) text.BackColor = PosEditMsg.ColorEnable;
            }
            else
            {
                foreach (TextEdit text in textList) text.BackColor = PosEditMsg.ColorDisEnable;
            }
        }

        /// <summary>
        /// 设置X,Y,Z最大值最小值
        /// </summary>
        /// <param name="min">坐标轴最小值</param>
        /// <param name="max">坐标轴最大值</param>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void ValueLimit(double[] min, double[] max)
        {
            // Both arrays must have exactly six entries; otherwise a warning box is shown and the
            // previous limits stay in force.
            if (max.Length != 6 || min.Length != 6)
            {
                XtraMessageBox.Show(UITools.GTR("输入的数组长度错误"), UITools.GTR("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The arrays are kept by reference, so later changes by the caller alter
                // validation without another call.
                MaxValue = max;
                MinValue = min;
            }
        }

        /// <summary>
        /// 设置与获取坐标值
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double[] EditValue
        {
            get
            {
                for (int i = 0; i < 6; i++)
                {
                    // A failed parse stores 0 for that axis. The same internal array is returned
                    // on every call, so a caller holding it sees it overwritten by the next read.
                    double.TryParse(textList[i].Text, out data[i]);
                }
                Invalidate();
                return data;
            }
            set
            {
                int len = value.Length;
                // Only the first six values are used, and a shorter array leaves the remaining
                // editors unchanged: {1.5, 2} writes 1.500 and 2.000 into X and Y only.
                len = len < 6 ? len : 6;
                for (int i = 0; i < len; i++)
                {
                    textList[i].Text = value[i].ToString("0.000");
                }
            }
        }

        /// <summary>
        /// 设置与按顺序设置编辑框的名
        /// </summary>
        /// <param name="name">存储坐标轴名的数组</param>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void SetName(string[] name)
        {
            // Any length other than six is ignored without notice; the new names replace the ones
            // the constructor built from RName.
            if (name.Length != 6) return;
            for (int i = 0; i < 6; i++)
            {
                textList[i].Name = name[i];
            }
        }

        /// <summary>
        /// 输入的数据范围判定
        /// </summary>
        /// <param name="sender">触发该事件的控件对象</param>
        /// <param name="e">携带了事件的附加信息</param>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private void ValueValid(object sender, CancelEventArgs e)
        {
            if (sender == null) return;
            TextEdit edit = sender as TextEdit;
            double currentValue;
            // Text that does not parse cancels without a message, keeping focus in the editor.
            if (!double.TryParse(edit.Text, out currentValue))
            {
                e.Cancel = true;
                return;
            }
            for (int i = 0; i < 6; i++)
            {
                if (edit == textList[i])
                {
                    // Both bounds are inclusive: with limits -100 and 100, a value of 100 passes,
                    // while 100.001 shows the warning and cancels.
                    if (currentValue > MaxValue[i] || currentValue < MinValue[i])
                    {
                        // The warning text is formatted with the minimum as {0} and the maximum as
                        // {1}.
                        XtraMessageBox.Show(string.Format(PosEditMsg.RWarningStr[i], MinValue[i], MaxValue[i]), UITools.GTR("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }
    }
}
