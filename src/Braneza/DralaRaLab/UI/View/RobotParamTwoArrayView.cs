/*
 * Edits a robot parameter whose value is a two-dimensional numeric table stored as JSON, one table
 * row at a time. Loading parses the value into _twoArrayValues, copies each row into dicArrayData
 * under a 1-based key, splits the comma-separated limit lists and fills the combo box with row
 * numbers. Choosing a row refills valueDT, which the grid shows, with one line per column, paired
 * with the limits at the same position. Saving reads the grid back, writes that row into the
 * array, stores the whole table as JSON in the parameter and writes the parameter tree to the
 * current parameter file.
 */
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class RobotParamTwoArrayView : RobotParamValueBase
    {
        /// <summary>
        /// Backing table for the grid: one row per column of the selected table row, with the entry
        /// number, the value, and its lower and upper limit, all stored as strings.
        /// </summary>
        private DataTable valueDT { set; get; }
        /// <summary>
        /// The whole parsed table; saving changes one row in place and then serializes all of it
        /// back into CurrentParam.Value.
        /// </summary>
        private double[,] _twoArrayValues = null;
        /// <summary>
        /// Receives one model per entry each time a row is shown in the grid.
        /// </summary>
        private List<RobotParamValueRangeModel> _valueList = new List<RobotParamValueRangeModel>();
        private bool _isNoScopeLimit = false;
        /// <summary>
        /// These captions are also the DataTable column names, so grid widths, editability and
        /// validation all look columns up by these same strings.
        /// </summary>
        readonly string NoName = UITools.GTR("编号");
        readonly string ValueName = UITools.GTR("数值");
        readonly string MinValueName = UITools.GTR("最小值");
        readonly string MaxValueName = UITools.GTR("最大值");
        /// <summary>
        /// Copies of each table row keyed from 1, so editing an array here does not change
        /// _twoArrayValues.
        /// </summary>
        Dictionary<int, double[]> dicArrayData = new Dictionary<int, double[]>();
        /// <summary>
        /// Comma-split limit lists, one entry per table column; each stays null when the parameter
        /// has no such list.
        /// </summary>
        string[] minValues = null;
        string[] maxValues = null;
        RobotBodyType _robotBodyType;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// InitializeComponent must run first because loading writes to labelParam and the combo
        /// box.
        /// </summary>
        public RobotParamTwoArrayView(DocumentInfo param)
            : base(param)
        {
            InitializeComponent();
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            _robotBodyType = RobotParamTypeHelper.GetRobotBodyType(GlobalRobotLibData.CurrentRobotName);
            // CurrentParam stays null when the document tag holds no existing parameter or its
            // node could not be loaded; the panel is then left empty.
            if (CurrentParam != null)
            {
                // Set before loading so the grid validation handler checks edits against this data
                // type.
                this.CurrentRobotParamDataType = CurrentParam.DataType;
                InitPanel(param);
            }
        }
        private void InitPanel(DocumentInfo param)
        {
            if (param != null)
            {
                this.Name = param.Name;
                this.Text = param.Text;
            }
            InitUI();
        }

        private void InitUI()
        {
            initValues();
        }
        /// <summary>
        /// The table must exist before the grid is bound and its columns sized by name, and
        /// initData sets _isNoScopeLimit before the editable columns are chosen. Exceptions, such
        /// as a value that cannot convert to a table, are logged and shown here instead of leaving
        /// the constructor.
        /// </summary>
        private void initValues()
        {
            try
            {
                initValueDt();
                initData(CurrentParam);
                initParamGridView();
                // The value and limit columns are editable by default; when there is no range,
                // only the value column is editable.
                var cols = new List<string>() { ValueName, MinValueName, MaxValueName };
                if (_isNoScopeLimit)
                {
                    cols = new List<string>() { ValueName };
                }
                UIHelper.IsEditMutiColumnData(gridViewValue, cols, true);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                CommFunClass.ShowError(ex.Message);
            }
        }

        private void initValueDt()
        {
            valueDT = new DataTable();
            valueDT.Columns.Add(NoName, typeof(string));
            valueDT.Columns.Add(ValueName, typeof(string));
            valueDT.Columns.Add(MinValueName, typeof(string));
            valueDT.Columns.Add(MaxValueName, typeof(string));
        }

        private void initData(RobotParamNode param)
        {
            // Data types below two_array24 are not two-dimensional tables, so loading stops before
            // the value is parsed.
            if (param.DataType < RobotParamDataType.Double2DArray)
            {
                System.Windows.Forms.MessageBox.Show(UITools.GTR("数据类型有误"), UITools.GTR("提示"),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }
            this.labelParam.Text = param.Name == UITools.GTR("干涉区") ? UITools.GTR("干涉区域") : param.Name;
            object temp= JsonConvert.DeserializeObject(param.Value.ToString());
            // The stored value must be JSON for a rectangular array of numbers, such as
            // [[1,2],[3,4]], giving a 2 by 2 table.
            _twoArrayValues = ((dynamic)temp).ToObject<double[,]>();
            if (_twoArrayValues == null)
            {
                System.Windows.Forms.MessageBox.Show(UITools.GTR("数据解析失败"), UITools.GTR("提示"), 
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }
            // The first dimension is the row count; the second gives the number of entries in each
            // row.
            var maxCount=_twoArrayValues.GetLength(0);
            // Row numbers are 1-based: a table with 3 rows offers 1, 2 and 3 in the combo box and
            // keys dicArrayData the same way.
            var noData = Enumerable.Range(1, maxCount).ToList();
            for (var i = 0; i < noData.Count; i++)
            {
                double[] array = new double[_twoArrayValues.GetLength(1)];
                for (var n = 0; n < _twoArrayValues.GetLength(1); n++)
                {
                    array[n]= _twoArrayValues[i, n];
                }

                // Add throws on a duplicate key, so dicArrayData must be empty before this loop
                // runs.
                dicArrayData.Add(i+1, array);
            }

            // For example, "-1,-1,0" gives three lower limits for a table with three columns.
            if (!string.IsNullOrEmpty(param.MinValue))
                minValues = param.MinValue.Split(',');
            if (!string.IsNullOrEmpty(param.MaxValue))
                maxValues = param.MaxValue.Split(',');
            
            // A missing lower limit list means the parameter has no range, so only the value
            // column is editable; the upper limit list is not checked here.
            _isNoScopeLimit = minValues == null;

            UIHelper.InitComboBox(this.comboBoxValue, noData, false);
        }

        /// <summary>
        /// Columns are sized by name, so valueDT must already hold all four columns when it is
        /// bound.
        /// </summary>
        private void initParamGridView()
        {
            this.gridControlValue.DataSource = this.valueDT;
            this.gridViewValue.Columns[NoName].Width = 100;
            this.gridViewValue.Columns[ValueName].Width = 150;
            this.gridViewValue.Columns[MaxValueName].Width = 200;
            this.gridViewValue.Columns[MinValueName].Width = 200;
            UIHelper.GridviewSetting(gridViewValue);
        }
        private void comboBoxValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The previous row's entries are removed before the selected row is shown. _valueList
            // is not cleared, so it keeps growing with each selection.
            valueDT.Rows.Clear();
            // The combo box index is 0-based and the dictionary keys are 1-based, so index 0
            // selects row 1.
            var selIndex = comboBoxValue.SelectedIndex + 1;
            // With nothing selected, SelectedIndex is -1, the key is 0 and the grid stays empty.
            if (dicArrayData.ContainsKey(selIndex))
            {
                var selDatas= dicArrayData[selIndex];
                for (int i = 0; i < selDatas.Length; i++)
                {
                    // Limits are matched to columns by position, so each limit list needs at least
                    // as many entries as a table row has columns. A "-0" limit is shown as "0".
                    string strMinValue = minValues == null ? string.Empty : minValues[i]=="-0"? "0" : minValues[i];
                    string strMaxValue = maxValues == null ? string.Empty : maxValues[i]=="-0"? "0" : maxValues[i];
                    _valueList.Add(new RobotParamValueRangeModel() { Value = selDatas[i], MinValue = strMinValue, MaxValue = strMaxValue });
                    // The first cell is the 1-based entry number, so a row with three columns
                    // shows entries 1, 2 and 3.
                    valueDT.Rows.Add(i + 1, selDatas[i], strMinValue, strMaxValue);
                }
            }
        }

        /// <summary>
        /// 保存：所选这一行的数值写回二维数组，整张表以 JSON 存入参数，再写入机型参数文件
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                var selIndex = comboBoxValue.SelectedIndex;
                // Returns without a message when no table was parsed or no row is selected.
                if (_twoArrayValues == null || selIndex < 0) return;
                var l = getParamModelFromDataTable();
                var row = l.Select(p => Convert.ToDouble(p.Value)).ToArray();
                // The grid holds one line per column of the selected row, so row.Length matches
                // the table's second dimension.
                for (int i = 0; i < row.Length; i++)
                {
                    _twoArrayValues[selIndex, i] = row[i];
                }
                // Keeps the cached row in step, so selecting this row again shows the saved
                // values.
                dicArrayData[selIndex + 1] = row;
                CurrentParam.Value = JsonConvert.SerializeObject(_twoArrayValues);

                // For example, lower limit cells "0" and "-5" are stored as "0,-5"; if every cell
                // is blank, the stored MinValue is left unchanged.
                var minvals = l.Select(p => p.MinValue).ToList();
                if (minvals.Exists(p => !string.IsNullOrWhiteSpace(p)))
                {
                    CurrentParam.MinValue = string.Join(",", minvals);
                }
                var maxvals = l.Select(p => p.MaxValue).ToList();
                if (maxvals.Exists(p => !string.IsNullOrWhiteSpace(p)))
                {
                    CurrentParam.MaxValue = string.Join(",", maxvals);
                }

                // The parameter must be updated in CurrentParamsNode before that node is written,
                // because the file is written from the whole node.
                if (UpdateParamTreeTag != null) UpdateParamTreeTag(CurrentParam);
                RobotParamHelper.UpdateParamValue(GlobalRobotLibData.CurrentParamsNode, CurrentParam);
                JsonHelper.WriteDataToFile(GlobalRobotLibData.CurrentParamsNode, GlobalRobotLibData.CurrentParamFilePath, Formatting.Indented);
                CommFunClass.ShowDialogOK(UITools.GTR("修改保存成功！"), System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // Any failure while converting, updating or writing is shown to the user and then
                // logged.
                CommFunClass.ShowDialogOK(ex.Message, System.Windows.Forms.MessageBoxIcon.Asterisk);
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Returns one model per grid line in table order, with the value and both limits still as
        /// strings.
        /// </summary>
        private List<RobotParamValueRangeModel> getParamModelFromDataTable()
        {
            var valueList = new List<RobotParamValueRangeModel>();
            // Columns are read by position, so entry k of each array belongs to the same grid row.
            var strArray = valueDT.AsEnumerable().Select(d => d.Field<string>(ValueName)).ToArray();
            var arrayInts = valueDT.AsEnumerable().Select(d => d.Field<string>(MinValueName)).ToArray();
            var arrayDoubles = valueDT.AsEnumerable().Select(d => d.Field<string>(MaxValueName)).ToArray();

            for (int index = 0; index < strArray.Length; index++)
            {
                valueList.Add(new RobotParamValueRangeModel() { Value = strArray[index], MinValue = arrayInts[index], MaxValue = arrayDoubles[index] });
            }

            return valueList;
        }

        private void gridViewValue_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView gridView = sender as GridView;
            if (gridView == null) return;
        }

        private void gridViewValue_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Each edited cell is checked against the limits in the same row and against the
            // parameter's data type.
            UIHelper.GridViewValidatingEditor(sender, e, ValueName, MinValueName, MaxValueName, CurrentRobotParamDataType);
        }


        /// <summary>
        /// Releases the designer's component container, when it exists, before the base control is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSave = new SyvaTia.Business.InoSimpleButton();
            this.groupBoxValue = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelParam = new SyvaTia.Business.InoLabelControl();
            this.gridControlValue = new Braneza.DralaRaLab.UI.View.RenroRix();
            this.gridViewValue = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.comboBoxValue = new SyvaTia.Business.InoComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxValue)).BeginInit();
            this.groupBoxValue.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSave.AutoSize = true;
            this.btnSave.Location = new System.Drawing.Point(173, 5);
            this.btnSave.Margin = new System.Windows.Forms.Padding(5);
            this.btnSave.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 25);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = UITools.GTR("保存");
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupBoxValue
            // 
            this.groupBoxValue.AutoSize = true;
            this.groupBoxValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxValue.Controls.Add(this.inoTableLayoutPanel1);
            this.groupBoxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxValue.Location = new System.Drawing.Point(5, 5);
            this.groupBoxValue.Margin = new System.Windows.Forms.Padding(5);
            this.groupBoxValue.Name = "groupBoxValue";
            this.groupBoxValue.Padding = new System.Windows.Forms.Padding(5);
            this.groupBoxValue.Size = new System.Drawing.Size(545, 434);
            this.groupBoxValue.TabIndex = 2;
            this.groupBoxValue.Text = UITools.GTR("值");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 5;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.btnSave, 2, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelParam, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.gridControlValue, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.comboBoxValue, 1, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(531, 399);
            this.inoTableLayoutPanel1.TabIndex = 3;
            // 
            // labelParam
            // 
            this.labelParam.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelParam.Location = new System.Drawing.Point(5, 10);
            this.labelParam.Margin = new System.Windows.Forms.Padding(5);
            this.labelParam.Name = "labelParam";
            this.labelParam.Size = new System.Drawing.Size(48, 14);
            this.labelParam.TabIndex = 1;
            this.labelParam.Text = UITools.GTR("参数名：");
            // 
            // gridControlValue
            // 
            this.inoTableLayoutPanel1.SetColumnSpan(this.gridControlValue, 4);
            this.gridControlValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControlValue.Location = new System.Drawing.Point(5, 40);
            this.gridControlValue.MainView = this.gridViewValue;
            this.gridControlValue.Margin = new System.Windows.Forms.Padding(5);
            this.gridControlValue.MaximumSize = new System.Drawing.Size(1000, 255);
            this.gridControlValue.Name = "gridControlValue";
            this.gridControlValue.OffsetRowHeightBeacuseOfUIDelegate = 0;
            this.gridControlValue.Size = new System.Drawing.Size(500, 167);
            this.gridControlValue.TabIndex = 0;
            this.gridControlValue.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewValue,
            this.gridView1});
            // 
            // gridViewValue
            // 
            this.gridViewValue.GridControl = this.gridControlValue;
            this.gridViewValue.Name = "gridViewValue";
            this.gridViewValue.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridViewValue_ShowingEditor);
            this.gridViewValue.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridViewValue_ValidatingEditor);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControlValue;
            this.gridView1.Name = "gridView1";
            // 
            // comboBoxValue
            // 
            this.comboBoxValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxValue.Location = new System.Drawing.Point(63, 7);
            this.comboBoxValue.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxValue.Name = "comboBoxValue";
            this.comboBoxValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxValue.Size = new System.Drawing.Size(100, 20);
            this.comboBoxValue.TabIndex = 2;
            this.comboBoxValue.SelectedIndexChanged += new System.EventHandler(this.comboBoxValue_SelectedIndexChanged);
            // 
            // RobotParamTwoArrayView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxValue);
            this.Name = "RobotParamTwoArrayView";
            this.Padding = new System.Windows.Forms.Padding(5);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxValue)).EndInit();
            this.groupBoxValue.ResumeLayout(false);
            this.groupBoxValue.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxValue.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// Controls created in InitializeComponent; the save button, combo box and value grid view
        /// are wired there to the handlers above.
        /// </summary>
        private SyvaTia.Business.InoSimpleButton btnSave;
        private SyvaTia.Business.InoGroupControl groupBoxValue;
        private SyvaTia.Business.InoComboBoxEdit comboBoxValue;
        private SyvaTia.Business.InoLabelControl labelParam;
        private RenroRix gridControlValue;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewValue;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private SyvaTia.Business.InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
