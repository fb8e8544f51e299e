/*
 * Shows one servo parameter node as an editable grid and writes edits back to the parameter file;
 * the node's value is a JSON list of per-axis groups. The constructor builds the MVVM presenter.
 * initPanel then takes the node from the document tag, and initData parses the JSON into
 * dicArrayData keyed by axis index, fills valueDT with the lowest axis's items and fills the combo
 * box with 1-based axis numbers. Choosing another axis reloads valueDT from dicArrayData, and the
 * grid validator checks each entered value against its row's min and max. Save copies the grid
 * values into the selected axis group, re-serializes every group into the node and writes the
 * whole parameter tree to disk, while add, edit and delete keep the item lists of all axes in
 * step, matched by function code.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;
using System.Data;
using Braneza.DralaRaLab.BLL.Log;
using DevExpress.XtraEditors.DXErrorProvider;
using Braneza.DralaRaLab.UI.Presenter;
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.ControllerManager;
using DevExpress.XtraGrid.Views.Grid;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 伺服UI的数据值
    /// </summary>
    public partial class RobotParamServoView : DevExpress.XtraEditors.XtraUserControl
    { 
        /// <summary>
        /// Node whose Value holds the servo JSON; set from the document tag in initPanel and
        /// overwritten with the re-serialized JSON on save.
        /// </summary>
        private RobotParamNode currentParam;//当前选中参数项        

        /// <summary>
        /// 用来更新树上的tag值
        /// </summary>
        private Action<RobotParamNode> updateParamTreeTag;

        /// <summary>
        /// Created in InitMvvmContext with this control as the presenter's constructor argument,
        /// and disposed when the control is disposed.
        /// </summary>
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        /// <summary>
        /// Resolved from the MVVM context in DoDataBind, so InitMvvmContext must run first or the
        /// context is still null.
        /// </summary>
        private RobotParamServoViewPresenter _presenter;

        public IPresenter<IView> Presenter { get; private set; }

        #region 构造以及相关 

        /// <summary>
        /// Order matters: InitializeComponent creates the grid and combo box that initPanel fills,
        /// and the MVVM context must exist before DoDataBind asks it for the presenter. The
        /// column-name fields are readonly initializers, so they are already set when initPanel
        /// builds the table.
        /// </summary>
        public RobotParamServoView( DocumentInfo param)
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill; 
            this.Load += RobotParamServoView_Load; 
            InitMvvmContext();
            DoDataBind();
            initPanel(param);
            DoAfterDisposed();
        }

        /// <summary>
        /// UIHelper
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RobotParamServoView_Load(object sender, EventArgs e)
        {
            UIHelper.AddForm(this);
        }

        /// <summary>
        /// mvvm
        /// </summary>
        public void InitMvvmContext()
        {
            // The context creates RobotParamServoViewPresenter itself and passes this view as its
            // constructor parameter.
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(RobotParamServoViewPresenter),
            };
        }

        /// <summary>
        /// mvvm
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<RobotParamServoViewPresenter>();
        }

        /// <summary>
        /// 设置属性参数值
        /// </summary>
        /// <param name="param"></param>
        private void initPanel(DocumentInfo param)
        {
            // Name and Text come from the document info even when the tag cannot be used.
            this.Name = param.Name;
            this.Text = param.Text;
            // If the tag is not a RobotParamValueModel, currentParam and updateParamTreeTag keep
            // their defaults and initUI still runs.
            var val = param.Tag as RobotParamValueModel;
            if (val != null)
            {
                currentParam = val.RobotParamNode;
                if(currentParam == null)
                {
                    // Returning here skips initUI, so the grid and combo box stay empty.
                    CommFunClass.ShowDialogOK(UITools.GTR("当前参数值获取失败！"), MessageBoxIcon.Asterisk);
                    return;
                }
                // Callback that refreshes the tree node's tag; stored only when the node was
                // found.
                updateParamTreeTag = val.UpdateParamTreeTag;
            }


            initUI();
        }

        /// <summary>
        /// 释放
        /// </summary>
        public void DoAfterDisposed()
        {
            // Disposing the context releases the presenter it created; setting the field to null
            // makes a second Disposed call do nothing.
            this.Disposed += (object sender, EventArgs args) =>
            {
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        #endregion

        #region 参数值 

        /// <summary>
        /// 数据参数值 
        /// </summary>
        private void initUI()
        {
            initValues();
        }

        /// <summary>
        /// 参数值datatable
        /// </summary>
        private DataTable valueDT { get; set; }


        /// <summary>
        /// 值
        /// </summary>
        private void initValues()
        {
            // Order: the table needs its columns before initData adds rows, and the grid must bind
            // the filled table before initParamGridView sizes the columns it generated; the
            // value-column rule comes last, once those columns exist.
            initValueDt();
            initData(currentParam);
            initParamGridView();
            UIHelper.IsEditAppointColumnData(gridViewValue, ValueName, true);
        }
        /// <summary>
        /// 数据表配置
        /// </summary>
        private void initValueDt()
        {
            // Every column is string-typed, so numbers and flags from the JSON are stored as text.
            // Column names are the localized header strings from the readonly fields, and the grid
            // looks its columns up by the same strings.
            valueDT = new DataTable();
            valueDT.Columns.Add(NoName, typeof(string));
            valueDT.Columns.Add(FuncCode, typeof(string));
            valueDT.Columns.Add(Description, typeof(string));
            valueDT.Columns.Add(ValueName, typeof(string));
            valueDT.Columns.Add(MinUnitName, typeof(string));
            valueDT.Columns.Add(MinValueName, typeof(string));
            valueDT.Columns.Add(MaxValueName, typeof(string));
            valueDT.Columns.Add(UpdateName, typeof(string));
            valueDT.Columns.Add(VisibleName, typeof(string));
        }
        /// <summary>
        /// 数据绑定
        /// </summary>
        /// <param name="param"></param>
        private void initData(RobotParamNode param)
        {
            // Only JsonServo nodes are parsed; any other type leaves the table and the dictionary
            // empty.
            if (param.RobotParamValueType != RobotParamValueType.JsonServo)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("数据类型有误"), MessageBoxIcon.Asterisk);
                return;
            }
            List<ServoUIParam> vals = null;
            try
            {
                // Value is expected to be a JSON array of axis groups, each with an axis_index and
                // an items array.
                vals = JsonConvert.DeserializeObject<List<ServoUIParam>>(param.Value.ToString());
            }
            catch (Exception e)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("数据解析失败"), MessageBoxIcon.Asterisk);
                Logger.LogException(e);
                return;
            }
            if (vals == null || vals.Count == 0)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("数据解析结果失败"), MessageBoxIcon.Asterisk);
                return;
            }
            // Sorting puts the lowest axis first, which is the group shown at start.
            vals = vals.OrderBy(o => o.axis_index).ToList();
            //伺服序号、功能码、描述、值、最小单位、最小值、最大值
            foreach (var item in vals)
            {
                // OrderBy is stable, so for duplicate axis_index entries the first in the original
                // JSON order is kept and later ones are ignored.
                if (dicArrayData.ContainsKey(item.axis_index))
                    continue;
                dicArrayData.Add(item.axis_index, item);
            }

            // Only the lowest axis fills the grid here; other axes are loaded when chosen in the
            // combo box.
            ServoUIParam first = vals.First(); 
            if (first.items != null && first.items.Count() > 0)
            {
                foreach (var m in first.items.ToList())
                { 
                    // Row order follows items order; save relies on this to write grid value i
                    // back to items[i].
                    valueDT.Rows.Add(m.num,
                        m.funcode, m.description, m.value, m.minUnit,
                        m.minValue, m.maxValue, m.isUpdate ? DTOTools.GTR("是") : DTOTools.GTR("否"),
                        m.isAllowUserModify ? DTOTools.GTR("是") : DTOTools.GTR("否")); 
                    // Snapshot of the loaded values, so save can tell whether anything changed.
                    _valueList.Add(m.value.ToString());
                }
            } 
            // Axes are listed 1-based: axis_index 0,1,2 shows as 1,2,3. Elsewhere the combo
            // position, not the shown number, is used as the dictionary key, so position 1 maps to
            // key 1; the two line up when axis indices start at 0 without gaps.
            UIHelper.InitComboBox(comboBoxValue, vals.Select(m => (m.axis_index + 1)).ToList(), false);
        }

        /// <summary>
        /// 参数表
        /// </summary>
        private void initParamGridView()
        {
            // Binding generates grid columns from the table, named by the localized strings, and
            // the width lookups below depend on those names.
            this.gridControlValue.DataSource = this.valueDT;
            gridViewValue.Columns[NoName].Width = 40;
            gridViewValue.Columns[FuncCode].Width = 80;
            gridViewValue.Columns[Description].Width = 120;
            gridViewValue.Columns[ValueName].Width = 80; 
            gridViewValue.Columns[MinUnitName].Width = 80;
            gridViewValue.Columns[MinValueName].Width = 80;
            gridViewValue.Columns[MaxValueName].Width = 80; 
            gridViewValue.Columns[UpdateName].Width = 80;
            gridViewValue.Columns[VisibleName].Width = 80; 
            UIHelper.GridviewSetting(gridViewValue);
        }

        #region 值

        /// <summary>
        /// Value strings of the rows as last loaded, saved or re-snapshotted, in row order; save
        /// compares the grid against this list.
        /// </summary>
        private List<string> _valueList = new List<string>();

        private void comboBoxValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rows and snapshot are rebuilt from dicArrayData, so unsaved grid edits made on the
            // previous axis are dropped.
            valueDT.Rows.Clear();
            _valueList.Clear();
            // SelectedIndex is used directly as the axis_index key; with no selection (-1) nothing
            // matches and the grid stays empty.
            int radioIndex = comboBoxValue.SelectedIndex;
            if (dicArrayData.ContainsKey(radioIndex))
            {
                if (dicArrayData[radioIndex].items != null && dicArrayData[radioIndex].items.Count() > 0)
                {
                    foreach (var m in dicArrayData[radioIndex].items.ToList())
                    {
                        valueDT.Rows.Add(m.num, 
                            m.funcode, m.description, m.value, m.minUnit,
                            m.minValue, m.maxValue, m.isUpdate ? DTOTools.GTR("是") : DTOTools.GTR("否"), 
                            m.isAllowUserModify ? DTOTools.GTR("是") : DTOTools.GTR("否"));
                        _valueList.Add(m.value.ToString());
                    }
                } 
            }

        }

        /// <summary>
        /// These localized texts serve both as DataTable column names and as grid column keys; as
        /// field initializers they are set before the constructor body runs.
        /// </summary>
        private readonly string NoName = UITools.GTR("编号");
        private readonly string FuncCode = UITools.GTR("功能码"); 
        private readonly string Description = UITools.GTR("描述");
        private readonly string ValueName = UITools.GTR("值");
        private readonly string MinUnitName = UITools.GTR("最小单位");
        private readonly string MinValueName = UITools.GTR("最小值");
        private readonly string MaxValueName = UITools.GTR("最大值"); 
        private readonly string UpdateName = UITools.GTR("随版本升级");
        private readonly string VisibleName = UITools.GTR("客户可见");
 

        private void gridViewValue_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                // The bounds are read from the focused row, which is the row being edited.
                GridView view = sender as GridView;
                if (view == null)
                {
                    return;
                } 
                // If a bound cell reads as null, ToString throws, and the catch below marks the
                // edit invalid without an error text.
                var minValue = view.GetFocusedRowCellValue(MinValueName).ToString();
                var maxValue = view.GetFocusedRowCellValue(MaxValueName).ToString();
                // Example: with min 0 and max 100, an entry of 150 fails with the error text
                // [0,100], while 100 passes because the bounds are inclusive.
                if (!isValueValid(e.Value, minValue, maxValue, out string errorText))
                {
                    e.Valid = false;
                    e.ErrorText = errorText;
                    return;
                }
                e.Valid = true;
            }
            catch (Exception ex)
            {
                e.Valid = false;
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// 输入值验证
        /// </summary>
        /// <param name="value"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="errorText"></param>
        /// <returns></returns>
        private bool isValueValid(object value, string minValue, string maxValue, out string errorText)
        {
            errorText = "";
            // Null and non-numeric input show a dialog and return false with an empty errorText;
            // only range failures set errorText.
            if (value == null)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("数据不能为空！"), MessageBoxIcon.Asterisk);
                return false;
            }
            // Parsing uses the current culture's number format.
            bool flag = double.TryParse(value.ToString(), out double ret);
            if (!flag)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("输入的数值类型有误！"), MessageBoxIcon.Asterisk);
                return false;
            }
            if (!string.IsNullOrEmpty(minValue) && minValue != "-")
            {
                var minV = Convert.ToDouble(minValue);
                var maxV = Convert.ToDouble(maxValue);
                // Comparison is by subtraction: a value below min fails, and a value equal to
                // either bound passes.
                if (ret - minV < 0)
                {
                    errorText = "[" + minValue + "," + maxValue + "]";
                    return false;
                }
                if (ret - maxV > 0)
                {
                    errorText = "[" + minValue + "," + maxValue + "]"; 
                    return false;
                }
            } 
            return true;
        }
        #endregion

        #region 保存
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Values come back in row order; empty cells come back as null strings.
                var strPramsValue = getParamValueFromDataTable();
                if (strPramsValue == null)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("数值不能为空！"), MessageBoxIcon.Asterisk);
                    return;
                } 

                //值比对
                var jude = strPramsValue.ToList().SequenceEqual(_valueList);
                // SequenceEqual needs the same count and the same strings in the same order; a
                // match means no edit since the last load, save or re-snapshot.
                if (jude)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("数值没有改变，不需要保存！"), MessageBoxIcon.Asterisk);
                    return;
                }
                //选中轴序号
                int radioIndex = comboBoxValue.SelectedIndex; 
                // Converts the row strings to numbers for items[i].value, and the lengths are
                // checked against the group below. Any exception from here on is logged and
                // reported as a failed save.
                double[] dVal = RobotParamTypeHelper.GetValueByStringArray(strPramsValue); 
                ServoUIParam SERVO_PARAM_UI_GROUPS = null;
                if (dicArrayData.ContainsKey(radioIndex))
                    SERVO_PARAM_UI_GROUPS = dicArrayData[radioIndex];

                if (SERVO_PARAM_UI_GROUPS == null)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("保存失败！"), MessageBoxIcon.Asterisk);
                    return;
                }
                // Grid rows and the group's items must match one to one; for example, 12 values
                // against 11 items stop here without writing anything.
                if (SERVO_PARAM_UI_GROUPS.items.Length != dVal.Length)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("数据校验失败！"), MessageBoxIcon.Asterisk);
                    return;
                }
                // Only the selected axis group receives the new values; the other groups are
                // serialized unchanged.
                for (int i = 0; i < SERVO_PARAM_UI_GROUPS.items.Length; i++)
                {
                    SERVO_PARAM_UI_GROUPS.items[i].value = dVal[i];
                }
                var list = new List<ServoUIParam>();
                foreach (var item in dicArrayData)
                    list.Add(item.Value);
                // All groups, in dictionary order, replace the node's whole Value, so the JSON
                // keeps every axis.
                currentParam.Value = JsonConvert.SerializeObject(list);
                if (updateParamTreeTag != null)
                    updateParamTreeTag(currentParam);
                // The updated node is merged into the global parameter tree, and the whole tree is
                // then written to the current parameter file.
                RobotParamHelper.UpdateParamValue(GlobalRobotLibData.CurrentParamsNode, currentParam);
                JsonHelper.WriteDataToFile(GlobalRobotLibData.CurrentParamsNode, GlobalRobotLibData.CurrentParamFilePath, Formatting.Indented);
                // New baseline, so saving again without further edits reports no change.
                _valueList = strPramsValue.ToList();
                CommFunClass.ShowDialogOK(UITools.GTR("保存成功！"), MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                CommFunClass.ShowDialogOK(UITools.GTR("保存失败！"), MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        private string[] getParamValueFromDataTable()
        {
            // Field<string> returns null for DBNull cells, and the order is the DataTable row
            // order.
            return valueDT.AsEnumerable().Select(d => d.Field<string>(ValueName)).ToArray();
        }
        #endregion 
         
        #endregion

        #region 伺服UI新增和删除


        /// <summary>
        /// 伺服UI 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The group keyed 1 supplies the existing item list for the add dialog; without that
            // key the dialog gets an empty list.
            List<SERVO_PARAM_UI_ITEM> list = new List<SERVO_PARAM_UI_ITEM>();
            if(dicArrayData.ContainsKey(1))
            {
                ServoUIParam first = dicArrayData[1];
                if (first != null && first.items != null)
                    list = first.items.ToList();
            }
            // The dialog is modal and is disposed when it closes.
            using (var dialog = new RobotParamServoAddView(list))
            {
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="servoItem"></param>
        internal void AddParamToUi(SERVO_PARAM_UI_ITEM servoItem)
        {
            // Only the first seven columns are filled; the two yes/no columns stay empty for the
            // new row.
            valueDT.Rows.Add(servoItem.num,
                        servoItem.funcode, servoItem.description,
                      servoItem.value, servoItem.minUnit,
                     servoItem.minValue, servoItem.maxValue);
            // The snapshot includes the new row, so a save right after this compares equal and
            // reports no change unless a value is edited.
            _valueList = valueDT.AsEnumerable().Select(d => d.Field<string>(ValueName)).ToList(); 
            // A copy of the new item is appended to every axis, and item_total is updated, so all
            // axes keep the same item list and count but each its own values.
            foreach(var val in dicArrayData)
            {
                var mItems = val.Value.items.ToList();
                // The copy is made by a JSON round trip, which gives each axis a separate object.
                mItems.Add(JsonConvert.DeserializeObject<SERVO_PARAM_UI_ITEM>(JsonConvert.SerializeObject(servoItem)));
                val.Value.item_total = mItems.Count;
                val.Value.items = mItems.ToArray();
            }
        }
        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            showRobotParamServoModifyView(false);
        }

        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="servoItem"></param>
        internal void ModifyParamToUi(SERVO_PARAM_UI_ITEM servoItem)
        {
            // Writes to the focused row; num and function code are left as they are.
            int row = gridViewValue.FocusedRowHandle;
            gridViewValue.SetRowCellValue(row, Description, servoItem.description);
            gridViewValue.SetRowCellValue(row, ValueName, servoItem.value);
            gridViewValue.SetRowCellValue(row, MinUnitName, servoItem.minUnit);
            gridViewValue.SetRowCellValue(row, MinValueName, servoItem.minValue);
            gridViewValue.SetRowCellValue(row, MaxValueName, servoItem.maxValue);
            gridViewValue.SetRowCellValue(row, UpdateName, servoItem.isUpdate ? DTOTools.GTR("是") : DTOTools.GTR("否"));
            gridViewValue.SetRowCellValue(row, VisibleName, servoItem.isAllowUserModify ? DTOTools.GTR("是") : DTOTools.GTR("否"));
            _valueList = valueDT.AsEnumerable().Select(d => d.Field<string>(ValueName)).ToList(); 
            // For the item with the same function code, every axis gets the edited fields, value
            // included, so after this the item holds the same value on all axes.
            foreach (var val in dicArrayData)
            {
                var mItems = val.Value.items.ToList();
                // First throws if an axis has no item with this function code, and nothing in this
                // method catches it.
                var mItem = mItems.Where(p => p.funcode == servoItem.funcode).First();
                if (mItem == null)
                    continue;
                mItem.description = servoItem.description;
                mItem.u8DataType = servoItem.u8DataType;

                mItem.value = servoItem.value;
                mItem.minUnit = servoItem.minUnit;
                mItem.minValue = servoItem.minValue;
                mItem.maxValue = servoItem.maxValue;
                mItem.restartFlag = servoItem.restartFlag;
                mItem.isUpdate = servoItem.isUpdate;
                mItem.isAllowUserModify = servoItem.isAllowUserModify;
                val.Value.items = mItems.ToArray();
            }
        }

        /// <summary>
        /// 以编辑或删除的方式打开伺服ui模式
        /// </summary>
        /// <param name="isDeleteParam"></param>
        private void showRobotParamServoModifyView(bool isDeleteParam)
        {
            // Without a focused row this gives null and no dialog opens.
            string funcCode = gridViewValue.GetFocusedRowCellValue(FuncCode)?.ToString();
            if (funcCode == null)
                return;
            SERVO_PARAM_UI_ITEM servoItem = null;
            // As with add, the dialog works from the group keyed 1; without that key nothing
            // opens.
            if (dicArrayData.ContainsKey(1))
            {
                int radioIndex = comboBoxValue.SelectedIndex;
                ServoUIParam first = dicArrayData[1];
                if (first != null && first.items != null)
                {
                    // servoItem may be null if group 1 has no item with this function code; it is
                    // passed to the dialog as is.
                    servoItem = first.items.ToList()
                        .FirstOrDefault(p => p.funcode == funcCode);

                    // The dialog also receives the combo position and whether it is opened for
                    // deletion.
                    using (var dialog = new RobotParamServoModifyView(first.items.ToList(), servoItem, radioIndex, isDeleteParam))
                    {
                        dialog.ShowDialog();
                    }
                } 
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            showRobotParamServoModifyView(true); 
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="servoItem"></param>
        internal void DeleteParamFromUi(SERVO_PARAM_UI_ITEM servoItem)
        {
            // The focused row handle is used directly as the DataTable row index.
            int row = gridViewValue.FocusedRowHandle;

            valueDT.Rows.RemoveAt(row);
            // New baseline, as after add, so save sees no value change from the removal itself.
            _valueList = valueDT.AsEnumerable().Select(d => d.Field<string>(ValueName)).ToList();

            // The item with this function code is removed from every axis, and item_total follows
            // the new count, so all axes' lists keep the same length.
            foreach (var val in dicArrayData)
            {
                var mItems = val.Value.items.ToList();
                if (mItems.Exists(p => p.funcode == servoItem.funcode))
                    mItems.RemoveAll(p => p.funcode == servoItem.funcode);
                val.Value.item_total = mItems.Count;
                val.Value.items = mItems.ToArray();
            }
        }


        #endregion

        #region 索引编辑
        /// <summary>
        /// 索引编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditIndex_Click(object sender, EventArgs e)
        {
            // Same lookup as showRobotParamServoModifyView: the focused function code, searched in
            // the group keyed 1.
            string funcCode = gridViewValue.GetFocusedRowCellValue(FuncCode)?.ToString();
            if (funcCode == null)
                return;
            SERVO_PARAM_UI_ITEM servoItem = null;
            if (dicArrayData.ContainsKey(1))
            {               
                ServoUIParam first = dicArrayData[1];
                if (first != null && first.items != null)
                {
                    servoItem = first.items.ToList()
                        .FirstOrDefault(p => p.funcode == funcCode);

                    // The index-only dialog gets group 1's items and the matching item, but no
                    // axis position.
                    using (var dialog = new RobotParamServoModifyOnlyIndexView(first.items.ToList(), servoItem, false))
                    {
                        dialog.ShowDialog();
                    }
                }
            }
        }
        #endregion

        #region 伺服ui的json格式2层

        /// <summary>
        /// 每一个轴的参数值，含功能码、描述、值等
        /// </summary>
        private Dictionary<int, ServoUIParam> dicArrayData = new Dictionary<int, ServoUIParam>();

        #endregion

    }
}
