/*
 * Drives a variable-monitor view for the controller in Controller. RefreshVarStr loads one
 * variable's tree into a new monitor and posts that data to the view. RefreshVisibleVarValue then
 * refreshes the values of the given rows through the same monitor. When the summed full names of
 * value nodes reach a character budget, it splits the rows into batches. RefreshVarStr must have
 * run first, because RefreshVisibleVarValue reads the monitor it created.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;


namespace Braneza.DralaRaLab.UI.Presenter
{
    public class MouseVarMonitorPresenter : Presenter<IMouseVarMonitorView>
    {
        public Controller Controller { get; set; }

        private MouseVarMonitor _varMonitor;
        /// <summary>
        /// Budget is counted as summed full-name characters, not encoded bytes.
        /// </summary>
        private readonly int _maxDataByte = 500;

        public MouseVarMonitorPresenter(IMouseVarMonitorView view) : base(view)
        {
        }

        public bool RefreshVarStr(string varName, int varType, int varScopeType, string modelName, int taskID, string funcName)
        {
            try
            {
                if (string.IsNullOrEmpty(varName)) return false;

                // Each call replaces the previous monitor, so later value refreshes apply to the
                // most recently loaded variable.
                _varMonitor = new MouseVarMonitor(Controller);
                var ret = _varMonitor.RefreshVarStr(varName, varType, varScopeType, modelName, taskID, funcName);
                if (ret)
                {

                    // Binding is posted to the view's synchronization context, so the tree is
                    // updated there rather than on the calling thread.
                    View.SyncContext.Post(state =>
                    {
                        View.BindDataToTreeList(_varMonitor.Data);
                    }, null);
                }
                return ret;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return false;
            }
        }

        public void RefreshVisibleVarValue(List<DataRow> theRows)
        {
            if(theRows.Count == 0) return;

            try
            {
                //结果的字符总长度
                var resultByte = 0;

                // Only value nodes count toward the length, but every row, value node or not, is
                // still passed on for refresh.
                foreach (var theRow in theRows)
                {
                    var theID = (Guid)theRow["ID"];

                    if (!_varMonitor.Data.IsValueNode(theID)) continue;

                    var fullName = _varMonitor.Data.GetNodeFullName(theID);
                    if (!string.IsNullOrEmpty(fullName)) resultByte += fullName.Length;
                }

                // Under the budget, all rows go in one request.
                if (resultByte < _maxDataByte)
                {
                    _varMonitor.RefreshVisibleNodeDatas(theRows);
                    return;
                }

                // Example: 1200 characters gives 1200 / 500 + 1 = 3 batches; with 10 rows,
                // rowForPage = floor(10 / 3.0) = 3, so the batches hold 3, 3 and 4 rows.
                var dataSplit = Math.Min(resultByte / _maxDataByte + 1, theRows.Count);
                // The Min above caps the batch count at the row count, which keeps rowForPage at
                // least 1.
                var row = Math.Floor(theRows.Count / (double) dataSplit);
                var rowForPage = Convert.ToInt32(row);
                // Every batch except the last takes rowForPage rows; the last takes whatever the
                // floor division left over.
                for (var k = 0; k < dataSplit - 1; k++)
                {
                    _varMonitor.RefreshVisibleNodeDatas(theRows.GetRange(k * rowForPage, rowForPage)); //前面的
                }

                _varMonitor.RefreshVisibleNodeDatas(theRows.GetRange((dataSplit - 1) * rowForPage, theRows.Count - (dataSplit - 1) * rowForPage));
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
    }
}
