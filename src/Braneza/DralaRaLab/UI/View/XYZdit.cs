/*
 * Composes three DevExpress numeric text editors into a fixed one-row control that paints axis
 * names and units beside them. Positions, sizes, limits and strings come from PosEditMsg, read
 * after InitPosEditLocationInSize9F runs. Validating on each editor parses the text and checks it
 * against the limits at the same index, cancelling the focus change on a parse failure or an
 * out-of-range value. EditValue reads all three editors into one reused array and writes up to
 * three values back as text. ValueLimit swaps in new three-element limit arrays.
 */
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 基于DevExpress开发的X、Y、Z编辑控件
    /// 纯绘制类型的
    /// </summary>
    public class XYZdit : Control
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
        /// dock是positioneditdialog排样的关键
        /// </summary>
        public new virtual DockStyle Dock
        {
            // This get-only auto-property hides Control.Dock and nothing here assigns it, so reads
            // through this type give DockStyle.None.
            get;
        }

        /// <summary>
        /// 内置大小、编辑数值界限、编辑框
        /// XYZ的编辑控件，将数据值XYZ三轴展现出来，情况类似于好几个控件，只是将其中的若干元素单独逻辑绘制出来
        /// </summary>
        public XYZdit()
        {
            // Runs before the limits, locations and sizes below are read from PosEditMsg.
            PosEditMsg.InitPosEditLocationInSize9F();
            textList = new TextEdit[3];
            data = new double[3];
            MaxValue = new double[3] { PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue, PosEditMsg.EditMaxValue };
            MinValue = new double[3] { PosEditMsg.EditMinValue, PosEditMsg.EditMinValue, PosEditMsg.EditMinValue };

            // The list must hold at least three points; editor i takes point i.
            List<Point> locations = PosEditMsg.GetEditLocation;
            for (int i = 0; i < 3; i++)
            {
                TextEdit temp = new TextEdit();
                temp.Parent = this;
                temp.Properties.AutoHeight = false;
                temp.Size = PosEditMsg.EditSize;
                temp.Location = locations[i];
                // Editor names use the entries at index +3, but the painted labels
                // use index 0-2, so the names and the labels come from different halves of RName.
                temp.Name = "edit" + PosEditMsg.RName[i + 3];
                temp.Properties.Mask.EditMask = "f3";
                temp.Properties.Mask.MaskType = MaskType.Numeric;
                temp.Properties.Mask.UseMaskAsDisplayFormat = true;
                // Starts at 0.000, so an untouched editor reads back as 0.
                temp.Text = "0.000";
                temp.Validating += ValueValid;
                textList[i] = temp;
            }
            // The paint handler re-imposes this size whenever the control paints at any other
            // size.
            Size = PosEditMsg.FixSizeOneRows;
            Paint += InoPaint;
            EnabledChanged += InoEnabled;
        }

        /// <summary>
        /// 绘制入口
        /// </summary>
        /// <param name="sender">触发该事件的控件对象</param>
        /// <param name="e">携带了事件的附加信息</param>
        private void InoPaint(object sender, PaintEventArgs e)
        {
            if (Size != PosEditMsg.FixSizeOneRows)
            {
                Size = PosEditMsg.FixSizeOneRows;
            }
            Graphics g = e.Graphics;//绘制对象是从Control继承来的，所以获得的graphics是这个control的
            Brush textBrush = Brushes.Black;  //g.DrawString(“”)等参数
            List<PointF> nameLocation = PosEditMsg.GetLabelNameLocation;
            List<PointF> unitLocation = PosEditMsg.GetUnitLocation;
            // Draws names 0 to 2 at the first three label positions with a unit beside each; no A,
            // B or C names are drawn here.
            for (int i = 0; i < 3; i++)
            {
                g.DrawString(PosEditMsg.RName[i], Font, textBrush, nameLocation[i]);//Font的内置属性
                g.DrawString(PosEditMsg.RABCUnit, Font, textBrush, unitLocation[i]);//Font的内置属性
            }
        }

        /// <summary>
        /// TextEdit状态切换
        /// </summary>
        /// <param name="sender">触发该事件的控件对象</param>
        /// <param name="e">携带了事件的附加信息</param>
        private void InoEnabled(object sender, EventArgs e)
        {
            if (Enabled)//Enabled的内置属性
            {
                // All three editors share one background color for each state.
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
            // Each array needs exactly three entries; other lengths show a warning and keep the
            // old limits, and accepted arrays are kept by reference.
            if (max.Length != 3 || min.Length != 3)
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
        /// 设置与获取坐标值
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double[] EditValue
        {
            get
            {
                for (int i = 0; i < 3; i++)
                {
                    // Text that does not parse reads as 0; the same three-element array is
                    // returned on every call.
                    double.TryParse(textList[i].Text, out data[i]);
                }
                Invalidate();
                return data;
            }
            set
            {
                int len = value.Length;
                // Values past the third are ignored, and a shorter array leaves later editors
                // unchanged. The setter writes text only, and the internal array is refreshed on
                // the next read.
                len = len < 3 ? len : 3;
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
            // Any other length is ignored without notice; names set here replace the
            // constructor's.
            if (name.Length != 3) return;
            for (int i = 0; i < 3; i++)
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
            // Unparseable text cancels without a message, keeping focus in the editor.
            if (!double.TryParse(edit.Text, out currentValue))
            {
                e.Cancel = true;
                return;
            }
            for (int i = 0; i < 3; i++)
            {
                if (edit == textList[i])
                {
                    // Both bounds are inclusive: with limits 0 and 50, a value of 50 passes, while
                    // 50.5 warns and cancels.
                    if (currentValue > MaxValue[i] || currentValue < MinValue[i])
                    {
                        // The warning string comes from the X/Y/Z half of RWarningStr, and the
                        // limits come from index i of this control's three-element arrays.
                        XtraMessageBox.Show(string.Format(PosEditMsg.RWarningStr[i], MinValue[i], MaxValue[i]), UITools.GTR("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }
    }
}
