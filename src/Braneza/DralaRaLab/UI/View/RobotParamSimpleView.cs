/*
 * Shows and edits one robot parameter that has a single value, with a min/max range for numeric
 * types. The constructor picks one of three modes: a dropdown for two named parameters, a text box
 * whose input filter follows the data type, or an empty entry for adding a parameter. In the add
 * mode the caller collects the result through GetRobotParam. When a parameter is loaded, a
 * baseline model is taken from its values. On save the boxes are validated and compared with that
 * baseline, then copied into CurrentParam, merged into the shared parameter tree and written to
 * the parameter file as indented JSON.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public class RobotParamSimpleView : RobotParamValueBase
    {
        /// <summary>
        /// Baseline for the no-change check in btnSave_Click. Only the numeric branch of
        /// initRobotParamProperty and a completed save set it, so it stays null for string,
        /// dropdown and add-mode views until the first save.
        /// </summary>
        private RobotParamValueRangeModel _currentValueModel;
        private InoSimpleButton btnSave;
        private InoGroupControl groupBoxValue;
        public InoTextEdit textMaxValue;
        private InoLabelControl labelMaxValue;
        public InoTextEdit textMinValue;
        private InoLabelControl labelMinValue;
        private InoLabelControl labelValue;
        public InoTextEdit textValue;
        private InoTableLayoutPanel panelValueRange;
        private InoComboBoxEdit comboBoxValue;
        private InoTableLayoutPanel evbevioTableLayoutPanel3;
        private InoTableLayoutPanel evbevioTableLayoutPanel2;
        private IContainer components = null;

        public RobotParamSimpleView(DocumentInfo param) : base(param)
        {
            // The controls must exist before any of the init methods below touch them, so this
            // call comes first.
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            if (CurrentParam != null)
            {
                // Copied here because GetRobotParam and btnSave_Click validate against
                // CurrentRobotParamDataType; on the add path this class never sets it.
                CurrentRobotParamDataType = CurrentParam.DataType;
                // These two parameters are edited through a dropdown only. Its items are filled in
                // the Load handler, which works the same two names out again.
                if (CurrentParam.Name == "伺服参数是否更新")
                {
                    initComboBox();
                }
                //判断是否机器人类型
                else if (CurrentParam.Name == "机器人类型")
                {
                    initComboBox();
                }
                else
                {
                    initUI(param);
                }
            }
            else
            {
                // With no parameter, the view is used to add one: the save button is hidden and
                // the caller reads the entry through GetRobotParam.
                initDataForParamAdd();
            }
        }
        /// <summary>
        /// 初始化UI
        /// </summary>
        /// <param name="param"></param>
        private void initUI(DocumentInfo param)
        {
            // InitTextEdit runs before initRobotParamProperty because it makes the range panel
            // visible; if the order were swapped, it would undo the later hide for string types
            // and the three named parameters. Any exception here is logged and leaves the view
            // partly filled.
            try
            {
                this.textValue.Visible = true;
                Name = param.Name;
                this.Text = param.Text;
                //设置格式
                InitTextEdit(CurrentParam.DataType);
                //刷新数据
                initRobotParamProperty(CurrentParam);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// Fills the boxes from the node and records the baseline. For a value of 1.50 with range
        /// "0" to "10", the boxes show "1.5", "0" and "10", and the baseline holds the double 1.5
        /// with the two range strings.
        /// </summary>
        private void initRobotParamProperty(RobotParamNode robotParam)
        {
            // Written raw first so a string value shows as is; numeric types overwrite it below.
            textValue.Text = robotParam.Value.ToString();
            // These three names hide the range panel, but the data-type check below still fills
            // the min and max boxes for them.
            if (robotParam.Name == "机型名称" || robotParam.Name == "臂长" || robotParam.Name == "负载")
            {
                panelValueRange.Visible = false;
            }
            if (robotParam.DataType == RobotParamDataType.String)
            {
                panelValueRange.Visible = false;
            }
            else
            {
                // The value goes through decimal to drop trailing zeros and exponent notation,
                // e.g. 1.50 shows as "1.5". This throws for a non-numeric value, and the exception
                // is logged by initUI.
                textValue.Text = Convert.ToDecimal(robotParam.Value).ToString();
                // Min and max are strings on the node and are copied without parsing or checking.
                textMinValue.Text = robotParam.MinValue;
                textMaxValue.Text = robotParam.MaxValue;
                _currentValueModel = new RobotParamValueRangeModel()
                {
                    Value = Convert.ToDouble(textValue.Text),
                    MinValue = robotParam.MinValue,
                    MaxValue = robotParam.MaxValue,
                };
            }
        }
        /// <summary>
        /// InitTextEdit is not called on this path, so the hidden boxes get no input filter. The
        /// Load handler fills the items.
        /// </summary>
        private void initComboBox()
        {
            this.panelValueRange.Visible = false;
            this.textValue.Visible = false;
            this.comboBoxValue.Visible = true;
        }

        /// <summary>
        /// 添加参数初始化
        /// </summary>
        private void initDataForParamAdd()
        {
            this.btnSave.Visible = false;
            InitTextEdit(CurrentRobotParamDataType);
        }

        /// <summary>
        /// The branches depend on the declaration order of RobotParamDataType. Members up to Uint
        /// are integer kinds, split by the parity of their underlying value: 0 counts as unsigned
        /// and 1 as signed. Members after Uint up to Double take decimals. A type after Double
        /// other than String gets no filter.
        /// </summary>
        public override void InitTextEdit(RobotParamDataType dataType)
        {
            // Shown first so that a numeric type shows the panel again after an earlier String
            // call hid it; the String branch hides it again.
            panelValueRange.Visible = true;
            //设置格式
            var textEditList = new List<TextEdit>()
            {
                textValue,
                textMinValue,
                textMaxValue
            };
            //根据类型初始化
            if (dataType <= RobotParamDataType.Uint)
            {
                //是偶数，是无符号数据类型
                if ((int)dataType%2 == 0)
                {
                    // Minus signs are stripped before the unsigned input limit is applied, so text
                    // already in the boxes matches the filter, e.g. "-5" becomes "5".
                    textValue.Text = textValue.Text.Replace("-", "");
                    textMinValue.Text = textMinValue.Text.Replace("-", "");
                    textMaxValue.Text = textMaxValue.Text.Replace("-", "");
                    // The same limit applies to min and max as well as to the value.
                    UIHelper.LimitTextEditUnsignedInteger(textEditList);
                }
                else
                {
                    UIHelper.LimitTextEditSignedInteger(textEditList);
                }
            }
            else if (dataType <= RobotParamDataType.Double)
            {
                UIHelper.LimitTextEditDouble(textEditList);
            }
            else if (dataType == RobotParamDataType.String)
            {
                // Only the value box gets the 100-character limit; the hidden min and max boxes
                // stay unfiltered.
                UIHelper.LimitTextEditAll(new List<TextEdit>()
                {
                    textValue
                }, 100);
                panelValueRange.Visible = false;
                // Without the range panel, textValue is widened so strings of up to 100 characters
                // have room.
                textValue.Width = 282;
            }
        }

        /// <summary>
        /// This fills robotParamNode from the boxes and returns false without changing the node
        /// when the value or the range fails validation. A WString keeps its text as is and takes
        /// no min or max.
        /// </summary>
        public override bool GetRobotParam(RobotParamNode robotParamNode)
        {
            // The trimmed text is what gets validated and stored, so leading or trailing spaces
            // never reach the node.
            string strValue = textValue.Text.Trim();

            if (CurrentRobotParamDataType != RobotParamDataType.String)
            {
                //判断数值是否合法
                if (!UIHelper.IsValueLegal(strValue, UITools.GTR("数值"), CurrentRobotParamDataType))
                {
                    return false;
                }

                //判断范围是否合法
                string minValue = textMinValue.Text.Trim();
                string maxValue = textMaxValue.Text.Trim();

                if (!UIHelper.IsMinMaxValueLegal(minValue, maxValue, Convert.ToDouble(strValue), CurrentRobotParamDataType))
                {
                    return false;
                }

                robotParamNode.MinValue = minValue;
                robotParamNode.MaxValue = maxValue;
                // GetValueByString turns the text into a value of the parameter's type instead of
                // keeping the string.
                robotParamNode.Value = RobotParamTypeHelper.GetValueByString(strValue, CurrentRobotParamDataType);
            }
            else
            {
                // A string parameter keeps the min and max already on the node.
                robotParamNode.Value = strValue;
            }
            // Both kind fields are set on every successful path, numeric or string.
            robotParamNode.ObjectType = RobotParamObjectType.Simple;
            robotParamNode.RobotParamValueType = RobotParamValueType.Simple;
            return true;
        }
        /// <summary>
        /// Validates in the same way as GetRobotParam, but writes into CurrentParam and persists
        /// it. String parameters skip validation entirely.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string strValue = textValue.Text.Trim();
                // All three boxes are read even for a string parameter. Its range boxes are
                // hidden, but their text is still copied into CurrentParam below.
                string minValue = textMinValue.Text.Trim();
                string maxValue = textMaxValue.Text.Trim();

                if (CurrentRobotParamDataType != RobotParamDataType.String)
                {

                    //判断数值是否合法
                    if (!UIHelper.IsValueLegal(strValue, UITools.GTR("数值"), CurrentRobotParamDataType))
                    {
                        return;
                    }

                    //判断范围是否合法
                    if (!UIHelper.IsMinMaxValueLegal(minValue, maxValue, Convert.ToDouble(strValue), CurrentRobotParamDataType))
                    {
                        return;
                    }
                }
                //值没有任何变化
                if (this.getValueModel().Equals(_currentValueModel))
                {
                    //提示无需保存
                    CommFunClass.ShowDialogOK(UITools.GTR("数值没有变化，不需要保存！"), MessageBoxIcon.Information);
                    return;
                }

                //赋值
                CurrentParam.Value = RobotParamTypeHelper.GetValueByString(strValue, CurrentRobotParamDataType);
                // CurrentParam is changed here, before the file write. If the write throws, the
                // in-memory parameter already holds the new value while the baseline still marks
                // it as unsaved.
                CurrentParam.MinValue = minValue;
                CurrentParam.MaxValue = maxValue;
                //刷新树的标签
                UpdateParamTreeTag?.Invoke(CurrentParam);

                // The tree tag is refreshed before the value is merged into the shared parameter
                // tree and the whole tree is written to the file.
                RobotParamHelper.UpdateParamValue(GlobalRobotLibData.CurrentParamsNode, CurrentParam);
                //写入文件
                JsonHelper.WriteDataToFile(GlobalRobotLibData.CurrentParamsNode, GlobalRobotLibData.CurrentParamFilePath, Formatting.Indented);
                
                // The baseline is refreshed only after the file is written, so a failed write
                // leaves the change marked as unsaved and a second click retries it.
                _currentValueModel = this.getValueModel();

                //提示保存成功
                CommFunClass.ShowDialogOK(UITools.GTR("保存成功！"), MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                //提示保存失败
                CommFunClass.ShowDialogOK(UITools.GTR("保存失败，请联系厂家处理！"), MessageBoxIcon.Information);
                Logger.LogException(ex);
            }
        }
        
        /// <summary>
        /// 得到当前InoTextEdit中的值
        /// </summary>
        /// <returns></returns>
        private RobotParamValueRangeModel getValueModel()
        {
            // Value is kept as the trimmed text rather than parsed, and min and max are trimmed
            // text too. btnSave_Click uses this model both for the no-change check and as the new
            // baseline.
            object currentValue = textValue.Text.Trim();
            return new RobotParamValueRangeModel()
            {
                Value = currentValue,
                MinValue = textMinValue.Text.Trim(),
                MaxValue = textMaxValue.Text.Trim(),
            };
        }

        private void comboBoxValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing an item writes its integer into the hidden textValue, so the save and
            // validation path works the same for dropdown parameters.
            if (comboBoxValue.SelectedItem is EnumModelClass model)
            {
                textValue.Text = model.valueInt.ToString();
            }
        }

        /// <summary>
        /// Runs after the constructor, so the dropdown items are filled here rather than in
        /// initComboBox. For any other name, modelList stays null and the combo is left empty.
        /// </summary>
        private void RobotParamSimpleView_Load(object sender, EventArgs e)
        {
            if (CurrentParam == null)
                return;
            List<EnumModelClass> modelList = null;
            if (CurrentParam.Name == "伺服参数是否更新")
            {
                modelList = EnumModelClass.GetAllEnumValues<EnumModelClass, RobotParamBoolType>();
            }
            if (CurrentParam.Name == "机器人类型")
            {
                modelList = EnumModelClass.GetAllEnumValues<EnumModelClass, RobotTypeDefineType>();
            }
            if (modelList != null)
            {
                UIHelper.InitComboBox(this.comboBoxValue, modelList, false);
                // Choices match on the integer value. If the stored value does not parse as an
                // int, no item is selected, and FirstOrDefault gives null when no choice matches.
                bool isSucc = int.TryParse(CurrentParam.Value.ToString(), out int value);
                if (isSucc)
                {
                    // EditValue takes the matching EnumModelClass item itself; a stored value of 1
                    // selects the item whose valueInt is 1.
                    this.comboBoxValue.EditValue = modelList.FirstOrDefault(p => p.valueInt == value);
                }
            }
        }

        /// <summary>
        /// Disposes the designer container when there is one, then lets the base class release the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a grid of three columns and four rows. The label sits at the top left, and a
        /// panel holding the dropdown and the value box side by side sits at the top right. The
        /// min/max panel is in the row below, and the save button is in the third row. This method
        /// also wires the Click, SelectedIndexChanged and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxValue = new InoGroupControl();
            this.evbevioTableLayoutPanel3 = new InoTableLayoutPanel();
            this.btnSave = new InoSimpleButton();
            this.labelValue = new InoLabelControl();
            this.evbevioTableLayoutPanel2 = new InoTableLayoutPanel();
            this.comboBoxValue = new InoComboBoxEdit();
            this.textValue = new InoTextEdit();
            this.panelValueRange = new InoTableLayoutPanel();
            this.textMaxValue = new InoTextEdit();
            this.labelMinValue = new InoLabelControl();
            this.labelMaxValue = new InoLabelControl();
            this.textMinValue = new InoTextEdit();
            ((ISupportInitialize)(this.groupBoxValue)).BeginInit();
            this.groupBoxValue.SuspendLayout();
            this.evbevioTableLayoutPanel3.SuspendLayout();
            this.evbevioTableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)(this.comboBoxValue.Properties)).BeginInit();
            ((ISupportInitialize)(this.textValue.Properties)).BeginInit();
            this.panelValueRange.SuspendLayout();
            ((ISupportInitialize)(this.textMaxValue.Properties)).BeginInit();
            ((ISupportInitialize)(this.textMinValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxValue
            // 
            this.groupBoxValue.AutoSize = true;
            this.groupBoxValue.Controls.Add(this.evbevioTableLayoutPanel3);
            this.groupBoxValue.Dock = DockStyle.Fill;
            this.groupBoxValue.Location = new Point(10, 10);
            this.groupBoxValue.Margin = new Padding(35, 3, 3, 3);
            this.groupBoxValue.Name = "groupBoxValue";
            this.groupBoxValue.Padding = new Padding(5);
            this.groupBoxValue.Size = new Size(658, 170);
            this.groupBoxValue.TabIndex = 2;
            this.groupBoxValue.Text = UITools.GTR("值");
            // 
            // evbevioTableLayoutPanel3
            // 
            this.evbevioTableLayoutPanel3.AutoSize = true;
            this.evbevioTableLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel3.ColumnCount = 3;
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.evbevioTableLayoutPanel3.Controls.Add(this.btnSave, 0, 2);
            this.evbevioTableLayoutPanel3.Controls.Add(this.labelValue, 0, 0);
            this.evbevioTableLayoutPanel3.Controls.Add(this.evbevioTableLayoutPanel2, 1, 0);
            this.evbevioTableLayoutPanel3.Controls.Add(this.panelValueRange, 0, 1);
            this.evbevioTableLayoutPanel3.Dock = DockStyle.Fill;
            this.evbevioTableLayoutPanel3.Location = new Point(12, 31);
            this.evbevioTableLayoutPanel3.Margin = new Padding(0);
            this.evbevioTableLayoutPanel3.Name = "evbevioTableLayoutPanel3";
            this.evbevioTableLayoutPanel3.RowCount = 4;
            this.evbevioTableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.evbevioTableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.evbevioTableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.evbevioTableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.evbevioTableLayoutPanel3.Size = new Size(634, 127);
            this.evbevioTableLayoutPanel3.TabIndex = 14;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Left;
            this.btnSave.AutoSize = true;
            this.btnSave.Location = new Point(5, 95);
            this.btnSave.Margin = new Padding(5);
            this.btnSave.MinimumSize = new Size(80, 25);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(80, 25);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = UITools.GTR("保存");
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // labelValue
            // 
            this.labelValue.Anchor = AnchorStyles.Left;
            this.labelValue.Location = new Point(5, 8);
            this.labelValue.Margin = new Padding(5);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new Size(36, 14);
            this.labelValue.TabIndex = 4;
            this.labelValue.Text = UITools.GTR("数值：");
            // 
            // evbevioTableLayoutPanel2
            // 
            this.evbevioTableLayoutPanel2.AutoSize = true;
            this.evbevioTableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel2.ColumnCount = 2;
            this.evbevioTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.evbevioTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.evbevioTableLayoutPanel2.Controls.Add(this.comboBoxValue, 0, 0);
            this.evbevioTableLayoutPanel2.Controls.Add(this.textValue, 1, 0);
            this.evbevioTableLayoutPanel2.Location = new Point(250, 0);
            this.evbevioTableLayoutPanel2.Margin = new Padding(0);
            this.evbevioTableLayoutPanel2.Name = "evbevioTableLayoutPanel2";
            this.evbevioTableLayoutPanel2.RowCount = 1;
            this.evbevioTableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.evbevioTableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.evbevioTableLayoutPanel2.Size = new Size(384, 30);
            this.evbevioTableLayoutPanel2.TabIndex = 13;
            // 
            // comboBoxValue
            // 
            this.comboBoxValue.Anchor = AnchorStyles.Left;
            this.comboBoxValue.Location = new Point(5, 5);
            this.comboBoxValue.Margin = new Padding(5);
            this.comboBoxValue.Name = "comboBoxValue";
            this.comboBoxValue.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboBoxValue.Size = new Size(182, 20);
            this.comboBoxValue.TabIndex = 3;
            this.comboBoxValue.SelectedIndexChanged += new EventHandler(this.comboBoxValue_SelectedIndexChanged);
            // 
            // textValue
            // 
            this.textValue.Anchor = AnchorStyles.Left;
            this.textValue.Location = new Point(197, 5);
            this.textValue.Margin = new Padding(5);
            this.textValue.MinimumSize = new Size(70, 20);
            this.textValue.Name = "textValue";
            this.textValue.Size = new Size(182, 20);
            this.textValue.TabIndex = 6;
            // 
            // panelValueRange
            // 
            this.panelValueRange.AutoSize = true;
            this.panelValueRange.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelValueRange.ColumnCount = 2;
            this.panelValueRange.ColumnStyles.Add(new ColumnStyle());
            this.panelValueRange.ColumnStyles.Add(new ColumnStyle());
            this.panelValueRange.Controls.Add(this.textMaxValue, 1, 1);
            this.panelValueRange.Controls.Add(this.labelMinValue, 0, 0);
            this.panelValueRange.Controls.Add(this.labelMaxValue, 0, 1);
            this.panelValueRange.Controls.Add(this.textMinValue, 1, 0);
            this.panelValueRange.Location = new Point(0, 30);
            this.panelValueRange.Margin = new Padding(0);
            this.panelValueRange.Name = "panelValueRange";
            this.panelValueRange.RowCount = 2;
            this.panelValueRange.RowStyles.Add(new RowStyle());
            this.panelValueRange.RowStyles.Add(new RowStyle());
            this.panelValueRange.Size = new Size(250, 60);
            this.panelValueRange.TabIndex = 11;
            // 
            // textMaxValue
            // 
            this.textMaxValue.Anchor = AnchorStyles.Left;
            this.textMaxValue.Location = new Point(63, 35);
            this.textMaxValue.Margin = new Padding(5);
            this.textMaxValue.MinimumSize = new Size(70, 20);
            this.textMaxValue.Name = "textMaxValue";
            this.textMaxValue.Size = new Size(182, 20);
            this.textMaxValue.TabIndex = 8;
            // 
            // labelMinValue
            // 
            this.labelMinValue.Anchor = AnchorStyles.Left;
            this.labelMinValue.Location = new Point(5, 8);
            this.labelMinValue.Margin = new Padding(5);
            this.labelMinValue.Name = "labelMinValue";
            this.labelMinValue.Size = new Size(48, 14);
            this.labelMinValue.TabIndex = 6;
            this.labelMinValue.Text = UITools.GTR("最小值：");
            // 
            // labelMaxValue
            // 
            this.labelMaxValue.Anchor = AnchorStyles.Left;
            this.labelMaxValue.Location = new Point(5, 38);
            this.labelMaxValue.Margin = new Padding(5);
            this.labelMaxValue.Name = "labelMaxValue";
            this.labelMaxValue.Size = new Size(48, 14);
            this.labelMaxValue.TabIndex = 8;
            this.labelMaxValue.Text = UITools.GTR("最大值：");
            // 
            // textMinValue
            // 
            this.textMinValue.Anchor = AnchorStyles.Left;
            this.textMinValue.Location = new Point(63, 5);
            this.textMinValue.Margin = new Padding(5);
            this.textMinValue.MinimumSize = new Size(70, 20);
            this.textMinValue.Name = "textMinValue";
            this.textMinValue.Size = new Size(182, 20);
            this.textMinValue.TabIndex = 7;
            // 
            // RobotParamSimpleView
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.groupBoxValue);
            this.DoubleBuffered = true;
            this.Name = "RobotParamSimpleView";
            this.Padding = new Padding(5);
            this.Size = new Size(678, 190);
            this.Load += new EventHandler(this.RobotParamSimpleView_Load);
            ((ISupportInitialize)(this.groupBoxValue)).EndInit();
            this.groupBoxValue.ResumeLayout(false);
            this.groupBoxValue.PerformLayout();
            this.evbevioTableLayoutPanel3.ResumeLayout(false);
            this.evbevioTableLayoutPanel3.PerformLayout();
            this.evbevioTableLayoutPanel2.ResumeLayout(false);
            this.evbevioTableLayoutPanel2.PerformLayout();
            ((ISupportInitialize)(this.comboBoxValue.Properties)).EndInit();
            ((ISupportInitialize)(this.textValue.Properties)).EndInit();
            this.panelValueRange.ResumeLayout(false);
            this.panelValueRange.PerformLayout();
            ((ISupportInitialize)(this.textMaxValue.Properties)).EndInit();
            ((ISupportInitialize)(this.textMinValue.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
