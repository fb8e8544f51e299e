/*
 * Edits nine load values in a three-row control. PosEditMsg supplies box positions, size, names,
 * labels, units, colours and warnings. The constructor creates nine DevExpress boxes and hooks
 * Paint, EnabledChanged and each box's Validating. EnableBaseOnRobotJointNum and SetEnable decide
 * which boxes accept input, and InoEnabled only recolours the boxes from that state. Limits come
 * from either ValueLimit overload, EditValue moves values between the boxes' text and a double
 * array, and EditsValuedChanged lets a caller listen to edits in all nine boxes.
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
    /// 程序管理界面-负载控件
    /// </summary>
    public class LoadEdit : Control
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
        /// 机器人关节数
        /// </summary>
        private int robotJointNum = 6;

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
        /// Box i is tied to data[i], MinValue[i], MaxValue[i], LoadName[i] and LoadWarningStr[i];
        /// indexes 0–2, 3–5 and 6–8 form the three label groups drawn in InoPaint.
        /// </summary>
        public LoadEdit()
        {
            PosEditMsg.InitPosEditLocationInSize9F();

            textList = new TextEdit[9];
            data = new double[9];
            //默认机器人为6轴
            robotJointNum = 6;
            //初始化最大最小输入值
            MaxValue = new double[] { PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue,
                PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue, 
                PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue };
            // All nine boxes default to the range EditMinValue to EditMaxValue until a ValueLimit
            // overload replaces it.
            MinValue = new double[] { PosEditMsg.EditMinValue, PosEditMsg.EditMinValue,
                PosEditMsg.EditMinValue, PosEditMsg.EditMinValue, PosEditMsg.EditMinValue,
                PosEditMsg.EditMinValue, PosEditMsg.EditMinValue, PosEditMsg.EditMinValue, PosEditMsg.EditMinValue };
            // One point per box is taken from the edit-location list, in index order 0 to 8.
            List<Point> points = PosEditMsg.GetEditLocation;
            //使用列表一次性定义9个文本框，各属性均相同
            for (int i = 0; i < 9; i++)
            {
                TextEdit te = new TextEdit();
                te.Parent = this;
                te.Properties.AutoHeight = false;
                te.Size = PosEditMsg.EditSize;
                te.Location = points[i];
                // LoadName gives both the box name here and the painted label in InoPaint.
                te.Name = "edit" + PosEditMsg.LoadName[i];
                //使用的输入掩码有C#极其相似的格式，但具体是什么文档里搜不到讲解
                te.Properties.Mask.EditMask = "f3";
                te.Properties.Mask.MaskType = MaskType.Numeric;
                // Showing values through the 'f3' numeric mask keeps the display at three
                // decimals, the same as the '0.000' start text and EditValue's output.
                te.Properties.Mask.UseMaskAsDisplayFormat = true;
                te.Text = "0.000";
                //委托校验函数
                te.Validating += ValueValid;
                textList[i] = te;
            }
            //大小属性要放在初始化最后
            Size = PosEditMsg.FixSizeThreeRows;
            //委托绘图函数
            Paint += InoPaint;
            //委托Enable改变状态函数
            EnabledChanged += InoEnabled;
        }

        #region 属性

        /// <summary>
        /// 根据不同机器人关节数自动使能不同的框
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int EnableBaseOnRobotJointNum
        {
            get
            {
                return robotJointNum;
            }
            set
            {
                // The value is stored even when it is not 6, and the getter returns it as given.
                robotJointNum = value;
                bool isEnabledAbc;
                //综合考量User组件的使能状态和机器人轴数与组件的实现问题，只能这样实现，SCARA默认ABC不能编辑
                isEnabledAbc = robotJointNum == 6 && Enabled;
                // isEnabledAbc is true only for exactly 6 joints while the control itself is
                // enabled; e.g. 4 joints, or 6 joints with the control disabled, turn boxes 3 to 7
                // off and give them the disabled colour.
                Color color = isEnabledAbc ? PosEditMsg.ColorEnable : PosEditMsg.ColorDisEnable;
                // Only boxes 3 to 7 are switched and coloured; boxes 0 to 2 and 8 keep their
                // Enabled state and colour.
                for (int i = 3; i < 8; i++)
                {
                    textList[i].Enabled = isEnabledAbc;
                    textList[i].BackColor = color;
                }
                textList[4].Enabled = isEnabledAbc;
                textList[5].Enabled = isEnabledAbc;
                textList[6].Enabled = isEnabledAbc;
                textList[7].Enabled = isEnabledAbc;
            }
        }

        /// <summary>
        /// 外部设定所有textedit的valuechange事件
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EventHandler EditsValuedChanged
        {
            // Write-only: every assignment adds the handler to the EditValueChanged event of all
            // nine boxes, so assigning it twice makes it run twice per change, and this property
            // cannot remove a handler.
            set
            {
                foreach (TextEdit te in textList) { te.EditValueChanged += value; }
            }
        }

        /// <summary>
        /// 绘制位姿输入框上边框TextEdit name
        /// </summary>
        private void InoPaint(object sender, PaintEventArgs e)
        {
            // Painting keeps the three-row size, so any resize is undone at the next paint and the
            // fixed label and box points stay inside the control.
            if (Size != PosEditMsg.FixSizeThreeRows) { Size = PosEditMsg.FixSizeThreeRows; }
            var g = e.Graphics;
            Brush br = Brushes.Black;
            List<PointF> pointFs = PosEditMsg.GetLabelNameLocation;
            List<PointF> pointF1s = PosEditMsg.GetUnitLocation;
            for (int i = 0; i < 3; i++)
            {
                // Pass i draws one label in each group: LoadName[i] with RXYZUnit, LoadName[i + 3]
                // with RABCUnit and LoadName[i + 6] with IXYZUnit; e.g. pass 1 labels boxes 1, 4
                // and 7.
                g.DrawString(PosEditMsg.LoadName[i], Font, br, pointFs[i]);
                g.DrawString(PosEditMsg.RXYZUnit, Font, br, pointF1s[i]);
                g.DrawString(PosEditMsg.LoadName[i + 3], Font, br, pointFs[i + 3]);
                g.DrawString(PosEditMsg.RABCUnit, Font, br, pointF1s[i + 3]);
                g.DrawString(PosEditMsg.LoadName[i + 6], Font, br, pointFs[i + 6]);
                g.DrawString(PosEditMsg.IXYZUnit, Font, br, pointF1s[i + 6]);
            }
        }

        /// <summary>
        /// 使能发生变化时
        /// </summary>
        private void InoEnabled(object sender, EventArgs e)
        {
            // Only the background colour is changed here, so an earlier call to
            // EnableBaseOnRobotJointNum or SetEnable still decides which boxes are enabled; a box
            // that stays disabled keeps the disabled colour.
            if (Enabled)
            {
                foreach (TextEdit te in textList) { te.BackColor = te.Enabled ? PosEditMsg.ColorEnable : PosEditMsg.ColorDisEnable; }
            }
            else
            {
                // With the control disabled, every box gets the disabled colour whatever its own
                // Enabled flag is.
                foreach (TextEdit te in textList) { te.BackColor = PosEditMsg.ColorDisEnable; }
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 分别设定每个输入框最大和最小值,输入参数为长度等于9的数组
        /// 此函数必须成对使用，否则可能没有限制效果
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void ValueLimit(double[] min, double[] max)
        {
            // Nine entries are required in each array, in box order; otherwise the message is
            // shown and the old limits stay.
            if (max.Length != 9 || min.Length != 9)
            {
                XtraMessageBox.Show(UITools.GTR("输入的数组长度错误"), UITools.GTR("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The arrays are kept by reference, and a later call of the 2×9 overload writes into
            // them, which changes the caller's arrays too.
            MaxValue = max;
            MinValue = min;
        }

        /// <summary>
        /// 限制输入框取值最大最小值,输入参数为2×9的数组,
        /// 第一行为最小值，第二行为最大值，列序号与控件中IXYZABC顺序保持一致负载方向、负载惯量
        /// 此函数必须成对使用，否则可能没有限制效果
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void ValueLimit(double[,] array)
        {
            // Only a 2×9 array is accepted: row 0 gives the minima and row 1 the maxima, e.g.
            // array[0, 4] = -5 and array[1, 4] = 5 let box 4 accept -5 to 5.
            if (array.GetLength(0) == 2 && array.GetLength(1) == 9)
            {
                for (int i = 0; i < 9; i++)
                {
                    // Values are copied into the existing arrays in place instead of replacing
                    // them.
                    MinValue[i] = array[0, i];
                    MaxValue[i] = array[1, i];
                }
                return;
            }
            // Reached only when the shape is wrong, in which case the limits stay unchanged.
            XtraMessageBox.Show(UITools.GTR("输入的数组长度错误"), UITools.GTR("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 获取处理后的数据
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double[] EditValue
        {
            get
            {
                // Parses with the current culture; text that cannot be parsed reads as 0. The same
                // data array is returned on every call.
                for (int i = 0; i < 9; i++)
                {
                    double.TryParse(textList[i].Text, out data[i]);
                }
                return data;
            }
            // The setter writes text only, with no limit check and no repaint; range checks happen
            // in ValueValid when a box loses focus.
            set
            {
                int n = value.Length;
                // Values past the ninth are ignored, and a shorter array leaves the remaining
                // boxes as they were, e.g. three values set only boxes 0 to 2.
                n = n < 9 ? n : 9;
                for (int i = 0; i < n; i++)
                {
                    // Values are formatted to three decimals with the current culture, e.g.
                    // 0.12345 becomes '0.123'.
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
            // Only a nine-entry array renames the boxes; other lengths are ignored without a
            // message.
            if (name.Length != 9) { return; }
            for (int i = 0; i < 9; i++) { textList[i].Name = name[i]; }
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
            double value;
            // Text that cannot be parsed cancels without a message, which keeps focus in the box.
            if (!double.TryParse(te.Text, out value))
            {
                e.Cancel = true;
                return;
            }
            for (int i = 0; i < 9; i++)
            {
                // Reference comparison finds the raising box's index, which picks its limits and
                // warning text.
                if (sender == textList[i])
                {
                    // The range is inclusive: with MinValue[7] = 0 and MaxValue[7] = 2, box 7
                    // accepts 0 and 2 but rejects 2.001.
                    if (value > MaxValue[i] || value < MinValue[i])
                    {
                        // LoadWarningStr[i] is formatted with this box's minimum and maximum
                        // before it is shown.
                        XtraMessageBox.Show(string.Format(PosEditMsg.LoadWarningStr[i], MinValue[i], MaxValue[i]), UITools.GTR("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        //阻止继续输入错误数字
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 为了使用IDL强制使能变更，添加此函数，并同时调用EnableBaseOnRobotJointNum使能
        /// enableList为bool数组
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void SetEnable(bool[] enableList)
        {
            // At most nine flags are applied, and a shorter array leaves the later boxes as they
            // were, e.g. four flags set only boxes 0 to 3.
            int n = enableList.Length > 9 ? 9 : enableList.Length;
            for (int i = 0; i < n; i++)
            {
                // Only Enabled is set, not BackColor, so colours update on the control's next
                // EnabledChanged; a later EnableBaseOnRobotJointNum call overwrites boxes 3 to 7
                // again.
                textList[i].Enabled = enableList[i];
            }
        }

        #endregion
    }
}
