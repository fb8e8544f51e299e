/*
 * Edits three decimal values in a fixed-size, one-row control. PosEditMsg supplies box positions,
 * size, names, label texts, units, colours and limit warnings. The constructor creates three
 * DevExpress boxes and hooks Paint, EnabledChanged and each box's Validating. IXYZEnable switches
 * single boxes on or off, ValueLimit installs per-box ranges, and EditValue converts between the
 * boxes' text and a double array. ValueValid keeps focus in a box whose text cannot be parsed or
 * is out of range.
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
    /// 程序管理界面-插补i坐标控件
    /// </summary>
    public class IXIYIZEdit : Control
    {
        #region 变量

        /// <summary>
        /// 文本框
        /// </summary>
        TextEdit[] textList;

        /// <summary>
        /// 数据列表
        /// </summary>
        double[] data;

        /// <summary>
        /// 输入限制最大值
        /// </summary>
        double[] MaxValue;

        /// <summary>
        /// 输入限制最小值
        /// </summary>
        double[] MinValue;

        /// <summary>
        /// 文本框使能状态
        /// </summary>
        bool[] iXYZEnable;

        #endregion

        #region 属性

        /// <summary>
        /// 默认布局
        /// </summary>
        public override DockStyle Dock { get => DockStyle.Fill; }

        #endregion

        /// <summary>
        /// Index i ties box i to data[i], MinValue[i], MaxValue[i], INameSimple[i], IName[i] and
        /// IWarningStr[i].
        /// </summary>
        public IXIYIZEdit()
        {
            //初始化位置大小信息
            PosEditMsg.InitPosEditLocationInSize9F();

            textList = new TextEdit[3];
            data = new double[3];
            //默认无法输入的文本框
            iXYZEnable = new bool[3];
            //初始化最大最小输入值
            MaxValue = new double[] { PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue, };
            // Each of the three boxes defaults to the range EditMinValue to EditMaxValue; the
            // trailing commas in these initialisers add no entries, so each array still holds
            // three.
            MinValue = new double[] { PosEditMsg.EditMinValue, PosEditMsg.EditMinValue, PosEditMsg.EditMinValue, };
            // The edit-location list is read after InitPosEditLocationInSize9F has run above; only
            // its first three points are used.
            List<Point> points = PosEditMsg.GetEditLocation;
            //使用列表一次性定义3个文本框，各属性均相同
            for (int i = 0; i < 3; i++)
            {
                TextEdit te = new TextEdit();
                te.Parent = this;
                te.Properties.AutoHeight = false;
                te.Size = PosEditMsg.EditSize;
                te.Location = points[i];
                // Box names use INameSimple while the painted labels use IName, so the two can
                // differ.
                te.Name = "edit" + PosEditMsg.INameSimple[i];
                //使用的输入掩码有C#极其相似的格式，但具体是什么文档里搜不到讲解
                te.Properties.Mask.EditMask = "f3";
                te.Properties.Mask.MaskType = MaskType.Numeric;
                // Showing values through the 'f3' numeric mask keeps the display at three
                // decimals, the same as the '0.000' start text and the strings written by
                // EditValue's setter.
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
            // Painting resets the size to the one-row size whenever it differs, so a resize cannot
            // cut off or spread out the boxes placed at fixed points.
            if (Size != PosEditMsg.FixSizeOneRows) { Size = PosEditMsg.FixSizeOneRows; }
            var g = e.Graphics;
            Brush br = Brushes.Black;
            List<PointF> pointFs = PosEditMsg.GetLabelNameLocation;
            List<PointF> pointF1s = PosEditMsg.GetUnitLocation;
            for (int i = 0; i < 3; i++)
            {
                // Labels and the shared IXYZUnit text are drawn at fixed points rather than
                // through Label controls, so they change only when this control repaints.
                g.DrawString(PosEditMsg.IName[i], Font, br, pointFs[i]);
                g.DrawString(PosEditMsg.IXYZUnit, Font, br, pointF1s[i]);
            }
        }

        /// <summary>
        /// 使能发生变化时
        /// </summary>
        private void InoEnabled(object sender, EventArgs e)
        {
            // The colour follows only the control's Enabled state, so a box switched off through
            // IXYZEnable still gets the enabled colour while the control is enabled.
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
        /// 使能某几行
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool[] IXYZEnable
        {
            // Write-only: there is no getter, and the live state of each box is held in its own
            // Enabled property.
            set
            {
                // The array must hold exactly three flags in box order; any other length shows a
                // warning and changes nothing.
                if (value.Length != 3)
                {
                    XtraMessageBox.Show(UITools.GTR("输入的数组长度错误"), UITools.GTR("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    // Example: { true, false, true } leaves boxes 0 and 2 editable and disables
                    // box 1.
                    for (int i = 0; i < 3; i++) { textList[i].Enabled = value[i]; }
                }
            }
        }

        /// <summary>
        /// 此函数必须成对使用，否则可能没有限制效果
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void ValueLimit(double[] min, double[] max)
        {
            // Limits are accepted only as a pair of three-entry arrays; on a wrong length the
            // message is shown and both old arrays are kept, so one array never changes alone.
            if (max.Length != 3 || min.Length != 3)
            {
                XtraMessageBox.Show(UITools.GTR("输入的数组长度错误"), UITools.GTR("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // References are kept, not copies, so editing the caller's arrays afterwards changes
            // what ValueValid allows.
            MaxValue = max;
            MinValue = min;
        }

        /// <summary>
        /// 获取处理后的数据
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double[] EditValue
        {
            // Each read parses the box text with the current culture into data; text that cannot
            // be parsed yields 0, because TryParse sets its out value to 0 on failure.
            get
            {
                for (int i = 0; i < 3; i++)
                {
                    //手动转换确保为数值，不能确定textList[i].EditValue转换是否稳定不报错
                    double.TryParse(textList[i].Text, out data[i]);
                }
                //强制重绘，刷新数值
                Invalidate();
                // The control's own data array is returned and refilled on the next read, so a
                // kept reference changes with it.
                return data;
            }
            // Writes text only; MinValue and MaxValue are checked when the user leaves a box, not
            // here.
            set
            {
                int n = value.Length;
                //确保只赋值前3个文本框，不会因为数组长度大于3导致数组越界
                n = n < 3 ? n : 3;
                // Example: { 1.5 } sets box 0 to '1.500' and leaves boxes 1 and 2 unchanged;
                // entries past the third are ignored.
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
            // Names are replaced only when exactly three are given; other lengths are ignored
            // without a message.
            if (name.Length != 3) { return; }
            for (int i = 0; i < 3; i++) { textList[i].Name = name[i]; }
        }

        /// <summary>
        /// 输入合法性检查
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private void ValueValid(object sender, CancelEventArgs e)
        {
            // Validating is raised for a box before focus leaves it, and setting Cancel keeps
            // focus there.
            if (sender == null) { return; }
            //验证是否输入值的合法性
            TextEdit te = sender as TextEdit;
            double value;
            // Text that cannot be parsed cancels without a message or a limit lookup.
            if (!double.TryParse(te.Text, out value))
            {
                e.Cancel = true;
                return;
            }
            for (int i = 0; i < 3; i++)
            {
                // Reference comparison finds which of the three boxes raised the event.
                if (sender == textList[i])
                {
                    // The range is inclusive: with MinValue[1] = 0 and MaxValue[1] = 10, box 1
                    // accepts 0 and 10 but rejects -0.001 and 10.5.
                    if (value > MaxValue[i] || value < MinValue[i])
                    {
                        // The warning text IWarningStr[i] is formatted with this box's minimum and
                        // maximum before it is shown.
                        XtraMessageBox.Show(string.Format(PosEditMsg.IWarningStr[i], MinValue[i], MaxValue[i]), UITools.GTR("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
