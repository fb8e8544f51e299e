/*
 * Edits three decimal values in a fixed-size, one-row set of DevExpress text boxes. PosEditMsg
 * supplies their positions, size, names, labels, units and colours. The constructor builds the
 * boxes and wires three kinds of handler: Paint draws names and units and keeps the control's size
 * fixed, EnabledChanged recolours the boxes, and each box's Validating checks its text against the
 * per-box limits in MinValue and MaxValue. Callers set limits with ValueLimit and move numbers in
 * and out through EditValue, which reads and writes the boxes' text.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 程序管理界面-插补R坐标控件
    /// </summary>
    public class ABCdit : Control
    {
        #region 变量

        /// <summary>
        /// 文本框
        /// </summary>
        private TextEdit[] textList;

        /// <summary>
        /// 数据列表
        /// </summary>
        private double[] data;

        /// <summary>
        /// 输入限制最大值
        /// </summary>
        private double[] MaxValue;

        /// <summary>
        /// 输入限制最小值
        /// </summary>
        private double[] MinValue;

        #endregion

        #region 属性

        /// <summary>
        /// 默认布局
        /// </summary>
        public override DockStyle Dock { get => DockStyle.Fill; }

        #endregion

        /// <summary>
        /// Builds the boxes in index order 0 to 2, and that index links box i to data[i],
        /// MinValue[i], MaxValue[i] and the PosEditMsg name tables, so box i is checked against
        /// limit i.
        /// </summary>
        public ABCdit()
        {
            //初始化位置大小信息
            PosEditMsg.InitPosEditLocationInSize9F();

            textList = new TextEdit[3];
            data = new double[3];
            //初始化最大最小输入值
            MaxValue = new double[] { PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue };
            // Until ValueLimit replaces them, all three boxes accept the same range, from
            // PosEditMsg.EditMinValue to EditMaxValue, inclusive at both ends.
            MinValue = new double[] { PosEditMsg.EditMinValue, PosEditMsg.EditMinValue, PosEditMsg.EditMinValue };
            // Only the first three points of the edit-location list are used, one per box.
            List<Point> points = PosEditMsg.GetEditLocation;
            //使用列表一次性定义3个文本框，各属性均相同
            for (int i = 0; i < 3; i++)
            {
                TextEdit te = new TextEdit();
                // Setting Parent adds the box to this control's Controls, so it is shown, moved
                // and disposed together with this control.
                te.Parent = this;
                te.Properties.AutoHeight = false;
                te.Size = PosEditMsg.EditSize;
                te.Location = points[i];
                // The box name is built from RName[i], while the painted label uses RName[i + 3];
                // SetName can replace these names later.
                te.Name = "edit" + PosEditMsg.RName[i];
                //使用的输入掩码有C#极其相似的格式，但具体是什么文档里搜不到讲解
                te.Properties.Mask.EditMask = "f3";
                // The numeric mask 'f3', also used as the display format, matches the initial
                // 0.000 and the three-decimal text that EditValue's setter writes.
                te.Properties.Mask.MaskType = MaskType.Numeric;
                te.Properties.Mask.UseMaskAsDisplayFormat = true;
                te.Text = "0.000";
                //委托校验函数
                te.Validating += ValueValid;
                textList[i] = te;
            }
            //大小属性要放在初始化最后
            Size = PosEditMsg.FixSizeOneRows;
            //委托绘图函数
            Paint += InoPaint;
            //委托Enable改变状态函数
            EnabledChanged += InoEnabled;
        }

        #region 绘图

        /// <summary>
        /// 绘制位姿输入框上边框TextEdit name AND Unit
        /// </summary>
        private void InoPaint(object sender, PaintEventArgs e)
        {
            // Size is forced back to the one-row size on every paint, so a resize by docking or by
            // a parent is undone and the fixed label and box points stay inside the control.
            if (Size != PosEditMsg.FixSizeOneRows) { Size = PosEditMsg.FixSizeOneRows; }
            var g = e.Graphics;
            Brush br = Brushes.Black;
            List<PointF> pointFs = PosEditMsg.GetLabelNameLocation;
            List<PointF> pointF1s = PosEditMsg.GetUnitLocation;
            for (int i = 0; i < 3; i++)
            {
                // Labels come from RName[3] to RName[5], and every label shares the RXYZUnit unit
                // text.
                g.DrawString(PosEditMsg.RName[i + 3], Font, br, pointFs[i]);
                g.DrawString(PosEditMsg.RXYZUnit, Font, br, pointF1s[i]);
            }
        }

        /// <summary>
        /// 使能发生变化时
        /// </summary>
        private void InoEnabled(object sender, EventArgs e)
        {
            // Only colours change here; each box's own Enabled flag is left alone, and a disabled
            // parent already blocks input to its child boxes in WinForms.
            if (Enabled)
            {
                foreach (TextEdit te in textList) { te.BackColor = PosEditMsg.ColorEnable; }
            }
            else
            {
                foreach (TextEdit te in textList) { te.BackColor = PosEditMsg.ColorDisEnable; }
            }
        }

        #endregion

        #region 属性

        /// <summary>
        /// 此函数必须成对使用，否则可能没有限制效果
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void ValueLimit(double[] min, double[] max)
        {
            // Both arrays must have exactly three entries, index i giving the limits of box i;
            // otherwise a warning is shown and the old limits stay.
            if (max.Length != 3 || min.Length != 3)
            {
                XtraMessageBox.Show(UITools.GTR("输入的数组长度错误"), UITools.GTR("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The caller's arrays are stored, not copied, so changing their entries later changes
            // the limits that ValueValid checks the next time a box is validated.
            MaxValue = max;
            MinValue = min;
        }

        /// <summary>
        /// 获取处理后的数据
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double[] EditValue
        {
            get
            {
                // Parses with the current culture; text that cannot be parsed reads as 0. The
                // shared data array is overwritten on each read.
                for (int i = 0; i < 3; i++)
                {
                    //手动转换确保为数值，不能确定textList[i].EditValue转换是否稳定不报错
                    double.TryParse(textList[i].Text, out data[i]);
                }
                //强制重绘，刷新数值
                Invalidate();
                return data;
            }
            // Writes text only; range checks happen in ValueValid when a box loses focus, not
            // here. Example: 12.34567 is written as '12.346', formatted with the current culture.
            set
            {
                int n = value.Length;
                //确保只赋值前3个文本框，不会因为数组长度大于3导致数组越界
                n = n < 3 ? n : 3;
                // A shorter array fills only the first boxes, e.g. two values set boxes 0 and 1
                // and leave box 2 as it was; values past the third are ignored.
                for (int i = 0; i < n; i++)
                {
                    //转换为大量小数的有效位数过大，不美观，皆转换为小数点后3位
                    textList[i].Text = value[i].ToString("0.000");
                }
            }
        }

        /// <summary>
        /// 设定文本框的名称
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void SetName(string[] name)
        {
            // A name array of any other length is ignored without a message, unlike ValueLimit.
            if (name.Length != 3) { return; }
            for (int i = 0; i < 3; i++) { textList[i].Name = name[i]; }
        }

        /// <summary>
        /// 输入合法性检查
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private void ValueValid(object sender, CancelEventArgs e)
        {
            if (sender == null) { return; }
            //验证是否输入值的合法性
            TextEdit te = sender as TextEdit;
            // Checked when the box loses focus; an out-of-range value shows RWarningStr[i + 3] with
            // the min and max, and cancels so focus stays in the box.
            double value;
            // Text that cannot be parsed with the current culture cancels at once, before any
            // limit is looked up, so the box keeps focus without a message.
            if (!double.TryParse(te.Text, out value))
            {
                e.Cancel = true;
                return;
            }
            // The sender is matched to its index by reference, to pick its limits and its warning
            // text.
            for (int i = 0; i < 3; i++)
            {
                if (sender == textList[i])
                {
                    // Both ends are inclusive: with limits -100 and 100, entering 100 passes and
                    // 100.001 shows the warning.
                    if (value > MaxValue[i] || value < MinValue[i])
                    {
                        XtraMessageBox.Show(string.Format(PosEditMsg.RWarningStr[i + 3], MinValue[i], MaxValue[i]), UITools.GTR("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        //阻止继续输入错误数字
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        #endregion
    }
}
