/*
 * Lets the user edit the robot parameter held in GlobalRobotLibData.CurrentRobotParam and write
 * that edit into the parameter files of the current model and of any other models picked in a
 * grid. The constructor fills the editors from the global parameter and remembers the old name,
 * the old definition and, for arrays, the old first range entries and the array shape. A
 * background task then scans the sibling models' files and appends a grid row, through the
 * captured SynchronizationContext, for each model that has a node with the same NamePath. On
 * confirm, the input is validated and turned into a new RobotParamNode, and each selected file is
 * rewritten with the node found by its old NamePath replaced. For array parameters, the single
 * value typed in is copied into every element.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.Presenter;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class RobotParamModifyView : XtraUserControl
    {
        #region

        /// <summary>
        /// Replaced in initUi from the current parameter. UpdateParamToFile only modifies nodes of
        /// type LeafNode; for any other type it writes the file back as it was read.
        /// </summary>
        RobotParamNodeType _paramNodeType = RobotParamNodeType.LeafNode;

        /// <summary>
        /// Array shape recorded by setParamValue and reused by getParamValue, so the rebuilt value
        /// has the same dimensions. If they stay 0, the rebuilt array is empty.
        /// </summary>
        int arrayLength = 0;
        int arrayRow = 0;
        int arrayColumn = 0;
        /// <summary>
        /// The translated caption is also the DataTable column name, so the same string must be
        /// used when creating the columns and when reading cells with GetRowCellValue.
        /// </summary>
        private readonly string NumName = UITools.GTR("序号");
        private readonly string TitleName = UITools.GTR("机型名称");
        //参数修改前数据
        string _paramNameOld;
        /// <summary>
        /// Its length is cut off the end of DefinitionPath in btnConfirm_Click to get the
        /// definition's root path.
        /// </summary>
        string _paramDefineOld;
        /// <summary>
        /// The lists are the combo boxes' data, so a combo index is also an index into the matching
        /// list.
        /// </summary>
        List<EnumModelClass> _dataTypes;
        RobotParamDataType _selectDataType;
        List<EnumModelClass> _updateTypes;
        RobotParamUpdateType _selectUpdateType;

        public SynchronizationContext SyncContext { get; private set; }

        #endregion

        #region 初始化
        /// <summary>
        /// InitializeComponent must run first, because initUi writes into the controls it creates.
        /// </summary>
        public RobotParamModifyView(DocumentInfo param)
        {
            InitializeComponent();
            // The context is captured before initUi starts the background scan; the scan reads it
            // only once it finds a matching model.
            SyncContext = SynchronizationContext.Current;
            initUi();
            initData(param);
        }

        void initUi()
        {
            try
            {
                _dataTypes = EnumModelClass.GetAllEnumValues<EnumModelClass, RobotParamDataType>();
                UIHelper.InitComboBox(combDataType, _dataTypes, false);

                _updateTypes = EnumModelClass.GetAllEnumValues<EnumModelClass, RobotParamUpdateType>();
                UIHelper.InitComboBox(comboBoxUpdate, _updateTypes, false);

                // With no current parameter the editors stay empty, and only the grid with the
                // current model name is built.
                if (GlobalRobotLibData.CurrentRobotParam != null)
                {
                    labelParamName.Text = GlobalRobotLibData.CurrentRobotParam.NamePath;
                    textNameNew.Text = GlobalRobotLibData.CurrentRobotParam.Name;
                    textDefineNew.Text = GlobalRobotLibData.CurrentRobotParam.Definition;
                    _paramNameOld = GlobalRobotLibData.CurrentRobotParam.Name;
                    _paramDefineOld = GlobalRobotLibData.CurrentRobotParam.Definition;
                    _paramNodeType = RobotParamTypeHelper.GetRobotParamNodeType(GlobalRobotLibData.CurrentRobotParam);
                    // FindIndex gives -1 when no entry matches, which leaves no item selected.
                    // btnConfirm_Click then keeps _selectDataType unchanged.
                    combDataType.SelectedIndex = _dataTypes.FindIndex(p => p.valueInt == (int)GlobalRobotLibData.CurrentRobotParam.DataType);
                    // The boolean Update flag is mapped onto the enum's int value: true to 1,
                    // false to 0.
                    comboBoxUpdate.SelectedIndex = _updateTypes.FindIndex(p => p.valueInt == (GlobalRobotLibData.CurrentRobotParam.Update ? 1 : 0));
                    // setParamValue must run here because it sets arrayLength, arrayRow and
                    // arrayColumn, which getParamValue needs later.
                    setMinMaxValue();
                    setParamValue();
                }
                UIHelper.LimitTextEditCharacters(textNameNew, 30);
                UIHelper.LimitTextEditCharacters(textDefineNew, 30);
                initRobotName();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                CommFunClass.ShowError("初始化失败：" + ex.Message);
            }
        }
        /// <summary>
        /// 设置参数的最小值和最大值
        /// </summary>
        void setMinMaxValue()
        {
            // Simple parameters keep their range as plain strings. Array parameters keep a
            // comma-separated list; only its first entry is shown and remembered. Example: "0,0,5"
            // shows "0" and stores "0" in _arrayParamOldMinValue.
            if (GlobalRobotLibData.CurrentRobotParam.ObjectType == RobotParamObjectType.Simple)
            {
                textMinValue.Text = GlobalRobotLibData.CurrentRobotParam.MinValue;
                textMaxValue.Text = GlobalRobotLibData.CurrentRobotParam.MaxValue;
            }
            else if (GlobalRobotLibData.CurrentRobotParam.ObjectType == RobotParamObjectType.Array)
            {
                string minValues = GlobalRobotLibData.CurrentRobotParam.MinValue;
                if (!string.IsNullOrWhiteSpace(minValues))
                {
                    var minJArrays = minValues.Split(',');
                    if (minJArrays != null && minJArrays.Length > 0)
                    {
                        textMinValue.Text = minJArrays[0];
                        _arrayParamOldMinValue = minJArrays[0];
                    }
                }
                string maxValues = GlobalRobotLibData.CurrentRobotParam.MaxValue;
                if (!string.IsNullOrWhiteSpace(maxValues))
                {
                    var maxJArrays = maxValues.Split(',');
                    if (maxJArrays != null && maxJArrays.Length > 0)
                    {
                        textMaxValue.Text = maxJArrays[0];
                        _arrayParamOldMaxValue = maxJArrays[0];
                    }
                }
            }
        }
        void setParamValue()
        {
            if (GlobalRobotLibData.CurrentRobotParam.ObjectType == RobotParamObjectType.Simple)
            {
                textValue.Text = GlobalRobotLibData.CurrentRobotParam.Value?.ToString();
            }
            else if (GlobalRobotLibData.CurrentRobotParam.ObjectType == RobotParamObjectType.Array)
            {
                // Depends on the enum order: every data type at or after Double2DArray is treated
                // as a two-dimensional array.
                if ((int)GlobalRobotLibData.CurrentRobotParam.DataType >= (int)RobotParamDataType.Double2DArray)
                {
                    // The stored value is turned back into JSON text and parsed. Example:
                    // "[[1,2],[3,4]]" gives arrayRow 2, arrayColumn 2 and shows "1".
                    dynamic obj = JsonConvert.DeserializeObject(GlobalRobotLibData.CurrentRobotParam.Value.ToString());
                    double[,] jArray = obj.ToObject<double[,]>();
                    if(jArray == null)
                    {
                        // On failure the method returns early, so arrayRow and arrayColumn stay 0.
                        MessageBox.Show("数据解析失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    var aryCount = jArray.GetLength(0);
                    var aryLength2 = jArray.GetLength(1);
                    if (aryCount > 0 && aryLength2 > 0)
                    {                        
                        arrayRow = aryCount;
                        arrayColumn = aryLength2;
                        textValue.Text = jArray[0, 0].ToString();
                    }
                }
                else
                {
                    // One-dimensional case. Example: "[5,6,7]" gives arrayLength 3 and shows "5".
                    // An empty array leaves arrayLength at 0.
                    dynamic obj = JsonConvert.DeserializeObject(GlobalRobotLibData.CurrentRobotParam.Value.ToString());
                    object[] jArray = obj.ToObject<object[]>();
                    if (jArray != null && jArray.Length > 0)
                    {
                        arrayLength = jArray.Length;
                        textValue.Text = jArray[0].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Set only for array parameters, in setMinMaxValue.
        /// </summary>
        string _arrayParamOldMinValue;
        string _arrayParamOldMaxValue;
        /// <summary>
        /// The caller passes both values as null, and they stay null when the matching input is
        /// blank. For arrays, every list entry equal to the old first entry is replaced with the
        /// new text. Example: stored "0,0,5", old "0", typed "1" gives "1,1,5"; the entry 5 is
        /// kept.
        /// </summary>
        void getMinMaxValue(ref string minValue, ref string maxValue)
        {
            if (GlobalRobotLibData.CurrentRobotParam.ObjectType == RobotParamObjectType.Simple)
            {
                if (!string.IsNullOrWhiteSpace(textMinValue.Text)) minValue = textMinValue.Text;
                if (!string.IsNullOrWhiteSpace(textMaxValue.Text)) maxValue = textMaxValue.Text;
            }
            else if (GlobalRobotLibData.CurrentRobotParam.ObjectType == RobotParamObjectType.Array)
            {
                if (!string.IsNullOrWhiteSpace(GlobalRobotLibData.CurrentRobotParam.MinValue) && !string.IsNullOrWhiteSpace(_arrayParamOldMinValue))
                {
                    //数组类型的范围取旧值并替换填写新值
                    minValue = string.Join(",", GlobalRobotLibData.CurrentRobotParam.MinValue.Split(',')
                        .Select(p => p == _arrayParamOldMinValue ? textMinValue.Text : p));
                }
                if (!string.IsNullOrWhiteSpace(GlobalRobotLibData.CurrentRobotParam.MaxValue) && !string.IsNullOrWhiteSpace(_arrayParamOldMaxValue))
                {
                    maxValue = string.Join(",", GlobalRobotLibData.CurrentRobotParam.MaxValue.Split(',')
                        .Select(p => p == _arrayParamOldMaxValue ? textMaxValue.Text : p));
                }
            }
        }

        /// <summary>
        /// Simple values are converted from text according to DataType. Array values are rebuilt in
        /// the recorded shape with every element set to the one typed value. Example: arrayLength 3
        /// and text "2" give {"2","2","2"} before conversion. This matches the note that only
        /// identical values are supported.
        /// </summary>
        void getParamValue(ref object value)
        {
            if (GlobalRobotLibData.CurrentRobotParam.ObjectType == RobotParamObjectType.Simple)
            {
                value = RobotParamTypeHelper.GetValueByString(textValue.Text, GlobalRobotLibData.CurrentRobotParam.DataType);
            }
            else if (GlobalRobotLibData.CurrentRobotParam.ObjectType == RobotParamObjectType.Array)
            {
                if ((int)GlobalRobotLibData.CurrentRobotParam.DataType >= (int)RobotParamDataType.Double2DArray)
                {
                    string[,] strs = new string[arrayRow, arrayColumn];
                    for (int i = 0; i < arrayRow; i++)
                    {
                        for (int j = 0; j < arrayColumn; j++)
                        {
                            strs[i, j] = textValue.Text;
                        }
                    }
                    value = RobotParamTypeHelper.GetValueByStringTwoArray(strs, GlobalRobotLibData.CurrentRobotParam.DataType);
                }
                else
                {
                    string[] strs = new string[arrayLength];
                    for (int i = 0; i < arrayLength; i++)
                    {
                        strs[i] = textValue.Text;
                    }
                    value = RobotParamTypeHelper.GetValueByStringArray(strs, GlobalRobotLibData.CurrentRobotParam.DataType);
                }
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// The view's Name and Text come from the DocumentInfo it was opened with.
        /// </summary>
        void initData(DocumentInfo param)
        {
            this.Name = param.Name;
            this.Text = param.Text;
        }

        //存储机型名称
        private DataTable RobotNameDt { get; set; }
        /// <summary>
        /// Row 1 is always the current model. The background scan numbers the other models from 2.
        /// </summary>
        void initRobotName()
        {
            RobotNameDt = new DataTable();
            RobotNameDt.Columns.Add(NumName, typeof(int));
            RobotNameDt.Columns.Add(TitleName, typeof(string));
            RobotNameDt.Rows.Add(1, GlobalRobotLibData.CurrentRobotName);

            // Focuses row 0 (the current model), so confirming with no further selection edits
            // only the current model.
            initRobotNameGridView(0);

            // Files are read off the UI thread. Rows are added with SyncContext.Send, which blocks
            // the worker until the UI thread has added the row to the DataTable bound to the grid.
            Task.Run(() =>
            {
                List<string> filteredRobotNames = RobotParamHelper.GetRobotNamesByParentPath(GlobalRobotLibData.CurrentRobotParamPath);
                //排除当前选中的机型名
                if (filteredRobotNames != null)
                {
                    int index = 2;
                    foreach (var name in filteredRobotNames)
                    {
                        // Skipped because the current model is already row 1.
                        if (name == GlobalRobotLibData.CurrentRobotName) continue;
                        List<RobotParamNode> paramNodes;
                        try
                        {
                            var robotParamPath = RobotParamHelper.GetRobotFilePathByParentPath(GlobalRobotLibData.CurrentRobotParamPath, name);
                            string jsonStr = JsonHelper.ReadDataFromFile(robotParamPath);
                            List<RobotParamNode> filteredRobotParams = JsonConvert.DeserializeObject<List<RobotParamNode>>(jsonStr);
                            paramNodes = RobotParamHelper.ExpandRobotParamNodes(filteredRobotParams);
                        }
                        catch (Exception ex)
                        {
                            // A model whose file cannot be found, read or parsed is logged and
                            // left out of the grid.
                            Logger.LogException(ex);
                            continue;
                        }
                        // Stops the whole scan if the current parameter has been cleared in the
                        // meantime.
                        if (GlobalRobotLibData.CurrentRobotParam == null) return;
                        // Only models with a node at the same NamePath are offered. index grows
                        // only when a row is added, so the numbering has no gaps.
                        if (paramNodes != null && paramNodes.Exists(p => p.NamePath == GlobalRobotLibData.CurrentRobotParam.NamePath))
                        {
                            SyncContext.Send(addDtRow, new { count = index, robotName = name });
                            index++;
                        }
                    }
                }

            });
        }

        /// <summary>
        /// Runs on the UI thread through SyncContext.Send. The anonymous-type state is read through
        /// dynamic because its members cannot be named statically here.
        /// </summary>
        private void addDtRow(object state)
        {
            RobotNameDt.Rows.Add(((dynamic)state).count, ((dynamic)state).robotName);
        }

        /// <summary>
        /// -1 is mapped to row 0; the one caller passes 0.
        /// </summary>
        void initRobotNameGridView(int index)
        {
            gridControlRobotName.DataSource = RobotNameDt;
            if (index == -1)
                index = 0;
            gridViewRobotName.FocusedRowHandle = index;
            UIHelper.GridviewSetting(gridViewRobotName);
            gridViewRobotName.Appearance.Row.TextOptions.HAlignment = HorzAlignment.Near;
            ((ColumnView)gridViewRobotName).OptionsSelection.MultiSelect = true;
            gridViewRobotName.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
        }

        /// <summary>
        /// Gives selected and focused rows the focused-row appearance; cells of rows with no model
        /// name are left as drawn.
        /// </summary>
        private void gridViewRobotName_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            var robotNameValue = view.GetRowCellValue(e.RowHandle, TitleName);
            if (robotNameValue == null)
                return;
            if (view.GetSelectedRows().Contains(e.RowHandle) || view.FocusedRowHandle == e.RowHandle)
            {
                UIHelper.SetFocusedRowAppearance(e);
            }
        }

        /// <summary>
        /// 修改参数
        /// </summary>
        /// <param name="robotNames">需修改参数的机型</param>
        /// <param name="iD">修改的参数的ID</param>
        /// <param name="robotParam">修改后的参数</param>
        /// <returns>修改是否成功</returns>
        private bool modifyParam(List<string> robotNames, string iD, RobotParamNode robotParam)
        {
            // A null list fails. Otherwise the method returns true even when some models were
            // skipped for a missing file.
            if (robotNames == null) return false;
            foreach (var name in robotNames)
            {
                if (name == GlobalRobotLibData.CurrentRobotName)
                {
                    // The current model is updated in its in-memory node list, which is then
                    // written to CurrentParamFilePath. Nodes are located by the old NamePath,
                    // because the files still hold the old name.
                    UpdateParamToFile(GlobalRobotLibData.CurrentParamsNode, GlobalRobotLibData.CurrentRobotParam.NamePath, robotParam, GlobalRobotLibData.CurrentParamFilePath);
                }
                else
                {
                    var robotParamPath = RobotParamHelper.GetRobotFilePathByParentPath(GlobalRobotLibData.CurrentRobotParamPath, name);
                    if (string.IsNullOrEmpty(robotParamPath))
                    {
                        // {0} is replaced with the model name, and the loop moves on to the next
                        // model.
                        CommFunClass.ShowDialogOK(UITools.GTR("{0}机型参数文件未找到！").Replace("{0}", name ?? ""), MessageBoxIcon.Information);
                        continue;
                    }
                    // Read or parse errors here propagate to btnConfirm_Click's catch, and files
                    // already written for earlier models stay changed.
                    string jsonStr = JsonHelper.ReadDataFromFile(robotParamPath);
                    List<RobotParamNode> filteredRobotParams = JsonConvert.DeserializeObject<List<RobotParamNode>>(jsonStr);
                    UpdateParamToFile(filteredRobotParams, GlobalRobotLibData.CurrentRobotParam.NamePath, robotParam, robotParamPath);
                }
            }

            RobotParamManagerView robotParamManager = UIHelper.FindRobotParamManager();
            // Renames the matching tree node, by ID, in the parameter manager if it is open.
            if (robotParamManager != null)
                robotParamManager.ViewPresenter.ModifyParamTreeNode(iD, robotParam.Name);
            return true;
        }
        void UpdateParamToFile(List<RobotParamNode> currentRobotParams, string originalNamePath, RobotParamNode robotParam, string paramFilePath)
        {
            switch (_paramNodeType)
            {
                case RobotParamNodeType.LeafNode:
                    RobotParamHelper.ModifyParamByNamePath(currentRobotParams, originalNamePath, robotParam);
                    break;
                default: break;
            }
            // The list is written back with indented formatting even when nothing was modified.
            JsonHelper.WriteDataToFile(currentRobotParams, paramFilePath, Formatting.Indented);
            return;
        }
        #endregion

        #region 事件方法

        /// <summary>
        ///  确认修改
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                string strFail = UITools.GTR("修改失败");
                string newName = textNameNew.Text.Trim();
                if (string.IsNullOrWhiteSpace(newName))
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("新名称不能为空"), strFail, MessageBoxIcon.Information);
                    return;
                }

                // The old name's length is cut off the displayed path and the new name appended.
                // Example: "A/B/speed" with old "speed" and new "vel" gives "A/B/vel". This relies
                // on labelParamName holding the NamePath set in initUi.
                string paramNameNewPath = labelParamName.Text.Substring(0, labelParamName.Text.Length - _paramNameOld.Length) + newName;//新参数名称路径

                if (newName != _paramNameOld)
                {
                    // Checked only when the name changed, and only against the current model's
                    // file.
                    bool isExsited = RobotParamHelper.IsParamExisted(GlobalRobotLibData.CurrentParamFilePath, paramNameNewPath, string.Empty);
                    if (isExsited)
                    {
                        CommFunClass.ShowDialogOK(UITools.GTR("新参数名已经存在，请重新填写名称！"), strFail, MessageBoxIcon.Information);
                        return;
                    }
                }

                string newDef = textDefineNew.Text.Trim();
                if (string.IsNullOrWhiteSpace(newDef))
                {
                    CommFunClass.ShowDialogOK("参数定义不能为空", strFail, MessageBoxIcon.Information);
                    return;
                }

                string oldDefPath = GlobalRobotLibData.CurrentRobotParam.DefinitionPath;
                // Same tail replacement as for the name path, but using the old definition.
                string oldDefRootPath = oldDefPath.Substring(0, oldDefPath.Length - _paramDefineOld.Length);
                string newDefPath = oldDefRootPath + newDef;

                List<string> selectNames = new List<string>();// 保存选中的机型名称

                GridView gridView = gridViewRobotName;
                int[] selectedRows = gridView.GetSelectedRows();//多选
                if (selectedRows.Length > 0)
                {
                    // Collects the selected rows' model names, walking from the last selected row
                    // to the first.
                    for (int i = selectedRows.Length - 1; i >= 0; i--)
                    {
                        var robotNameValue = gridView.GetRowCellValue(selectedRows[i], TitleName);
                        if (robotNameValue == null) continue;
                        selectNames.Add(robotNameValue.ToString());
                    }
                }
                // The focused row also counts, and is added only if not already collected, so a
                // focused but unselected model is still modified.
                var selectedRowHandle = gridViewRobotName.FocusedRowHandle;//单选
                if (selectedRowHandle >= 0)
                {
                    var robotNameValue = gridViewRobotName.GetRowCellValue(selectedRowHandle, TitleName);
                    if (robotNameValue != null && !selectNames.Contains(robotNameValue.ToString()))
                    {
                        selectNames.Add(robotNameValue.ToString());
                    }
                }
                if (selectNames.Count == 0)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("请选择至少一个机型！"), strFail, MessageBoxIcon.Information);
                    return;
                }
                if (GlobalRobotLibData.CurrentRobotParam == null)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("机型参数列表中没有选中的节点！"), strFail, MessageBoxIcon.Information);
                    return;
                }

                // With no combo selection, the type from an earlier confirm (or the field default)
                // is kept.
                var enumModelClass = combDataType.SelectedItem as EnumModelClass;
                if (enumModelClass != null)
                {
                    this._selectDataType = (RobotParamDataType)(enumModelClass.valueInt);
                }

                var update = comboBoxUpdate.SelectedItem as EnumModelClass;
                if (update != null)
                {
                    _selectUpdateType = (RobotParamUpdateType)update.valueInt;
                }


                // Both start null so that blank range inputs produce null bounds in the new node.
                string minValue = null, maxValue = null;
                getMinMaxValue(ref minValue, ref maxValue);

                object value = null;
                getParamValue(ref value);

                RobotParamNode newRobotParam = new RobotParamNode
                {
                    Name = newName,
                    NamePath = paramNameNewPath,
                    Definition = newDef,
                    DefinitionPath = newDefPath,
                    DataType = this._selectDataType,
                    Update = _selectUpdateType == RobotParamUpdateType.Yes,
                    MinValue = minValue,
                    MaxValue = maxValue,
                    Value = value
                };

                string paramName = GlobalRobotLibData.CurrentRobotParam.Name;
                // {0} becomes the number of selected models and {1} the parameter's current name.
                var dialogResult = CommFunClass.ShowDialogOKCancel(UITools.GTR("确定修改所选【{0}】个机型的参数：{1}？").Replace("{0}", selectNames.Count.ToString() ?? "").Replace("{1}", paramName ?? ""), MessageBoxIcon.Information);
                if (dialogResult == DialogResult.OK)
                {
                    if (modifyParam(selectNames, GlobalRobotLibData.CurrentRobotParam.ID, newRobotParam))
                    {
                        CommFunClass.ShowDialogOK(UITools.GTR("修改参数成功！"), MessageBoxIcon.Information);
                        // The view closes only after the user accepts and the modification
                        // succeeds. Cancel leaves it open.
                        UIHelper.CloseView(this);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged with its full stack trace, and only the message is shown
                // to the user.
                Logger.LogMessage(ex.ToString());
                CommFunClass.ShowDialogOK("修改参数失败：" + ex.Message, MessageBoxIcon.Information);
            }
        }
        #endregion
    }
}
