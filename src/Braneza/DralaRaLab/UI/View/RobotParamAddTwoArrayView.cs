/*
 * A WinForms user control that collects a two-dimensional array parameter: row and column counts,
 * plus one value, minimum and maximum that apply to every element. The constructor builds the
 * designer layout, stores the data type taken from the base, then limits both count edits to three
 * digits. getParamValue copies the three element texts into a list of identical range models,
 * sized by the count it is given. InitTextEdit only swaps the stored data type.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Robot参数Array值输入控件
    /// </summary>
    public class RobotParamAddTwoArrayView : RobotParamValueBase
    {
        /// <summary>
        /// Set from the base in the constructor and replaced on each InitTextEdit call.
        /// </summary>
        private RobotParamDataType _currentRobotParamDataType;
        private InoGroupControl groupBoxValue;

        /// <summary>
        /// The limit only restricts input, and the text is still a string that this class does not
        /// parse.
        /// </summary>
        private InoTextEdit textRow;

        private InoLabelControl labelRow;

        private InoTextEdit textColumn;

        private InoLabelControl labelColumn;
        private InoGroupControl groupBox1;
        /// <summary>
        /// These three edits are public, so outside code can read or preset the texts that
        /// getParamValue copies into every element.
        /// </summary>
        public InoTextEdit textMaxValue;

        private InoLabelControl labelMinValue;

        private InoLabelControl labelMaxValue;
        public InoTextEdit textMinValue;
        public InoTextEdit textValue;

        private InoLabelControl labelValue;
        /// <summary>
        /// Holds the value, minimum and maximum edits inside groupBox1, which in turn sits in the
        /// third row of inoTableLayoutPanel2, below the row and column edits.
        /// </summary>
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoTableLayoutPanel inoTableLayoutPanel2;

        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 初始化实例
        /// </summary>
        /// <param name="param"></param>
        public RobotParamAddTwoArrayView(DocumentInfo param) : base(param)
        {
            InitializeComponent();

            this.Dock = DockStyle.Fill;

            // The type from the base is cached now so it is set before any call to InitTextEdit
            // replaces it.
            _currentRobotParamDataType = CurrentRobotParamDataType;

            // This must run after InitializeComponent, because the row and column edits are null
            // until the designer code creates them.
            initUI();
        }

        #region 界面初始化

        private void initUI()
        {
            //数字位数初始化
            UIHelper.LimitTextEditNumber(textRow, 3);
            // Three digits caps each count at 999.
            UIHelper.LimitTextEditNumber(textColumn, 3);
        }

        #endregion

        #region 构造和界面信息交互

        /// <summary>
        /// 获取当前界面上参数值信息
        /// </summary>
        /// <returns></returns>
        List<RobotParamValueRangeModel> getParamValue(int columns)
        {
            var arrayValues = new List<RobotParamValueRangeModel>();
            // Adds one entry per column, each holding the same value, minimum and maximum strings,
            // so every element starts identical; zero or a negative count gives an empty list.
            for (int i = 0; i < columns; i++)
            {
                // A new model is built on each pass, so later changes to one element's strings do
                // not touch the others. For example, columns = 3 gives three separate objects.
                arrayValues.Add(new RobotParamValueRangeModel()
                {
                    Value = textValue.Text,
                    MinValue = textMinValue.Text,
                    MaxValue = textMaxValue.Text
                });
            }
            // The texts are passed on as entered, without parsing or a check that the minimum is
            // below the maximum.
            return arrayValues;
        }

        #endregion

        #region 功能函数

        /// <summary>
        /// 数值重新赋值
        /// </summary>
        public override void InitTextEdit(RobotParamDataType dataType)
        {
            // Only the stored type changes; the texts already in the edits keep their contents.
            _currentRobotParamDataType = dataType;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer adds no components, so the check avoids a
            // null call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // This runs whether or not disposing is true, so the base control releases its own
            // resources in both cases.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.textValue = new SyvaTia.Business.InoTextEdit();
            this.textMaxValue = new SyvaTia.Business.InoTextEdit();
            this.labelValue = new SyvaTia.Business.InoLabelControl();
            this.labelMinValue = new SyvaTia.Business.InoLabelControl();
            this.labelMaxValue = new SyvaTia.Business.InoLabelControl();
            this.textMinValue = new SyvaTia.Business.InoTextEdit();
            this.groupBoxValue = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel2 = new SyvaTia.Business.InoTableLayoutPanel();
            this.groupBox1 = new SyvaTia.Business.InoGroupControl();
            this.labelRow = new SyvaTia.Business.InoLabelControl();
            this.textRow = new SyvaTia.Business.InoTextEdit();
            this.textColumn = new SyvaTia.Business.InoTextEdit();
            this.labelColumn = new SyvaTia.Business.InoLabelControl();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMaxValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMinValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxValue)).BeginInit();
            this.groupBoxValue.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textRow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textColumn.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.Controls.Add(this.textValue, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.textMaxValue, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelValue, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelMinValue, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelMaxValue, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.textMinValue, 1, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(12, 31);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 4;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(631, 90);
            this.inoTableLayoutPanel1.TabIndex = 2;
            // 
            // textValue
            // 
            this.textValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textValue.Location = new System.Drawing.Point(63, 5);
            this.textValue.Margin = new System.Windows.Forms.Padding(5);
            this.textValue.MinimumSize = new System.Drawing.Size(70, 20);
            this.textValue.Name = "textValue";
            this.textValue.Size = new System.Drawing.Size(182, 20);
            this.textValue.TabIndex = 6;
            // 
            // textMaxValue
            // 
            this.textMaxValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textMaxValue.Location = new System.Drawing.Point(63, 65);
            this.textMaxValue.Margin = new System.Windows.Forms.Padding(5);
            this.textMaxValue.MinimumSize = new System.Drawing.Size(70, 20);
            this.textMaxValue.Name = "textMaxValue";
            this.textMaxValue.Size = new System.Drawing.Size(182, 20);
            this.textMaxValue.TabIndex = 8;
            // 
            // labelValue
            // 
            this.labelValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelValue.Location = new System.Drawing.Point(5, 8);
            this.labelValue.Margin = new System.Windows.Forms.Padding(5);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new System.Drawing.Size(36, 14);
            this.labelValue.TabIndex = 4;
            this.labelValue.Text = UITools.GTR("数值：");
            // 
            // labelMinValue
            // 
            this.labelMinValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMinValue.Location = new System.Drawing.Point(5, 38);
            this.labelMinValue.Margin = new System.Windows.Forms.Padding(5);
            this.labelMinValue.Name = "labelMinValue";
            this.labelMinValue.Size = new System.Drawing.Size(48, 14);
            this.labelMinValue.TabIndex = 6;
            this.labelMinValue.Text = UITools.GTR("最小值：");
            // 
            // labelMaxValue
            // 
            this.labelMaxValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMaxValue.Location = new System.Drawing.Point(5, 68);
            this.labelMaxValue.Margin = new System.Windows.Forms.Padding(5);
            this.labelMaxValue.Name = "labelMaxValue";
            this.labelMaxValue.Size = new System.Drawing.Size(48, 14);
            this.labelMaxValue.TabIndex = 8;
            this.labelMaxValue.Text = UITools.GTR("最大值：");
            // 
            // textMinValue
            // 
            this.textMinValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textMinValue.Location = new System.Drawing.Point(63, 35);
            this.textMinValue.Margin = new System.Windows.Forms.Padding(5);
            this.textMinValue.MinimumSize = new System.Drawing.Size(70, 20);
            this.textMinValue.Name = "textMinValue";
            this.textMinValue.Size = new System.Drawing.Size(182, 20);
            this.textMinValue.TabIndex = 7;
            // 
            // groupBoxValue
            // 
            this.groupBoxValue.AutoSize = true;
            this.groupBoxValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxValue.Controls.Add(this.inoTableLayoutPanel2);
            this.groupBoxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxValue.Location = new System.Drawing.Point(10, 10);
            this.groupBoxValue.Margin = new System.Windows.Forms.Padding(5);
            this.groupBoxValue.MinimumSize = new System.Drawing.Size(699, 0);
            this.groupBoxValue.Name = "groupBoxValue";
            this.groupBoxValue.Padding = new System.Windows.Forms.Padding(5);
            this.groupBoxValue.Size = new System.Drawing.Size(699, 256);
            this.groupBoxValue.TabIndex = 1;
            this.groupBoxValue.Text = UITools.GTR("值");
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.ColumnCount = 3;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.labelRow, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.groupBox1, 0, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.textRow, 1, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.textColumn, 1, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.labelColumn, 0, 1);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(12, 31);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 4;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(675, 213);
            this.inoTableLayoutPanel2.TabIndex = 7;
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.SetColumnSpan(this.groupBox1, 3);
            this.groupBox1.Controls.Add(this.inoTableLayoutPanel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(10, 70);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox1.Size = new System.Drawing.Size(655, 133);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.Text = UITools.GTR("每个元素的值");
            // 
            // labelRow
            // 
            this.labelRow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRow.Location = new System.Drawing.Point(5, 8);
            this.labelRow.Margin = new System.Windows.Forms.Padding(5);
            this.labelRow.Name = "labelRow";
            this.labelRow.Size = new System.Drawing.Size(36, 14);
            this.labelRow.TabIndex = 2;
            this.labelRow.Text = UITools.GTR("行数：");
            // 
            // textRow
            // 
            this.textRow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textRow.Location = new System.Drawing.Point(51, 5);
            this.textRow.Margin = new System.Windows.Forms.Padding(5);
            this.textRow.MinimumSize = new System.Drawing.Size(70, 20);
            this.textRow.Name = "textRow";
            this.textRow.Size = new System.Drawing.Size(100, 20);
            this.textRow.TabIndex = 3;
            // 
            // textColumn
            // 
            this.textColumn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textColumn.Location = new System.Drawing.Point(51, 35);
            this.textColumn.Margin = new System.Windows.Forms.Padding(5);
            this.textColumn.MinimumSize = new System.Drawing.Size(70, 20);
            this.textColumn.Name = "textColumn";
            this.textColumn.Size = new System.Drawing.Size(100, 20);
            this.textColumn.TabIndex = 5;
            // 
            // labelColumn
            // 
            this.labelColumn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelColumn.Location = new System.Drawing.Point(5, 38);
            this.labelColumn.Margin = new System.Windows.Forms.Padding(5);
            this.labelColumn.Name = "labelColumn";
            this.labelColumn.Size = new System.Drawing.Size(36, 14);
            this.labelColumn.TabIndex = 4;
            this.labelColumn.Text = UITools.GTR("列数：");
            // 
            // RobotParamAddTwoArrayView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.groupBoxValue);
            this.Name = "RobotParamAddTwoArrayView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(719, 276);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMaxValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMinValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxValue)).EndInit();
            this.groupBoxValue.ResumeLayout(false);
            this.groupBoxValue.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textRow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textColumn.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
