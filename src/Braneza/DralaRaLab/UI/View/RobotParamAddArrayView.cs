/*
 * Lets the user enter an array parameter as grid rows of value, minimum and maximum text, and
 * writes those rows into a RobotParamNode. The constructor builds three numeric cell editors,
 * creates the string-typed DataTable and binds it to the grid. While a cell is edited, the grid
 * event picks an editor from _currentRobotParamDataType, and "-0" is turned into 0. The add and
 * delete buttons change valueDT directly. GetRobotParam reads the table, checks each row unless
 * the type is StringArray, and fills the node. InitTextEdit can later change the shared data type
 * field and strip minus signs from the cells.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class RobotParamAddArrayView : RobotParamValueBase
    {
        /// <summary>
        /// 值表格
        /// </summary>
        private DataTable valueDT { get; set; }
        /// <summary>
        /// 值列名
        /// </summary>
        private readonly string ValueName = UITools.GTR("数值");
        /// <summary>
        /// 最小值列名
        /// </summary>
        private readonly string MinValueName = UITools.GTR("最小值");
        /// <summary>
        /// 最大值列名
        /// </summary>
        private readonly string MaxValueName = UITools.GTR("最大值");

        /// <summary>
        /// 当前选择的变量类型
        /// </summary>
        private RobotParamDataType _currentRobotParamDataType;

        /// <summary>
        /// 值的编辑器
        /// </summary>
        private RepositoryItemTextEdit _doubleEdit;
        /// <summary>
        /// 值的编辑器
        /// </summary>
        private RepositoryItemTextEdit _signedIntEdit;
        /// <summary>
        /// 值的编辑器
        /// </summary>
        private RepositoryItemTextEdit _unsignedIntEdit;

        /// <summary>
        /// 表格参数数组的输入界面
        /// </summary>
        /// <param name="param"></param>
        public RobotParamAddArrayView(DocumentInfo param) : base(param)
        {
            // InitializeComponent must run first, because initDataForParamAdd uses
            // gridControlValue and gridViewValue, which it creates.
            InitializeComponent();
            Dock = DockStyle.Fill;
            // Starts from the base class's type. InitTextEdit replaces it later, and both the
            // editor choice and the validation read this field.
            _currentRobotParamDataType = CurrentRobotParamDataType;
            initDataForParamAdd();
        }

        /// <summary>
        /// 初始化添加参数的界面UI
        /// </summary>
        private void initDataForParamAdd()
        {
            initCellEditor();
            initValues();
        }

        private void initCellEditor()
        {
            // Clearing first keeps the grid's repository to exactly these three editors, even if
            // this method runs again.
            gridControlValue.RepositoryItems.Clear();
            _doubleEdit = UIHelper.GetRepositoryItemDouble();
            _signedIntEdit = UIHelper.GetRepositoryItemSignedInt();
            _unsignedIntEdit = UIHelper.GetRepositoryItemUnsignedInt();

            gridControlValue.RepositoryItems.Add(_doubleEdit);
            gridControlValue.RepositoryItems.Add(_signedIntEdit);
            gridControlValue.RepositoryItems.Add(_unsignedIntEdit);
        }
        /// <summary>
        /// 初始化值界面
        /// </summary>
        private void initValues()
        {
            initValueDt();
            initParamGridView();
            // The GTR-translated names are the same keys used for the DataTable, the grid columns
            // and this list, so all three must stay in step.
            List<string> newColumns = new List<string> { ValueName, MinValueName, MaxValueName };
            UIHelper.IsEditMutiColumnData(gridViewValue, newColumns, true);
        }

        /// <summary>
        /// 初始化值表格
        /// </summary>
        private void initValueDt()
        {
            // All columns hold strings, so typed numbers are kept as text. They are only parsed
            // and checked in GetRobotParam.
            valueDT = new DataTable();
            valueDT.Columns.Add(ValueName, typeof(string));
            valueDT.Columns.Add(MinValueName, typeof(string));
            valueDT.Columns.Add(MaxValueName, typeof(string));
        }
        /// <summary>
        /// 添加值表的表格
        /// </summary>
        private void initParamGridView()
        {
            // Binding is what fills gridViewValue.Columns from the table, so the Columns[...]
            // lookups below depend on this line coming first.
            gridControlValue.DataSource = valueDT;
            gridViewValue.Columns[ValueName].Width = 100;
            gridViewValue.Columns[MaxValueName].Width = 150;
            gridViewValue.Columns[MinValueName].Width = 150;
            UIHelper.GridviewSetting(gridViewValue);
        }

        /// <summary>
        /// 动态加载编辑器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewValue_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            if (!(sender is GridView gv)) return;

            // With no focused data row, no editor is assigned and the grid keeps its default one.
            if (gv.GetFocusedDataRow() == null)
            {
                return;
            }
            // The same choice applies to all three columns. Float/Double use the double editor,
            // Int/Short the signed one and Uint/Ushort the unsigned one. Any other type,
            // StringArray included, leaves e.RepositoryItem unset.
            switch (_currentRobotParamDataType)
            {
                case RobotParamDataType.Float:
                case RobotParamDataType.Double:
                    {
                        e.RepositoryItem = _doubleEdit;
                        break;
                    }
                case RobotParamDataType.Int:
                case RobotParamDataType.Short:
                    {
                        e.RepositoryItem = _signedIntEdit;
                        break;
                    }
                case RobotParamDataType.Uint:
                case RobotParamDataType.Ushort:
                    {
                        e.RepositoryItem = _unsignedIntEdit;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// 数值校验格式为-0的数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewValue_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // A null value gives null here and is left alone. Only the exact text "-0" is matched,
            // so "-0.0" passes through unchanged.
            var val = e.Value?.ToString();
            if (val == "-0")
            {
                e.Value = 0;
            }
        }

        private void btnAddRow_Click(object sender, EventArgs e)
        {
            var dt = valueDT;
            DataRow dr = dt.NewRow();
            // New rows start as empty strings, not DBNull, so Field<string> and Replace later see
            // "" rather than null.
            dr[ValueName] = string.Empty;
            dr[MinValueName] = string.Empty;
            dr[MaxValueName] = string.Empty;
            // A negative handle means nothing is focused, and the row goes to the top. Otherwise
            // it lands just below the focused row: focus on handle 2 inserts at index 3.
            if (gridViewValue.FocusedRowHandle < 0)
            {
                dt.Rows.InsertAt(dr, 0);
            }
            else
            {
                dt.Rows.InsertAt(dr, gridViewValue.FocusedRowHandle + 1);
            }
        }

        /// <summary>
        /// 删除选中行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteRow_Click(object sender, EventArgs e)
        {
            // An empty selection shows a message and changes nothing.
            var rows = gridViewValue.GetSelectedRows();
            if (rows.Length == 0)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("请选择至少一个行数据！"), MessageBoxIcon.Information);
                return;
            }
            // For example, selected handles {4, 1, 2} sort to {1, 2, 4} and are deleted in the
            // order 4, 2, 1.
            Array.Sort(rows);
            // Rows are deleted from the highest selected handle down, so removing a row does
            // not move the handles of rows not yet handled.
            for (int i = rows.Length - 1; i >= 0; i--)
            {
                var dataRowView = (DataRowView)gridViewValue.GetRow(rows[i]);
                dataRowView.Row.Delete();
            }
        }

        /// <summary>
        /// 获取设置的参数值
        /// </summary>
        /// <param name="robotParamNode"></param>
        /// <returns></returns>
        public override bool GetRobotParam(RobotParamNode robotParamNode)
        {
            // The shown builder never returns null, so the empty case, a table with no rows, is
            // what this check actually catches.
            var RobotParamValues = getParamModelFromDataTable();
            if (RobotParamValues == null || RobotParamValues.Count == 0)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("数值不能为空！"), MessageBoxIcon.Information);
                return false;
            }
            // This is set before validation, so a later false return leaves the node with
            // ObjectType already changed.
            robotParamNode.ObjectType = RobotParamObjectType.Array;
            // For string arrays, no value or range check is made before the values are
            // written.
            if (_currentRobotParamDataType != RobotParamDataType.StringArray)
            {
                foreach (RobotParamValueRangeModel model in RobotParamValues)
                {
                    if (!UIHelper.IsValueLegal(model.Value.ToString(), UITools.GTR("数值"), _currentRobotParamDataType)) return false;
                    if (!UIHelper.IsMinMaxValueLegal(model.MinValue, model.MaxValue, Convert.ToDouble(model.Value.ToString()), _currentRobotParamDataType)) return false;
                }
            }

            // Value holds the original cell string, and ToString recovers it for the type-specific
            // conversion.
            var strValue = RobotParamValues.Select(p => p.Value.ToString()).ToArray();
            robotParamNode.Value = RobotParamTypeHelper.GetValueByStringArray(strValue, _currentRobotParamDataType);
            // Min and max are joined in row order, and empty cells keep their place: minimums "0",
            // "" and "5" become "0,,5".
            robotParamNode.MinValue = string.Join(",", RobotParamValues.Select(p => p.MinValue));
            robotParamNode.MaxValue = string.Join(",", RobotParamValues.Select(p => p.MaxValue));
            robotParamNode.RobotParamValueType = RobotParamValueType.Array;
            return true;
        }

        /// <summary>
        /// 从表格中获取设置的参数数据
        /// </summary>
        /// <returns></returns>
        private List<RobotParamValueRangeModel> getParamModelFromDataTable()
        {
            List<RobotParamValueRangeModel> robotParamValues = new List<RobotParamValueRangeModel>();
            // The three arrays are read from the same rows in the same order, so index i in each
            // refers to one row.
            var values = valueDT.AsEnumerable().Select(d => d.Field<string>(ValueName)).ToArray();
            var minValues = valueDT.AsEnumerable().Select(d => d.Field<string>(MinValueName)).ToArray();
            var maxValues = valueDT.AsEnumerable().Select(d => d.Field<string>(MaxValueName)).ToArray();
            for (int i = 0; i < values.Length; i++)
            {
                robotParamValues.Add(new RobotParamValueRangeModel()
                {
                    Value = values[i],
                    MinValue = minValues[i],
                    MaxValue = maxValues[i]
                });
            }
            return robotParamValues;
        }
        /// <summary>
        /// 变量数据类型改变时候转变相应的编辑器格式
        /// </summary>
        /// <param name="dataType"></param>
        public override void InitTextEdit(RobotParamDataType dataType)
        {
            _currentRobotParamDataType = dataType;
            // Only types whose enum value is even and at most 24 get their cells rewritten. For
            // any other type, only the field changes.
            if ((int)dataType <= 24 && (int)dataType % 2 == 0)
            {
                for (int i = 0; i < gridViewValue.RowCount; i++)
                {
                    var value = (string)gridViewValue.GetRowCellValue(i, ValueName);
                    var minValue = (string)gridViewValue.GetRowCellValue(i, MinValueName);
                    var maxValue = (string)gridViewValue.GetRowCellValue(i, MaxValueName);
                    // Replace removes every '-', not just a leading one: "-5" becomes "5" and
                    // "1-2" becomes "12". The min and max columns are rewritten the same way.
                    gridViewValue.SetRowCellValue(i, ValueName, value.Replace("-", ""));
                    gridViewValue.SetRowCellValue(i, MinValueName, minValue.Replace("-", ""));
                    gridViewValue.SetRowCellValue(i, MaxValueName, maxValue.Replace("-", ""));
                }
            }
        }
    }
}
