/*
 * Shows an array-valued robot parameter as a grid with one row per element (number, value,
 * minimum, maximum), all held as strings in a DataTable bound to the grid. When a current
 * parameter exists, the constructor fills the table from the parameter's JSON array and its
 * comma-separated min/max lists, and keeps a snapshot list for change detection; otherwise it only
 * hides the save button. While a cell is being edited, an editor is chosen from the parameter's
 * data type, and validation is passed to UIHelper. Saving reads the table back, compares it with
 * the snapshot, writes value and ranges into the parameter, and writes the whole params node to
 * the parameter file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// describe： 机器人参数数组类型界面
    /// </summary>
    public partial class RobotParamArrayView : RobotParamValueBase
    {
        RobotBodyType _robotBodyType;

        public RobotParamArrayView(DocumentInfo param) : base(param)
        {
            InitializeComponent();
            
            Dock = DockStyle.Fill;

            _robotBodyType = RobotParamTypeHelper.GetRobotBodyType(GlobalRobotLibData.CurrentRobotName);


            // CurrentParam is set by the base constructor; null means a parameter is being added,
            // so no table is built and the grid stays unbound.
            if (CurrentParam != null)
            {
                // Stored before the grid is built because the edit and validation handlers switch
                // on CurrentRobotParamDataType.
                CurrentRobotParamDataType = CurrentParam.DataType;
                initPanel(param);

                initCellEditor();
            }
            else
            {
                initDataForParamAdd();
            }
        }

        /// <summary>
        /// describe: 初始化界面
        /// </summary>
        private void initPanel(DocumentInfo param)
        {
            this.Name = param.Name;
            this.Text = param.Text;

            initUI();
        }

        /// <summary>
        /// describe:   初始化界面
        /// </summary>
        private void initUI()
        {
            initValues();
        }

        RepositoryItemTextEdit _doubleEdit;
        RepositoryItemTextEdit _signedIntEdit;
        RepositoryItemTextEdit _unsignedIntEdit;
        /// <summary>
        /// Registers three numeric editors on the grid. gridViewValue_CustomRowCellEditForEditing
        /// picks one of them for each edit: float and double share one editor, short and int share
        /// another, and ushort and uint share the third.
        /// </summary>
        private void initCellEditor()
        {
            gridControlValue.RepositoryItems.Clear();

            this._doubleEdit = UIHelper.GetRepositoryItemDouble();
            this._signedIntEdit = UIHelper.GetRepositoryItemSignedInt();
            this._unsignedIntEdit = UIHelper.GetRepositoryItemUnsignedInt();

            gridControlValue.RepositoryItems.Add(_doubleEdit);
            gridControlValue.RepositoryItems.Add(_signedIntEdit);
            gridControlValue.RepositoryItems.Add(_unsignedIntEdit);
        }

        DataTable valueDT { get; set; }

        /// <summary>
        /// Rows as loaded or last saved. btnSave_Click compares a fresh read of the table against
        /// this list with SequenceEqual.
        /// </summary>
        private List<RobotParamValueRangeModel> _valueList = new List<RobotParamValueRangeModel>();

        /// <summary>
        /// These localized strings are both the DataTable column names and the keys used to find
        /// grid columns and read rows back, so every lookup depends on the same text.
        /// </summary>
        private readonly string NoName = UITools.GTR("编号");
        private readonly string ValueName = UITools.GTR("数值");
        private readonly string MinValueName = UITools.GTR("最小值");
        private readonly string MaxValueName = UITools.GTR("最大值");
        private void initValues()
        {
            initValueDt();

            initData(CurrentParam);

            initParamGridView();

            // The number column is left out of this list; only value, min and max are passed.
            var l = new List<string> { ValueName, MinValueName, MaxValueName };
            UIHelper.IsEditMutiColumnData(gridViewValue, l, true);
        }

        private void initValueDt()
        {
            valueDT = new DataTable();
            // Every column is typed string, so the integer i + 1 added in initData is stored as
            // text, e.g. "1".
            valueDT.Columns.Add(NoName, typeof(string));
            valueDT.Columns.Add(ValueName, typeof(string));
            valueDT.Columns.Add(MinValueName, typeof(string));
            valueDT.Columns.Add(MaxValueName, typeof(string));
        }
        /// <summary>
        /// describe： 初始化值
        /// </summary>
        private void initData(RobotParamNode param)
        {
            object[] arrayData = null;
            // Only data types whose enum value is at most 31 are loaded; any other type leaves the
            // table and _valueList empty.
            if ((int)param.DataType <= 31)
            {
                Type t = param.Value.GetType();
                // A value that is not a JArray shows a message and returns with nothing loaded.
                if (t == typeof(JArray))
                {
                    dynamic data = JsonConvert.DeserializeObject(param.Value.ToString());
                    arrayData = data.ToObject<object[]>();
                }
                else
                {
                    MessageBox.Show(UITools.GTR("数据类型有误"));
                    return;
                }

                string[] minvals = null;
                if (!string.IsNullOrEmpty(param.MinValue)) minvals = param.MinValue.Split(',');
                string[] maxvals = null;
                if (!string.IsNullOrEmpty(param.MaxValue)) maxvals = param.MaxValue.Split(',');
                for (int i = 0; i < arrayData.Length; i++)
                {
                    object v = arrayData[i];
                    double d;
                    // Numeric elements go through double and then decimal so they print without an
                    // exponent, e.g. 1E-05 becomes "0.00001". Non-numeric elements are kept as
                    // they are. A double outside the decimal range makes Convert.ToDecimal throw.
                    bool bResult = double.TryParse(arrayData[i].ToString(), out d);
                    if (bResult)
                    {
                        v = Convert.ToDecimal(d).ToString();
                    }

                    // Min and max entries are matched to elements by position, so each list needs
                    // at least as many entries as the array has elements. "-0" is shown as "0",
                    // e.g. "-0,5" gives "0" and "5". A missing list gives empty strings.
                    var minv = minvals == null ? string.Empty : (minvals[i] == "-0" ? "0" : minvals[i]);
                    var maxv = maxvals == null ? string.Empty : (maxvals[i] == "-0" ? "0" : maxvals[i]);

                    _valueList.Add(new RobotParamValueRangeModel { Value = v, MinValue = minv, MaxValue = maxv });

                    // Row numbers shown to the user start at 1.
                    valueDT.Rows.Add(i + 1, v, minv, maxv);
                }
            }
        }

        private void initParamGridView()
        {
            gridControlValue.DataSource = valueDT;
            gridViewValue.Columns[NoName].Width = 100;
            gridViewValue.Columns[ValueName].Width = 150;
            gridViewValue.Columns[MaxValueName].Width = 250;
            gridViewValue.Columns[MinValueName].Width = 250;

            UIHelper.GridviewSetting(gridViewValue);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                var l = getParamModelFromDataTable();

                // If nothing changed, only a message is shown and nothing is written.
                if (l.SequenceEqual(_valueList))
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("数值没有改变，不需要保存！"), MessageBoxIcon.Asterisk);
                    return;
                }
                // The edited strings are converted back to a typed array according to DataType. A
                // conversion error goes to the catch block, which shows the message and logs it.
                CurrentParam.Value = RobotParamTypeHelper.GetValueByStringArray(l.Select(p => p.Value.ToString()).ToArray(), CurrentParam.DataType);

                var minvals = l.Select(p => p.MinValue).ToList();
                // MinValue is replaced only when at least one row has a non-blank minimum;
                // otherwise the old string stays. For example, row minimums "" and "3" give ",3".
                if (minvals != null && minvals.Exists(p => !string.IsNullOrWhiteSpace(p)))
                {
                    CurrentParam.MinValue = string.Join(",", minvals);
                }

                var maxvals = l.Select(p => p.MaxValue).ToList();
                if (maxvals != null && maxvals.Exists(p => !string.IsNullOrWhiteSpace(p)))
                {
                    CurrentParam.MaxValue = string.Join(",", maxvals);
                }

                if (UpdateParamTreeTag != null) UpdateParamTreeTag(CurrentParam);

                RobotParamHelper.UpdateParamValue(GlobalRobotLibData.CurrentParamsNode, CurrentParam);
                JsonHelper.WriteDataToFile(GlobalRobotLibData.CurrentParamsNode, GlobalRobotLibData.CurrentParamFilePath, Formatting.Indented);
                // The snapshot is replaced only after the file write succeeds, so a failed save
                // keeps the old snapshot and a later save is not reported as unchanged.
                _valueList = l;
                CommFunClass.ShowDialogOK(UITools.GTR("修改保存成功！"), MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                CommFunClass.ShowDialogOK(ex.Message, MessageBoxIcon.Asterisk);

                Logger.LogException(ex);
            }
        }

        private List<RobotParamValueRangeModel> getParamModelFromDataTable()
        {
            var list = new List<RobotParamValueRangeModel>();
            // The three arrays are read from the same rows in the same order, so index i refers to
            // one row in each.
            var datas1 = valueDT.AsEnumerable().Select(d => d.Field<string>(ValueName)).ToArray();
            var datas2 = valueDT.AsEnumerable().Select(d => d.Field<string>(MinValueName)).ToArray();
            var datas3 = valueDT.AsEnumerable().Select(d => d.Field<string>(MaxValueName)).ToArray();
            for (int i = 0; i < datas1.Length; i++)
            {
                list.Add(new RobotParamValueRangeModel { Value = datas1[i], MinValue = datas2[i], MaxValue = datas3[i] });
            }
            return list;
        }

        private void gridViewValue_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            GridView view = sender as GridView;
            if (view == null) return;
            // With no focused row, no editor is assigned. Data types not listed below also keep
            // the grid's default editor.
            if (view.GetFocusedDataRow() == null)
            {
                return;
            }

            switch (CurrentRobotParamDataType)
            {
                case RobotParamDataType.FloatArray:
                case RobotParamDataType.DoubleArray:
                    e.RepositoryItem = _doubleEdit;
                    break;
                case RobotParamDataType.ShortArray:
                case RobotParamDataType.IntArray:
                    e.RepositoryItem = _signedIntEdit;
                    break;
                case RobotParamDataType.UshortArray:
                case RobotParamDataType.UIntArray:
                    e.RepositoryItem = _unsignedIntEdit;
                    break;
                default:
                    break;
            }
        }

        private void gridViewValue_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Checks the edited cell using the three column names and the current data type, so
            // range rules stay the same across parameter views.
            UIHelper.GridViewValidatingEditor(sender, e, ValueName, MinValueName, MaxValueName, CurrentRobotParamDataType);
        }

        private void gridViewValue_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView view = sender as GridView;
            if (view == null) return;
        }

        /// <summary>
        /// describe： 参数添加的时候，隐藏保存按钮
        /// </summary>
        private void initDataForParamAdd()
        {
            // With no CurrentParam, btnSave_Click would have no parameter to write into, so saving
            // is not offered.
            btnSave.Visible = false;
        }
    }
}
