/*
 * Shows servo parameters per axis in a DevExpress grid, checks the values a user types, and writes
 * them back into a JSON string. SetServoDataTable builds one DataTable per axis from ServoUIParam
 * items, and SetGridView and SetComboBoxAxis configure the grid and the axis picker. While
 * editing, gridViewValue_ValidatingEditor checks each entry against the focused row's range and
 * reports the outcome in the shared CommonHelper.IsGridViewValidateError flag. On save,
 * IsSetCurrentParamSuccess copies the grid's set values into the cached items, rebuilds every
 * table from the cache, and serializes the cache into the parameter node.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Braneza.DralaRaLab.BLL.Log;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public class ServoParamHelper
    {
        /// <summary>
        /// 功能码列
        /// </summary>
        public readonly static string FunctionCodeName = "功能码".GTR();

        /// <summary>
        /// 描述列
        /// </summary>
        public readonly static string DescriptionName = "描述".GTR();

        /// <summary>
        /// 设置值列
        /// </summary>
        public readonly static string SetValueName = "设置值".GTR();

        /// <summary>
        /// 当前值列
        /// </summary>
        public readonly static string CurrentValueName = "当前值".GTR();

        /// <summary>
        /// 出厂值列
        /// </summary>
        public readonly static string DefaultValueName = "出厂值".GTR();

        /// <summary>
        /// 最小单位
        /// </summary>
        public readonly static string MinUnitName = "最小单位".GTR();

        /// <summary>
        /// 最小值列
        /// </summary>
        public readonly static string MinValueName = "最小值".GTR();

        /// <summary>
        /// 最大值列
        /// </summary>
        public readonly static string MaxValueName = "最大值".GTR();

        /// <summary>
        /// Hidden key columns: together with the subindex they identify a row's item when grid
        /// edits are copied back to the cache.
        /// </summary>
        public const string IndexName = "index"; // 索引列
        public const string SubIndexName = "subindex"; // 子索引
        /// <summary>
        /// Placeholder shown in the set value column for "no value". An empty entry is turned into
        /// it, and it stands in for a double.MinValue set value.
        /// </summary>
        static string SetValueDefault = "---";

        /// <summary>
        /// Clears servoData and rebuilds one table per axis. With isInit true every set value shows
        /// "---". Otherwise a stored value is shown as text, for example 12.5 becomes "12.5", and
        /// double.MinValue becomes "---". If two entries share an axis_index, only the first is
        /// kept.
        /// </summary>
        public static void SetServoDataTable(List<ServoUIParam> servoUIList, Dictionary<int, DataTable> servoData
            , bool isInit)
        {
            servoData.Clear();
            foreach (var servoItemModel in servoUIList)
            {
                DataTable dt = new DataTable();
                dt.Columns.Add(ServoParamHelper.IndexName, typeof(Int32)); // 索引列
                dt.Columns.Add(ServoParamHelper.SubIndexName, typeof(Int32)); // 子索引
                dt.Columns.Add(ServoParamHelper.FunctionCodeName, typeof(String));
                dt.Columns.Add(ServoParamHelper.DescriptionName, typeof(String));
                // The set value column is a string rather than a double so that it can hold the
                // "---" placeholder.
                dt.Columns.Add(ServoParamHelper.SetValueName, typeof(String));
                dt.Columns.Add(ServoParamHelper.CurrentValueName, typeof(double));
                dt.Columns.Add(ServoParamHelper.DefaultValueName, typeof(double));
                dt.Columns.Add(ServoParamHelper.MinUnitName, typeof(string));

                dt.Columns.Add(ServoParamHelper.MinValueName, typeof(double));
                dt.Columns.Add(ServoParamHelper.MaxValueName, typeof(double));
                // An axis with null or empty items still gets a table with all columns and no
                // rows.
                if (servoItemModel.items != null && servoItemModel.items.Length != 0)
                {
                    foreach (SERVO_PARAM_UI_ITEM servoParam in servoItemModel.items)
                    {
                        string setValueFirst = SetValueDefault;
                        if (!isInit && servoParam.setValue != double.MinValue)
                        {
                            setValueFirst = servoParam.setValue.ToString();
                        }

                        // The argument order must match the column order above, because Rows.Add
                        // fills the columns by position.
                        dt.Rows.Add(servoParam.index, servoParam.subindex, servoParam.funcode, UITools.GTR(servoParam.description),
                            setValueFirst, servoParam.currentValue, servoParam.value, servoParam.minUnit, servoParam.minValue, servoParam.maxValue);
                    }
                }
                if (!servoData.ContainsKey(servoItemModel.axis_index))
                    servoData.Add(servoItemModel.axis_index, dt);

            }
        }

        /// <summary>
        /// 设置轴下拉选
        /// </summary>
        /// <param name="comboBoxValue"></param>
        /// <param name="axises"></param>
        public static void SetComboBoxAxis(ComboBoxEdit comboBoxValue, List<int> axises)
        {
            // With no axes the combo box is left unchanged and nothing is selected.
            if (axises == null || axises.Count == 0)
                return;
            var comboBoxItemCollection = comboBoxValue.Properties.Items;
            comboBoxItemCollection.BeginUpdate();
            // AddRange appends to any existing items, and the first item is then selected.
            comboBoxItemCollection.AddRange(axises);
            comboBoxItemCollection.EndUpdate();
            comboBoxValue.SelectedIndex = 0;
        }

        /// <summary>
        /// 设置GridView
        /// </summary>
        /// <param name="gridViewValue"></param>
        public static void SetGridView(GridView gridViewValue)
        {
            if (gridViewValue == null)
                return;
            UIHelper.GridviewSetting(gridViewValue);
            UIHelper.IsEditAppointColumnData(gridViewValue, ServoParamHelper.SetValueName, true);
            // The index columns are hidden but must stay in the table, because refreshServoCache
            // reads them to find each row's item.
            gridViewValue.Columns[IndexName].Visible = false;
            gridViewValue.Columns[SubIndexName].Visible = false;
            gridViewValue.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridViewValue.OptionsView.ColumnAutoWidth = false;
        }

        /// <summary>
        /// 验证设置值
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="e"></param>
        public static void gridViewValue_ValidatingEditor(GridView gridView, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                // A DBNull cell turns into an empty string here, and an empty minimum makes
                // isValueValid skip the range check.
                string minValue = gridView.GetFocusedRowCellValue(ServoParamHelper.MinValueName).ToString();
                string maxValue = gridView.GetFocusedRowCellValue(ServoParamHelper.MaxValueName).ToString();
                //Check for delete
                if (e.Value == null || String.IsNullOrWhiteSpace(e.Value.ToString()) || e.Value.ToString() == SetValueDefault)
                {
                    CommonHelper.IsGridViewValidateError = false;
                    e.Value = SetValueDefault;
                    return;
                }

                string errorText;
                //Condition is not valid.
                if (!isValueValid(e.Value, minValue, maxValue, out errorText))
                {
                    e.Valid = false;
                    e.ErrorText = errorText;
                    // The shared flag records the result of the last validation, so other code can
                    // check it before saving.
                    CommonHelper.IsGridViewValidateError = true;
                    return;
                }
                e.Valid = true;
                CommonHelper.IsGridViewValidateError = false;
            }
            catch (Exception ex)
            {
                // Any exception, for example a missing min or max column, rejects the edit and
                // sets the flag so the value is not taken as good.
                e.Valid = false;
                CommonHelper.IsGridViewValidateError = true;
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// The value must parse as a double. The range is checked only when minValue is not empty,
        /// and both bounds count as valid. For example, with min "0" and max "100", 150 gives
        /// 150-100=50&gt;0, so it fails with the error text "[0,100]", while 100 passes.
        /// </summary>
        private static bool isValueValid(object value, string minValue, string maxValue, out string errorText)
        {
            errorText = "";
            double a;
            bool IsDouble = double.TryParse(value.ToString(), out a);
            if (!IsDouble)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("输入的数据，类型有误！"), MessageBoxIcon.Information);
                return false;
            }

            // 每个功能码范围不同，需要分别处理
            if (!String.IsNullOrEmpty(minValue))
            {
                var min = Convert.ToDouble(minValue);
                // Assumes a maximum exists whenever a minimum does. An empty maximum would make
                // Convert throw, and the caller catches that.
                var max = Convert.ToDouble(maxValue);

                if (a - min < 0)
                {
                    errorText = "[" + minValue + "," + maxValue + "]";
                    return false;
                }

                if (a - max > 0)
                {
                    errorText = "[" + minValue + "," + maxValue + "]";
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// 判断当前伺服参数是否成功保存到控制器
        /// </summary>
        /// <param name="axisIndex"></param>
        /// <param name="gridViewValue"></param>
        /// <param name="servoDataWithSave"></param>
        /// <param name="servoData"></param>
        /// <param name="currentParam"></param>
        /// <returns></returns>
        public static bool IsSetCurrentParamSuccess(int axisIndex, GridView gridViewValue, Dictionary<int, ServoUIParam> servoDataWithSave, 
            Dictionary<int, DataTable> servoData, RobotParamNode currentParam)
        {
            try
            {
                // Fails early when the axis has no cached entry, because refreshServoCache indexes
                // the dictionary directly.
                if (servoDataWithSave == null || servoDataWithSave.Count == 0 || !servoDataWithSave.ContainsKey(axisIndex))
                {
                    CommFunClass.ShowDialogOK("未匹配到对应的数据，保存失败".GTR(), MessageBoxIcon.Information);
                    return false;
                }

                // The grid edits must reach the cache before the tables are rebuilt and
                // serialized. Otherwise both would still hold the old set values.
                refreshServoCache(axisIndex, gridViewValue, servoDataWithSave);
                var v = new List<ServoUIParam>();
                foreach (var item in servoDataWithSave)
                {
                    v.Add(item.Value);
                }

                // isInit false keeps the saved set values visible in the rebuilt tables instead of
                // resetting them to "---". This call clears and replaces every table in servoData.
                ServoParamHelper.SetServoDataTable(v, servoData, false);
                // Serializes every axis in the cache, not just axisIndex, so the stored JSON
                // always covers the whole set.
                currentParam.Value = JsonConvert.SerializeObject(v);
                Logger.LogMessage("保存到控制器的伺服参数：{0}".GTR().Replace("{0}", currentParam.Value.ToString() ?? ""));
                return true;
            }
            catch (Exception ex)
            {
                // An exception is logged and ends in the false return below, and no dialog is
                // shown for it.
                Logger.LogError("保存伺服参数到本地发生异常{0}".GTR().Replace("{0}", ex + ""));
            }
            return false;
        }

        /// <summary>
        /// Writes the set value of each grid row back into the matching item of the selected axis.
        /// Items are matched on both index and subindex.
        /// </summary>
        private static void refreshServoCache(int axisIndex, GridView gridViewValue, Dictionary<int, ServoUIParam> servoDataWithSave)
        {
            for (int i = 0; i < gridViewValue.RowCount; i++)
            {
                DataRowView drv = gridViewValue.GetRow(i) as DataRowView;

                if (servoDataWithSave[axisIndex].items != null && servoDataWithSave[axisIndex].items.Length != 0)
                {
                    var findServoModel = servoDataWithSave[axisIndex].items
                        .Where(m => m.index == (int)drv[IndexName]
                        && m.subindex == (int)drv[SubIndexName])
                        .FirstOrDefault();
                    // A grid row with no matching item is skipped, and its edit is lost.
                    if (findServoModel == null)
                        continue;
                    double v = 0;
                    // A value that does not parse, such as "---", is saved as double.MinValue.
                    // SetServoDataTable shows double.MinValue as "---" again.
                    if(double.TryParse( drv[SetValueName].ToString(),out v))
                    {
                        findServoModel.setValue = v;
                    }
                    else
                    {
                        findServoModel.setValue = double.MinValue;
                    }
                }

            }
        }
    }
}
