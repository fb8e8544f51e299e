/*
 * Edits six joint values in a two-row control. PosEditMsg supplies box positions, size, names,
 * labels, units and colours. The constructor creates six DevExpress boxes and hooks Paint,
 * EnabledChanged and each box's Validating. ShowJ5J6 hides or shows the last two boxes and Paint
 * draws labels to match, while EnableJ1 to EnableJ6 switch single boxes on or off. EditValue moves
 * values between the boxes' text and a double array, and GetTextEditObject hands out a box itself
 * so callers can attach to it directly.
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
    /// 程序管理界面-J坐标控件
    /// </summary>
    public class J1J6Edit : Control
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

        /// <summary>
        /// J5J6显示
        /// </summary>
        private bool showJ5J6 = true;

        /// <summary>
        /// J1J6使能
        /// </summary>
        private bool enableJ1;

        /// <summary>
        /// Each enable flag records the last value written through its property and starts false,
        /// while the box itself starts enabled; the getters return the flag, not the box's live
        /// Enabled.
        /// </summary>
        private bool enableJ2;

        private bool enableJ3;

        private bool enableJ4;

        private bool enableJ5;

        private bool enableJ6;

        #endregion

        #region 属性

        /// <summary>
        /// 默认布局
        /// </summary>
        // The stored value, as the SyvaTia.Business copy has it: Mono's layout reads this property, and Fill stretched the box that
        // InoPaint sets back to its fixed size, so it painted and laid out without end.
        public override DockStyle Dock { get => base.Dock; }

        #endregion

        /// <summary>
        /// Box i maps to joint i + 1: textList[0] is J1 and textList[5] is J6, and MinValue and
        /// MaxValue use the same index.
        /// </summary>
        public J1J6Edit()
        {
            //初始化位置大小信息
            PosEditMsg.InitPosEditLocationInSize9F();

            textList = new TextEdit[6];
            data = new double[8];
            // showJ5J6 is already true from its initialiser, so J5 and J6 start visible and the
            // paint handler draws all six labels.
            showJ5J6 = true;
            //初始化最大最小输入值
            MaxValue = new double[] { PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue,
                PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue};
            // All six boxes start with the same range, EditMinValue to EditMaxValue, until
            // ValueLimit supplies six-entry arrays.
            MinValue = new double[] { PosEditMsg.EditMinValue, PosEditMsg.EditMinValue,
                PosEditMsg.EditMinValue, PosEditMsg.EditMinValue, PosEditMsg.EditMinValue, PosEditMsg.EditMinValue };
            // The first six points of the edit-location list place the boxes, one point per box in
            // index order.
            List<Point> points = PosEditMsg.GetEditLocation;
            //使用列表一次性定义6个文本框，各属性均相同
            for (int i = 0; i < 6; i++)
            {
                TextEdit te = new TextEdit();
                te.Parent = this;
                te.Properties.AutoHeight = false;
                te.Size = PosEditMsg.EditSize;
                te.Location = points[i];
                // Names use JNameSimple, while the painted labels use JName.
                te.Name = "edit" + PosEditMsg.JNameSimple[i];
                //使用的输入掩码有C#极其相似的格式，但具体是什么文档里搜不到讲解
                te.Properties.Mask.EditMask = "f3";
                te.Properties.Mask.MaskType = MaskType.Numeric;
                // Showing values through the 'f3' numeric mask keeps the display at three
                // decimals, matching the '0.000' start text and the setter's output.
                te.Properties.Mask.UseMaskAsDisplayFormat = true;
                te.Text = "0.000";
                //委托校验函数
                te.Validating += ValueValid;
                textList[i] = te;
            }
            //大小属性要放在初始化最后
            Size = PosEditMsg.FixSizeTwoRows;
            //委托绘图函数
            Paint += InoPaint;
            //委托Enable改变状态函数
            EnabledChanged += InoEnabled;
        }

        #region 属性

        /// <summary>
        /// 显示或隐藏J5、J6输入框
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowJ5J6
        {
            get
            {
                return showJ5J6;
            }
            // Hiding boxes 4 and 5 leaves their text, enable flags and limits as they are, and
            // EditValue still reads all six boxes; e.g. hidden boxes holding 0.000 still return 0
            // in entries 4 and 5.
            set
            {
                showJ5J6 = value;
                textList[4].Visible = showJ5J6;
                textList[5].Visible = showJ5J6;
            }
        }

        /// <summary>
        /// J1~J6轴是否支持编辑
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnableJ1
        {
            get { return enableJ1; }
            // Setting the flag also sets box 0's Enabled; the background colour set by InoEnabled
            // is not changed here.
            set
            {
                enableJ1 = value;
                textList[0].Enabled = enableJ1;
            }
        }

        /// <summary>
        /// EnableJ2 to EnableJ6 follow the same pattern for boxes 1 to 5.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnableJ2
        {
            get { return enableJ2; }
            set
            {
                enableJ2 = value;
                textList[1].Enabled = enableJ2;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnableJ3
        {
            get { return enableJ3; }
            set
            {
                enableJ3 = value;
                textList[2].Enabled = enableJ3;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnableJ4
        {
            get { return enableJ4; }
            set
            {
                enableJ4 = value;
                textList[3].Enabled = enableJ4;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnableJ5
        {
            get { return enableJ5; }
            set
            {
                enableJ5 = value;
                textList[4].Enabled = enableJ5;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnableJ6
        {
            get { return enableJ6; }
            set
            {
                enableJ6 = value;
                textList[5].Enabled = enableJ6;
            }
        }
        /// <summary>
        /// 绘制位姿输入框上边框TextEdit name AND Unit
        /// </summary>
        private void InoPaint(object sender, PaintEventArgs e)
        {
            // Paint keeps the two-row size, so a dock or parent resize is undone at the next paint
            // and the fixed label and box points stay inside the control.
            if (Size != PosEditMsg.FixSizeTwoRows) { Size = PosEditMsg.FixSizeTwoRows; }
            var g = e.Graphics;
            Brush br = Brushes.Black;
            List<PointF> pointFs = PosEditMsg.GetLabelNameLocation;
            List<PointF> pointF1s = PosEditMsg.GetUnitLocation;
            // Pass i draws the label and unit for joint i + 1, and in the branch below may also
            // draw them for joint i + 4.
            for (int i = 0; i < 3; i++)
            {
                g.DrawString(PosEditMsg.JName[i], Font, br, pointFs[i]);
                g.DrawString(PosEditMsg.J1J6Unit, Font, br, pointF1s[i]);
                // With J5 and J6 shown, passes 0 to 2 draw JName[3] to JName[5]; when they are
                // hidden, only pass 0 draws JName[3], so J4 keeps its label and the J5 and J6
                // labels disappear with their boxes.
                if (showJ5J6)
                {
                    g.DrawString(PosEditMsg.JName[i + 3], Font, br, pointFs[i + 3]);
                    g.DrawString(PosEditMsg.J1J6Unit, Font, br, pointF1s[i + 3]);
                }
                else if (i == 0)
                {
                    g.DrawString(PosEditMsg.JName[i + 3], Font, br, pointFs[i + 3]);
                    g.DrawString(PosEditMsg.J1J6Unit, Font, br, pointF1s[i + 3]);
                }
            }
        }

        /// <summary>
        /// 使能发生变化时
        /// </summary>
        private void InoEnabled(object sender, EventArgs e)
        {
            // All six boxes are coloured by the control's own state, including hidden boxes and
            // boxes disabled through EnableJ1 to EnableJ6.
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

        #region 方法

        /// <summary>
        /// 此函数必须成对使用，否则可能没有限制效果
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void ValueLimit(double[] min, double[] max)
        {
            // Both arrays need six entries in joint order; a wrong length shows the warning and
            // keeps the old limits.
            if (max.Length != 6 || min.Length != 6)
            {
                XtraMessageBox.Show(UITools.GTR("输入的数组长度错误"), UITools.GTR("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The arrays are stored by reference, so later edits by the caller change the stored
            // limits too.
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
                // Parses with the current culture; text that cannot be parsed reads as 0. Entries 6
                // and 7 of the returned array are never filled.
                for (int i = 0; i < 6; i++)
                {
                    //手动转换确保为数值，不能确定textList[i].EditValue转换是否稳定不报错
                    double.TryParse(textList[i].Text, out data[i]);
                }
                // The returned array is the control's own field and is refilled on each read, so a
                // kept reference sees later values.
                return data;
            }
            // Unlike the getter, the setter invalidates, so labels are redrawn after new text is
            // written.
            set
            {
                int n = value.Length;
                //确保只赋值前6个文本框，不会因为数组长度大于6导致数组越界
                n = n < 6 ? n : 6;
                // Example: { 10, 20, 30, 40, 50, 60.1234 } sets box 5 to '60.123'; a longer array
                // stops after six values, and a shorter one leaves the remaining boxes unchanged.
                for (int i = 0; i < n; i++)
                {
                    //转换为大量小数的有效位数过大，不美观，皆转换为小数点后3位
                    textList[i].Text = value[i].ToString("0.000");
                }
                //强制重绘，刷新数值
                Invalidate();
            }
        }

        /// <summary>
        /// 设定文本框的名称
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void SetName(string[] name)
        {
            // Only a six-entry array renames the boxes; any other length is ignored without a
            // message.
            if (name.Length != 6) { return; }
            for (int i = 0; i < 6; i++) { textList[i].Name = name[i]; }
        }

        /// <summary>
        /// 输入合法性检查
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private void ValueValid(object sender, CancelEventArgs e)
        {
            // Validating runs when a box is about to lose focus, and a cancel keeps the caret in
            // that box.
            if (sender == null) { return; }
            //验证是否输入值的合法性
            TextEdit te = sender as TextEdit;
            // The value is parsed but never compared with MinValue or MaxValue, so the limits have
            // no effect in this control. Text that cannot be parsed keeps the focus in the box.
            double value;
            if (!double.TryParse(te.Text, out value))
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// 获取每一个编辑框
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TextEdit GetTextEditObject(int textEditIndex)
        {
            // Indexes 0 to 5 return the live box for J1 to J6; above 5 the result is null, so
            // callers must check it before use.
            if (textEditIndex > 5)
            {
                return null;
            }
            return textList[textEditIndex];
        }

        #endregion
    }
}
