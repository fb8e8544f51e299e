/*
 * Provides four WinForms controls that each lay out a row of DevExpress numeric text boxes for
 * entering coordinate values: one with six boxes whose last three can be hidden, and three with
 * three boxes each. Each control builds its boxes in the constructor from layout values held by
 * PosEditMsg, fixes its own size, and paints the label and unit text itself in a Paint handler
 * instead of using label controls. Values go in and out through EditValue, which formats numbers
 * to three decimals when setting and parses box text when reading. Per-box limits stored by
 * ValueLimit are enforced only in each box's Validating handler, which cancels the focus change on
 * unparsable or out-of-range input. Changing a control's Enabled state recolors all of its boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Mask;

namespace SyvaTia.Business
{
    #region 6个编辑框 
    /// <summary>
    /// 用于显示一行6个输入框
    /// </summary>
    public class XYZABCEdit : Control
    {
        /// <summary>
        /// 编辑框数组
        /// </summary>
        private DevExpress.XtraEditors.TextEdit[] textList;
        /// <summary>
        /// 数据数组
        /// </summary>
        private double[] data;

        /// <summary>
        /// 最大值数组
        /// </summary>
        private double[] MaxValue;
        /// <summary>
        /// 最小值数组
        /// </summary>
        private double[] MinValue;

        /// <summary>
        /// 区分选项
        /// </summary>
        private bool showABC;
        /// <summary>
        /// Hides the inherited Dock with a getter-only auto-property that is never assigned, so
        /// reading Dock through this type always yields DockStyle.None and it cannot be set through
        /// this type; code holding the control as a plain Control still reaches the base Dock.
        /// </summary>
        public new virtual DockStyle Dock { get; }

        /// <summary>
        /// 控件构造函数
        /// </summary>
        public XYZABCEdit()
        {
            // Runs ahead of every read of PosEditMsg layout values in this constructor, so edit
            // locations, sizes and label positions are read after it has run.
            PosEditMsg.InitPosEditLocationInSize9F();
            // Six boxes, with data, MaxValue and MinValue sharing the same index, so box i is
            // always checked against MinValue[i] and MaxValue[i].
            textList = new DevExpress.XtraEditors.TextEdit[6];
            data = new double[6];
            showABC = true;
            // Every box starts with the same default range from PosEditMsg; ValueLimit later
            // replaces both arrays as a whole, never single entries.
            MaxValue = new double[6] { PosEditMsg.EditMaxValue,
                                    PosEditMsg.EditMaxValue,
                                    PosEditMsg.EditMaxValue,
                                    PosEditMsg.EditMaxValue,
                                    PosEditMsg.EditMaxValue,
                                    PosEditMsg.EditMaxValue};
            MinValue = new double[6] {PosEditMsg.EditMinValue,
                                    PosEditMsg.EditMinValue,
                                    PosEditMsg.EditMinValue,
                                    PosEditMsg.EditMinValue,
                                    PosEditMsg.EditMinValue,
                                    PosEditMsg.EditMinValue};

            // The list must hold at least six points, one per box, in the same order as textList.
            List<Point> EditPoint = PosEditMsg.GetEditLocation;
            //创建编辑框
            for (int i = 0; i < 6; i++)
            {
                DevExpress.XtraEditors.TextEdit textEdit = new DevExpress.XtraEditors.TextEdit();
                textEdit.Parent = this;
                // AutoHeight is turned off so the fixed EditSize set next is kept as the box
                // height.
                textEdit.Properties.AutoHeight = false;
                textEdit.Size = PosEditMsg.EditSize;
                textEdit.Location = EditPoint[i];
                // Default name built from RName; SetName can overwrite all six names afterwards.
                textEdit.Name = "edit" + PosEditMsg.RName[i];
                // The numeric mask with format f3 limits typing to numbers and shows three
                // decimals, matching the 0.000 format used by the EditValue setter.
                textEdit.Properties.Mask.EditMask = "f3";
                textEdit.Properties.Mask.MaskType = MaskType.Numeric;
                textEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
                // Starts at zero, so EditValue reads 0 for a box the user never touched.
                textEdit.Text = "0.000";//默认值
                // All six boxes share one ValueValid handler, which finds the box's index by
                // comparing the sender against textList.
                textEdit.Validating += new CancelEventHandler(ValueValid);
                textList[i] = textEdit;
            }
            // Size is fixed here and imposed again on each paint by InoPaint.
            this.Size = PosEditMsg.FixSizeTwoRows;

            // Labels and units exist only as painted text, so they appear only through this
            // handler.
            this.Paint += new PaintEventHandler(InoPaint);
            // Keeps box background colors in step with the control's own Enabled state.
            this.EnabledChanged += new System.EventHandler(this.InoEnabled);
        }

        /// <summary>
        /// 区分XYZ/ABCd显示
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowABC
        {
            get { return showABC; }
            set
            {
                // Only boxes 3 to 5 are shown or hidden; while hidden they keep their text and are
                // still read and written by EditValue. InoPaint skips their labels when showABC is
                // false.
                showABC = value;
                if (showABC == false)
                {
                    textList[3].Visible = false;
                    textList[4].Visible = false;
                    textList[5].Visible = false;
                }
                else
                {
                    textList[3].Visible = true;
                    textList[4].Visible = true;
                    textList[5].Visible = true;
                }
            }
        }
        /// <summary>
        /// 重绘函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void InoPaint(object sender, PaintEventArgs e)
        {
            // Snaps the control back to FixSizeTwoRows if the designer, docking or anchoring
            // resized it; the guard assigns only when the size differs.
            if (this.Size != PosEditMsg.FixSizeTwoRows)
            {
                this.Size = PosEditMsg.FixSizeTwoRows;
            }
            Graphics g = e.Graphics;
            // Brushes.Black is a shared system brush, so it is used here without being created or
            // disposed.
            Brush brush = Brushes.Black;
            List<PointF> LabelPos = PosEditMsg.GetLabelNameLocation;
            List<PointF> UnitPos = PosEditMsg.GetUnitLocation;
            // Draws labels 0 to 2 with RXYZUnit and, only when showABC is true, labels 3 to 5 with
            // RABCUnit at positions 3 to 5; with showABC false, three label and unit pairs are
            // drawn.
            for (int i = 0; i < 3; i++)
            {
                g.DrawString(PosEditMsg.RName[i], this.Font, brush, LabelPos[i]);
                g.DrawString(PosEditMsg.RXYZUnit, this.Font, brush, UnitPos[i]);
                if (showABC == true)
                {
                    g.DrawString(PosEditMsg.RName[i + 3], this.Font, brush, LabelPos[i + 3]);
                    g.DrawString(PosEditMsg.RABCUnit, this.Font, brush, UnitPos[i + 3]);
                }
            }
        }
        /// <summary>
        /// 编辑框是否可用函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void InoEnabled(object sender, EventArgs e)
        {
            // Applies ColorEnable or ColorDisEnable to every box; it changes only colors, not the
            // boxes' own Enabled values.
            if (this.Enabled == true)
            {
                foreach (var edit in textList)
                    edit.BackColor = PosEditMsg.ColorEnable;
            }
            else
            {
                foreach (var edit in textList)
                    edit.BackColor = PosEditMsg.ColorDisEnable;
            }
        }

        /// <summary>
        /// 设置编辑框的数值限制
        /// </summary>
        /// <param name="min">数值的最小限制</param>
        /// <param name="max">数值的最大限制</param>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void ValueLimit(double[] min, double[] max)
        {
            // Both arrays must have exactly six entries; otherwise a message box is shown and the
            // previous limits stay in force. A null array throws when its Length is read. Note
            // that min comes first and max second.
            if (max.Length != 6 || min.Length != 6)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(UITools.GTR("输入的数组长度错误"), UITools.GTR("警告"), MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                return;
            }
            // The caller's arrays are stored by reference, not copied, so later changes the caller
            // makes to them alter the limits ValueValid checks.
            this.MaxValue = max;
            this.MinValue = min;
        }
        /// <summary>
        /// 用于数据更新
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double[] EditValue
        {
            get
            {
                // Parses every box's text into the data array; when the text does not parse,
                // TryParse writes 0 into data[i], so unreadable text reads back as 0. Parsing uses
                // the current culture.
                for (int i = 0; i < 6; i++)
                {
                    double.TryParse(textList[i].Text, out data[i]);
                }
                // Each read of EditValue also requests a repaint of the painted labels.
                this.Invalidate();
                // The same data array instance is returned on every read, so a caller keeping it
                // sees it overwritten by the next read, and writing into it changes no box.
                return data;
            }
            set
            {
                // Copies at most six values: a two-element array sets boxes 0 and 1 and leaves 2
                // to 5 unchanged, while an eight-element array ignores its last two entries. A
                // null value throws on Length.
                int length = value.Length;
                length = length < 6 ? length : 6;
                for (int i = 0; i < length; i++)
                {
                    // Formats with 0.000, so 1.23456 shows as 1.235. Text set this way does not
                    // pass through ValueValid, whose range check runs only when a box raises
                    // Validating.
                    textList[i].Text = value[i].ToString("0.000");
                }
            }
        }
        /// <summary>
        /// 设置编辑框的控件名称
        /// </summary>
        /// <param name="name">每个编辑框的名称</param>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void SetName(string[] name)
        {
            // A wrong-length array is ignored without any message, unlike ValueLimit, which shows
            // one.
            if (name.Length != 6)
                return;
            for (int i = 0; i < 6; i++)
            {
                textList[i].Name = name[i];
            }
        }

        /// <summary>
        /// 编辑框数据合法检验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private void ValueValid(object sender, CancelEventArgs e)
        {
            // Validating is raised by the box itself, so in use the sender is one of textList.
            if (sender == null) return;
            var TextBox = sender as DevExpress.XtraEditors.TextEdit;
            double InputValue;
            // Unparsable text cancels validation without a message, keeping focus in the box until
            // a number is entered.
            if (!double.TryParse(TextBox.Text, out InputValue))
            {
                e.Cancel = true;
                return;
            }
            // The matching index selects the limits and the warning text; for example a value of
            // 150 in a box limited to -100 and 100 fails the check and shows the warning.
            for (int i = 0; i < 6; i++)
            {
                if (TextBox == textList[i])
                {
                    // Both limits are inclusive: a value exactly equal to MinValue[i] or
                    // MaxValue[i] passes.
                    if (InputValue > MaxValue[i] || InputValue < MinValue[i])
                    {
                        // RWarningStr[i] is used as a format string, with placeholder 0 filled by
                        // the minimum and 1 by the maximum.
                        DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(PosEditMsg.RWarningStr[i], MinValue[i], MaxValue[i]),
                              UITools.GTR("警告"), MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
                        // Cancelling keeps focus in the offending box, so the user must enter a
                        // value within range before leaving it.
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }
    }
    #endregion

    #region 3个编辑框(XYZ显示)
    /// <summary>
    /// 用于显示一行XYZ输入框
    /// </summary>
    public class XYZdit : Control
    {
        /// <summary>
        /// 编辑框数组
        /// </summary>
        private DevExpress.XtraEditors.TextEdit[] textList;
        /// <summary>
        /// 数据数组
        /// </summary>
        private double[] data;

        /// <summary>
        /// 最大值数组
        /// </summary>
        private double[] MaxValue;
        /// <summary>
        /// 最小值数组
        /// </summary>
        private double[] MinValue;
        /// <summary>
        /// Same getter-only Dock as in XYZABCEdit: always DockStyle.None through this type.
        /// </summary>
        public new virtual DockStyle Dock { get; }

        /// <summary>
        /// 控件构造函数
        /// </summary>
        public XYZdit()
        {
            // Runs ahead of the PosEditMsg layout reads below.
            PosEditMsg.InitPosEditLocationInSize9F();
            // Three boxes; textList, data, MaxValue and MinValue all have length three and share
            // indices.
            textList = new DevExpress.XtraEditors.TextEdit[3];
            data = new double[3];
            MaxValue = new double[3] { PosEditMsg.EditMaxValue,
                                       PosEditMsg.EditMaxValue,
                                       PosEditMsg.EditMaxValue};
            MinValue = new double[3] {PosEditMsg.EditMinValue,
                                      PosEditMsg.EditMinValue,
                                      PosEditMsg.EditMinValue};

            // Only the first three locations are used, so this control occupies the positions of
            // boxes 0 to 2.
            List<Point> EditPoint = PosEditMsg.GetEditLocation;
            //创建编辑框
            for (int i = 0; i < 3; i++)
            {
                DevExpress.XtraEditors.TextEdit textEdit = new DevExpress.XtraEditors.TextEdit();
                textEdit.Parent = this;
                textEdit.Properties.AutoHeight = false;
                textEdit.Size = PosEditMsg.EditSize;
                textEdit.Location = EditPoint[i];
                textEdit.Name = "edit" + PosEditMsg.RName[i + 3];
                // Same f3 numeric mask and 0.000 default as the six-box control, so EditValue and
                // the display agree on three decimals.
                textEdit.Properties.Mask.EditMask = "f3";
                textEdit.Properties.Mask.MaskType = MaskType.Numeric;
                textEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
                textEdit.Text = "0.000";//默认值
                textEdit.Validating += new CancelEventHandler(ValueValid);
                textList[i] = textEdit;
            }
            // One-row fixed size, imposed again on every paint.
            this.Size = PosEditMsg.FixSizeOneRows;

            this.Paint += new PaintEventHandler(InoPaint);
            this.EnabledChanged += new System.EventHandler(this.InoEnabled);
        }
        /// <summary>
        /// 重绘函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void InoPaint(object sender, PaintEventArgs e)
        {
            // Restores FixSizeOneRows whenever something else has resized the control.
            if (this.Size != PosEditMsg.FixSizeOneRows)
            {
                this.Size = PosEditMsg.FixSizeOneRows;
            }
            Graphics g = e.Graphics;
            Brush brush = Brushes.Black;
            List<PointF> LabelPos = PosEditMsg.GetLabelNameLocation;
            List<PointF> UnitPos = PosEditMsg.GetUnitLocation;
            // Draws RName entries 0 to 2, each followed by RABCUnit.
            for (int i = 0; i < 3; i++)
            {
                g.DrawString(PosEditMsg.RName[i], this.Font, brush, LabelPos[i]);
                g.DrawString(PosEditMsg.RABCUnit, this.Font, brush, UnitPos[i]);
            }
        }
        /// <summary>
        /// 编辑框是否可用函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void InoEnabled(object sender, EventArgs e)
        {
            // Recolors all three boxes from the control's Enabled state.
            if (this.Enabled == true)
            {
                foreach (var edit in textList)
                    edit.BackColor = PosEditMsg.ColorEnable;
            }
            else
            {
                foreach (var edit in textList)
                    edit.BackColor = PosEditMsg.ColorDisEnable;
            }
        }

        /// <summary>
        /// 设置编辑框的数值限制
        /// </summary>
        /// <param name="min">数值的最小限制</param>
        /// <param name="max">数值的最大限制</param>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void ValueLimit(double[] min, double[] max)
        {
            // Both arrays must have exactly three entries; otherwise a message is shown and the
            // old limits remain.
            if (max.Length != 3 || min.Length != 3)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(UITools.GTR("输入的数组长度错误"), UITools.GTR("警告"), MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                return;
            }
            // Arrays are kept by reference, as in XYZABCEdit.
            this.MaxValue = max;
            this.MinValue = min;
        }
        /// <summary>
        /// 用于数据更新
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double[] EditValue
        {
            get
            {
                for (int i = 0; i < 3; i++)
                {
                    // A box whose text does not parse yields 0.
                    double.TryParse(textList[i].Text, out data[i]);
                }
                this.Invalidate();
                // Returns the shared data array, refreshed on each read.
                return data;
            }
            set
            {
                int length = value.Length;
                // Caps the copy at three values; a shorter array leaves the remaining boxes
                // unchanged.
                length = length < 3 ? length : 3;
                for (int i = 0; i < length; i++)
                {
                    // Values set here skip ValueValid's range check.
                    textList[i].Text = value[i].ToString("0.000");
                }
            }
        }
        /// <summary>
        /// 设置编辑框的控件名称
        /// </summary>
        /// <param name="name">每个编辑框的名称</param>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void SetName(string[] name)
        {
            // Ignores arrays that are not exactly three long.
            if (name.Length != 3)
                return;
            for (int i = 0; i < 3; i++)
            {
                textList[i].Name = name[i];
            }
        }
        /// <summary>
        /// 编辑框数据合法检验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private void ValueValid(object sender, CancelEventArgs e)
        {
            if (sender == null) return;
            var TextBox = sender as DevExpress.XtraEditors.TextEdit;
            double InputValue;
            // Unparsable text cancels without a message.
            if (!double.TryParse(TextBox.Text, out InputValue))
            {
                e.Cancel = true;
                return;
            }
            for (int i = 0; i < 3; i++)
            {
                if (TextBox == textList[i])
                {
                    // Inclusive bounds; a value outside them shows RWarningStr[i] with the limits
                    // and keeps focus in the box.
                    if (InputValue > MaxValue[i] || InputValue < MinValue[i])
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(PosEditMsg.RWarningStr[i], MinValue[i], MaxValue[i]),
                              UITools.GTR("警告"), MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }
    }
    #endregion

    #region 3个编辑框(IXYZ显示)
    /// <summary>
    /// 用于显示一行IXIYIZ输入框
    /// </summary>
    public class IXIYIZEdit : Control
    {
        /// <summary>
        /// 编辑框数组
        /// </summary>
        private DevExpress.XtraEditors.TextEdit[] textList;
        /// <summary>
        /// 数据数组
        /// </summary>
        private double[] data;

        /// <summary>
        /// 最大值数组
        /// </summary>
        private double[] MaxValue;
        /// <summary>
        /// 最小值数组
        /// </summary>
        private double[] MinValue;

        /// <summary>
        /// XYZ坐标是否可用
        /// </summary>
        private bool[] iXYZEnable;
        /// <summary>
        /// Same getter-only Dock as the other controls.
        /// </summary>
        public new virtual DockStyle Dock { get; }

        /// <summary>
        /// 控件构造函数
        /// </summary>
        public IXIYIZEdit()
        {
            // Runs ahead of the PosEditMsg layout reads below.
            PosEditMsg.InitPosEditLocationInSize9F();
            textList = new DevExpress.XtraEditors.TextEdit[3];
            data = new double[3];
            // Allocated with three entries; the IXYZEnable setter acts on the boxes directly.
            iXYZEnable = new bool[3];
            MaxValue = new double[3] { PosEditMsg.EditMaxValue,
                                       PosEditMsg.EditMaxValue,
                                       PosEditMsg.EditMaxValue};
            MinValue = new double[3] {PosEditMsg.EditMinValue,
                                      PosEditMsg.EditMinValue,
                                      PosEditMsg.EditMinValue};

            List<Point> EditPoint = PosEditMsg.GetEditLocation;
            //创建编辑框
            for (int i = 0; i < 3; i++)
            {
                DevExpress.XtraEditors.TextEdit textEdit = new DevExpress.XtraEditors.TextEdit();
                textEdit.Parent = this;
                textEdit.Properties.AutoHeight = false;
                textEdit.Size = PosEditMsg.EditSize;
                textEdit.Location = EditPoint[i];
                // Default box names are built from INameSimple, not RName.
                textEdit.Name = "edit" + PosEditMsg.INameSimple[i];
                textEdit.Properties.Mask.EditMask = "f3";
                textEdit.Properties.Mask.MaskType = MaskType.Numeric;
                textEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
                textEdit.Text = "0.000";//默认值
                textEdit.Validating += new CancelEventHandler(ValueValid);
                textList[i] = textEdit;
            }
            // One-row fixed size, enforced again in InoPaint.
            this.Size = PosEditMsg.FixSizeOneRows;

            this.Paint += new PaintEventHandler(InoPaint);
            this.EnabledChanged += new System.EventHandler(this.InoEnabled);
        }

        /// <summary>
        /// 重绘函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void InoPaint(object sender, PaintEventArgs e)
        {
            // Restores FixSizeOneRows if the control was resized.
            if (this.Size != PosEditMsg.FixSizeOneRows)
            {
                this.Size = PosEditMsg.FixSizeOneRows;
            }
            Graphics g = e.Graphics;
            Brush brush = Brushes.Black;
            List<PointF> LabelPos = PosEditMsg.GetLabelNameLocation;
            List<PointF> UnitPos = PosEditMsg.GetUnitLocation;
            for (int i = 0; i < 3; i++)
            {
                // Uses IName and IXYZUnit, the only control here drawing from those lists.
                g.DrawString(PosEditMsg.IName[i], this.Font, brush, LabelPos[i]);
                g.DrawString(PosEditMsg.IXYZUnit, this.Font, brush, UnitPos[i]);
            }
        }
        /// <summary>
        /// 编辑框是否可用函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void InoEnabled(object sender, EventArgs e)
        {
            // Recolors the boxes only when this control's own Enabled changes.
            if (this.Enabled == true)
            {
                foreach (var edit in textList)
                    edit.BackColor = PosEditMsg.ColorEnable;
            }
            else
            {
                foreach (var edit in textList)
                    edit.BackColor = PosEditMsg.ColorDisEnable;
            }
        }

        /// <summary>
        /// XYZ坐标是否可用
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool[] IXYZEnable
        {
            // Write-only, with no getter. Each entry enables or disables the box at the same
            // index, so true, false, true disables only the middle box. A wrong length shows a
            // message and changes nothing.
            set
            {
                if (value.Length != 3)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(UITools.GTR("输入的数组长度错误"), UITools.GTR("警告"), MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                    return;
                }
                for (int i = 0; i < 3; i++)
                {
                    // Sets each box's own Enabled, which does not raise this control's
                    // EnabledChanged, so InoEnabled does not recolor boxes for this change.
                    textList[i].Enabled = value[i];
                }
            }
        }
                /// <summary>
        /// 设置编辑框的数值限制
        /// </summary>
        /// <param name="min">数值的最小限制</param>
        /// <param name="max">数值的最大限制</param>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void ValueLimit(double[] min, double[] max)
        {
            // Needs exactly three minimums and three maximums; otherwise the old limits stay.
            if (max.Length != 3 || min.Length != 3)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(UITools.GTR("输入的数组长度错误"), UITools.GTR("警告"), MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                return;
            }
            // Stored by reference, not copied.
            this.MaxValue = max;
            this.MinValue = min;
        }
        /// <summary>
        /// 用于数据更新
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double[] EditValue
        {
            get
            {
                for (int i = 0; i < 3; i++)
                {
                    // Unparsable text reads back as 0.
                    double.TryParse(textList[i].Text, out data[i]);
                }
                this.Invalidate();
                // Returns the shared data array instance.
                return data;
            }
            set
            {
                int length = value.Length;
                // At most three values are copied; extra entries are ignored.
                length = length < 3 ? length : 3;
                for (int i = 0; i < length; i++)
                {
                    textList[i].Text = value[i].ToString("0.000");
                }
            }
        }
        /// <summary>
        /// 设置编辑框的控件名称
        /// </summary>
        /// <param name="name">每个编辑框的名称</param>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void SetName(string[] name)
        {
            // Wrong-length name arrays are ignored silently.
            if (name.Length != 3)
                return;
            for (int i = 0; i < 3; i++)
            {
                textList[i].Name = name[i];
            }
        }

        /// <summary>
        /// 编辑框数据合法检验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private void ValueValid(object sender, CancelEventArgs e)
        {
            if (sender == null) return;
            var TextBox = sender as DevExpress.XtraEditors.TextEdit;
            double InputValue;
            // Unparsable text cancels without a message.
            if (!double.TryParse(TextBox.Text, out InputValue))
            {
                e.Cancel = true;
                return;
            }
            for (int i = 0; i < 3; i++)
            {
                if (TextBox == textList[i])
                {
                    // Inclusive bounds per box index.
                    if (InputValue > MaxValue[i] || InputValue < MinValue[i])
                    {
                        // The warning comes from IWarningStr, formatted with the minimum then the
                        // maximum.
                        DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(PosEditMsg.IWarningStr[i], MinValue[i], MaxValue[i]),
                              UITools.GTR("警告"), MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
                        // Cancelling keeps focus in the box until its value is in range.
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }
    }
    #endregion

    #region 3个编辑框(ABC显示)
    /// <summary>
    /// 用于显示一行ABC输入框
    /// </summary>
    public class ABCdit : Control
    {
        /// <summary>
        /// 编辑框数组
        /// </summary>
        private DevExpress.XtraEditors.TextEdit[] textList;
        /// <summary>
        /// 数据数组
        /// </summary>
        private double[] data;

        /// <summary>
        /// 最大值数组
        /// </summary>
        private double[] MaxValue;
        /// <summary>
        /// 最小值数组
        /// </summary>
        private double[] MinValue;
        /// <summary>
        /// Same getter-only Dock: always DockStyle.None through this type.
        /// </summary>
        public new virtual DockStyle Dock { get; }

        /// <summary>
        /// 控件构造函数
        /// </summary>
        public ABCdit()
        {
            // Runs ahead of the PosEditMsg layout reads below.
            PosEditMsg.InitPosEditLocationInSize9F();
            textList = new DevExpress.XtraEditors.TextEdit[3];
            data = new double[3];
            MaxValue = new double[3] { PosEditMsg.EditMaxValue,
                                       PosEditMsg.EditMaxValue,
                                       PosEditMsg.EditMaxValue};
            MinValue = new double[3] {PosEditMsg.EditMinValue,
                                      PosEditMsg.EditMinValue,
                                      PosEditMsg.EditMinValue};

            // Uses the first three layout points, the same positions as the other three-box
            // controls.
            List<Point> EditPoint = PosEditMsg.GetEditLocation;
            //创建编辑框
            for (int i = 0; i < 3; i++)
            {
                DevExpress.XtraEditors.TextEdit textEdit = new DevExpress.XtraEditors.TextEdit();
                textEdit.Parent = this;
                textEdit.Properties.AutoHeight = false;
                textEdit.Size = PosEditMsg.EditSize;
                textEdit.Location = EditPoint[i];
                textEdit.Name = "edit" + PosEditMsg.RName[i];
                textEdit.Properties.Mask.EditMask = "f3";
                textEdit.Properties.Mask.MaskType = MaskType.Numeric;
                textEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
                textEdit.Text = "0.000";//默认值
                textEdit.Validating += new CancelEventHandler(ValueValid);
                textList[i] = textEdit;
            }
            // One-row fixed size, enforced again in InoPaint.
            this.Size = PosEditMsg.FixSizeOneRows;

            this.Paint += new PaintEventHandler(InoPaint);
            this.EnabledChanged += new System.EventHandler(this.InoEnabled);
        }      

        /// <summary>
        /// 重绘函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void InoPaint(object sender, PaintEventArgs e)
        {
            // Restores FixSizeOneRows if the control was resized.
            if (this.Size != PosEditMsg.FixSizeOneRows)
            {
                this.Size = PosEditMsg.FixSizeOneRows;
            }
            Graphics g = e.Graphics;
            Brush brush = Brushes.Black;
            List<PointF> LabelPos = PosEditMsg.GetLabelNameLocation;
            List<PointF> UnitPos = PosEditMsg.GetUnitLocation;
            for (int i = 0; i < 3; i++)
            {
                // Draws RName entries 3 to 5 at label positions 0 to 2, each followed by RXYZUnit.
                g.DrawString(PosEditMsg.RName[i+3], this.Font, brush, LabelPos[i]);
                g.DrawString(PosEditMsg.RXYZUnit, this.Font, brush, UnitPos[i]);
            }
        }
        /// <summary>
        /// 编辑框是否可用函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void InoEnabled(object sender, EventArgs e)
        {
            // Recolors all three boxes from the control's Enabled state.
            if (this.Enabled == true)
            {
                foreach (var edit in textList)
                    edit.BackColor = PosEditMsg.ColorEnable;
            }
            else
            {
                foreach (var edit in textList)
                    edit.BackColor = PosEditMsg.ColorDisEnable;
            }
        }

        /// <summary>
        /// 设置编辑框的数值限制
        /// </summary>
        /// <param name="min">数值的最小限制</param>
        /// <param name="max">数值的最大限制</param>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void ValueLimit(double[] min, double[] max)
        {
            // Needs exactly three entries in both arrays; otherwise a message is shown and the old
            // limits remain.
            if (max.Length != 3 || min.Length != 3)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(UITools.GTR("输入的数组长度错误"), UITools.GTR("警告"), MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                return;
            }
            // Arrays are kept by reference.
            this.MaxValue = max;
            this.MinValue = min;
        }
        /// <summary>
        /// 用于数据更新
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double[] EditValue
        {
            get
            {
                for (int i = 0; i < 3; i++)
                {
                    // A box whose text does not parse yields 0.
                    double.TryParse(textList[i].Text, out data[i]);
                }
                this.Invalidate();
                // Returns the shared data array instance.
                return data;
            }
            set
            {
                int length = value.Length;
                // Caps the copy at three values.
                length = length < 3 ? length : 3;
                for (int i = 0; i < length; i++)
                {
                    textList[i].Text = value[i].ToString("0.000");
                }
            }
        }
        /// <summary>
        /// 设置编辑框的控件名称
        /// </summary>
        /// <param name="name">每个编辑框的名称</param>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void SetName(string[] name)
        {
            // Ignores arrays that are not exactly three long.
            if (name.Length != 3)
                return;
            for (int i = 0; i < 3; i++)
            {
                textList[i].Name = name[i];
            }
        }

        /// <summary>
        /// 编辑框数据合法检验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private void ValueValid(object sender, CancelEventArgs e)
        {
            if (sender == null) return;
            var TextBox = sender as DevExpress.XtraEditors.TextEdit;
            double InputValue;
            // Unparsable text cancels without a message.
            if (!double.TryParse(TextBox.Text, out InputValue))
            {
                e.Cancel = true;
                return;
            }
            for (int i = 0; i < 3; i++)
            {
                if (TextBox == textList[i])
                {
                    // Limits use this control's own indices 0 to 2, inclusive at both ends.
                    if (InputValue > MaxValue[i] || InputValue < MinValue[i])
                    {
                        // The warning text comes from RWarningStr entries 3 to 5, filled with this
                        // box's minimum and maximum.
                        DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(PosEditMsg.RWarningStr[i + 3], MinValue[i], MaxValue[i]),
                              UITools.GTR("警告"), MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
                        // Cancelling keeps focus in the box until its value is in range.
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }
    }
    #endregion
}
