/*
 * Moves robot model parameters between per-model JSON files and Excel workbooks, in both
 * directions. Export reads a model's JSON into RobotParamNode trees and fills in any missing index
 * and sub-index numbers, saving the JSON back when it does. It then flattens the trees depth-first
 * into the shared _RobotParamNodeListFromCsv list and writes one sheet, with a row per plain node
 * and a row per array element. Import reads each chosen workbook, keeps only rows with a filled
 * modified-value column, rebuilds array values from their element rows, applies them by ID to the
 * model's JSON tree and rewrites that file. The open button must run before import, because it
 * fills the file list and directory that import combines.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Utils;
using DevExpress.Utils.Helpers;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Newtonsoft.Json;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// User control with two groups: an export group (all models, or the one picked in the combo
    /// box) and an import group (pick workbooks, then import them into the current parameter
    /// package).
    /// </summary>
    public class RobotParamInOutExcelView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Next sub-index handed out by setIndexs. exportRobotParamCsv resets it for each top-level
        /// node to one past the highest sub-index already in that node's subtree.
        /// </summary>
        private long m_IndexsCount = 0;
        /// <summary>
        /// Flat depth-first list of every node of the model being exported. setIndexs fills it and
        /// getDataTableFromCsv reads it, and it holds one model at a time.
        /// </summary>
        private List<RobotParamNode> _RobotParamNodeListFromCsv = new List<RobotParamNode>();
        /// <summary>
        /// Workbook names picked in btnOpen_Click. ImportButton_Click loops over them, and
        /// importRobotParam joins each one with _strFilePath.
        /// </summary>
        private List<string> _ImportFileList = new List<string>();
        /// <summary>
        /// Directory of the picked workbooks, ending in a backslash, set in btnOpen_Click.
        /// </summary>
        string _strFilePath = "";
        /// <summary>
        /// Set by setIndexs whenever it assigns a number. exportRobotParamCsv clears it after
        /// writing the JSON back, so the next export starts unset.
        /// </summary>
        private bool _bUpdateMachineParamsUI = false;


        #region 窗体

        /// <summary>
        /// Builds the controls only, so the model combo box stays empty and a one-model export
        /// finds no selection.
        /// </summary>
        public RobotParamInOutExcelView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="param"></param>
        public RobotParamInOutExcelView(DocumentInfo param)
        {
            // The DocumentInfo argument is not read. The model list comes from
            // GlobalRobotLibData.CurrentRobotParamPath instead.
            InitializeComponent();
            initRobotName();
        }
        #endregion

        #region 方法
        /// <summary>
        /// 初始化
        /// </summary>
        private void initRobotName()
        {
            DevExpress.XtraEditors.Controls.ComboBoxItemCollection items = comboRobotName.Properties.Items;
            // BeginUpdate and EndUpdate bracket the additions so the list refreshes once.
            // EndUpdate sits in finally, so the editor resumes updating even if loading the names
            // throws.
            items.BeginUpdate();
            try
            {
                // 默认载入
                List<string> robotNames = RobotParamHelper.GetRobotNamesByParentPath(GlobalRobotLibData.CurrentRobotParamPath);
                // A null or empty name list leaves the combo box empty, and that also skips the
                // preselection below.
                if (robotNames != null && robotNames.Count != 0)
                {
                    items.AddRange(robotNames);
                }
            }
            finally
            {
                items.EndUpdate();
            }
            // Selecting the current model only works if its name is among the loaded items.
            if (comboRobotName.Properties.Items.Count > 0)
            {
                comboRobotName.EditValue = GlobalRobotLibData.CurrentRobotName;
            }

        }

        /// <summary>
        /// Hides the combo box without checking the Checked value. The combo box starts hidden
        /// because radioButton_ExportAll starts checked.
        /// </summary>
        private void radioButton_ExportAll_CheckedChanged(object sender, EventArgs e)
        {
            comboRobotName.Visible = false;
        }

        /// <summary>
        /// Shows the combo box without checking the Checked value, so the model choice is visible
        /// while export-one is active.
        /// </summary>
        private void radioButton_ExportOne_CheckedChanged(object sender, EventArgs e)
        {
            comboRobotName.Visible = true;
        }

        /// <summary>
        /// Validates the chosen mode and hands off to the one-model or all-model export. Each
        /// failed check shows a message and returns before any file or folder dialog opens.
        /// </summary>
        private void Exportbutton_Click(object sender, EventArgs e)
        {
            if (radioButton_ExportOne.Checked)
            {
                #region 导出单个机型文件
                // EditValue is cast with as, so an empty or non-string selection yields null and
                // is caught by the check below.
                string robotName = comboRobotName.EditValue as string;
                if (string.IsNullOrEmpty(robotName))
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("导出失败，未选择要导出的机型"), MessageBoxIcon.Information);
                    return;
                }
                // The JSON path comes from the helper without being opened, so it is checked on
                // disk before the user is asked for a target.
                string robotFilePath = RobotParamHelper.GetRobotFilePathByParentPath(GlobalRobotLibData.CurrentRobotParamPath, robotName);

                if (!File.Exists(robotFilePath))
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("导出失败，所选择的机型文件已不存在"), MessageBoxIcon.Information);
                    return;
                }
                // 开始导出
                this.ExportRobotFile(robotName, robotFilePath);
                #endregion

            }
            else
            {
                #region 导出全部机型文件
                // Export-all needs the parameter package path, because both the model names and
                // their JSON folders are found under it.
                if (string.IsNullOrWhiteSpace(GlobalRobotLibData.CurrentRobotParamPath))
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("请先导入参数包！"), MessageBoxIcon.Information);
                    return;
                }
                List<string> robotNames = RobotParamHelper.GetRobotNamesByParentPath(GlobalRobotLibData.CurrentRobotParamPath);

                if (robotNames == null || robotNames.Count == 0)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("未获取到机型参数，请确认参数包导入是否正确！"), MessageBoxIcon.Information);
                    return;
                }
                // 开始导出
                ExportAllRobotFile(robotNames, GlobalRobotLibData.CurrentRobotParamPath);

                #endregion
            }

        }

        /// <summary>
        /// 导出机型文件
        /// </summary>
        private bool ExportRobotFile(string robotName, string robotFilePath)
        {
            // The dialog is disposed by the using block on every exit, including the early returns
            // for cancel and for a refused overwrite.
            using (var saveFileDlg = new InoSaveFileDlg(true))
            {
                try
                {
                    string strFilePath = "";
                    saveFileDlg.Caption = UITools.GTR("保存路径");
                    // FolderOnly with a preset FileName lets the user pick a directory while the
                    // name defaults to the model name plus .xlsx. The full target path is rebuilt
                    // from CurDiertory and FileName after OK.
                    saveFileDlg.FolderOnly = true;
                    saveFileDlg.ButtonOpenText = UITools.GTR("确定");
                    saveFileDlg.EditBoxLabelName = UITools.GTR("默认名称");
                    saveFileDlg.FileName = robotName + ".xlsx";
                    saveFileDlg.FileFilters = new List<string> { UITools.GTR("机型参数模板文件({0})"), ".xlsx" };
                    if (saveFileDlg.ShowDialog() == DialogResult.OK)     //获得文件目录
                    {
                        strFilePath = Path.Combine(saveFileDlg.CurDiertory, saveFileDlg.FileName);
                        if (File.Exists(strFilePath))
                        {
                            // The {0} placeholder is replaced by text substitution rather than
                            // string.Format. A translated message without {0} is therefore shown
                            // unchanged instead of throwing.
                            var ret = MessageBox.Show(UITools.GTR("{0}已存在，是否覆盖文件?").Replace("{0}", strFilePath??""),
                                UITools.GTR("提示"), MessageBoxButtons.YesNo,
                                MessageBoxIcon.Warning);
                            if (ret != DialogResult.Yes)
                            {
                                return false;
                            }
                        }
                        // 开始导出
                        this.exportRobotParamCsv(strFilePath, robotFilePath);

                        CommFunClass.ShowDialogOK(UITools.GTR("机型参数文件保存成功！"), MessageBoxIcon.Information);
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from reading the JSON, updating indexes or writing the workbook
                    // all end here and are logged, and the user sees a generic message.
                    Logger.LogMessage(ex.ToString());
                    CommFunClass.ShowDialogOK(UITools.GTR("文件处理失败，请联系厂家处理！"), MessageBoxIcon.Information);
                }

            }
            // Also returns true after an exception was caught and reported, so the result does not
            // mean the file was written.
            return true;
        }

        /// <summary>
        /// 导出全部机型文件
        /// </summary>
        /// <param name="robotNames"></param>
        /// <param name="robotFilePath"></param>
        private async void ExportAllRobotFile(List<string> robotNames, string robotFilePath)
        {
            // The method is async void, so nothing outside can observe its failure. All awaited
            // work sits inside this try, and the wait form is created before it so the catch can
            // close it.
            WaitFormCustom waitFormCustom = new WaitFormCustom(this.ParentForm);
            try
            {
                string tgtDirName = "";

                // Disposed by the using block below, whether or not a folder is chosen.
                FolderBrowserDialog folder = new FolderBrowserDialog()
                {
                    ShowNewFolderButton = true
                };
                using (folder)
                {
                    folder.Description = UITools.GTR("请选择文件路径");
                    if (folder.ShowDialog() == DialogResult.OK)
                    {
                        tgtDirName = folder.SelectedPath;
                    }
                    else
                    {
                        // Returning here is safe only because the wait form has not been shown
                        // yet.
                        return;
                    }
                }
                // Shown on the UI thread only after a folder was chosen, so the cancel path never
                // has a form to close.
                waitFormCustom.ShowForm(UITools.GTR("导出参数模板库"), UITools.GTR("正在导出..."));
                // Task.Run moves the file work off the UI thread. The await resumes on the UI
                // thread, where the wait form is closed and the dialogs are shown. The first model
                // that throws ends the loop, and workbooks already written stay on disk.
                await System.Threading.Tasks.Task.Run(() =>
                {
                    // 循环导出
                    foreach (string robotName in robotNames)
                    {
                        // Paths are joined with "/" and the file name is fixed, instead of using
                        // GetRobotFilePathByParentPath as the single-model export does.
                        this.exportRobotParamCsv(tgtDirName + "/" + robotName + ".xlsx", robotFilePath + "/" + robotName + "/MachineParamsUI.json");
                    }
                });
                waitFormCustom.CloseForm();
                CommFunClass.ShowDialogOK(UITools.GTR("参数模板库导出成功！"), MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Closes the wait form on failure too, before the error is logged and shown.
                waitFormCustom.CloseForm();
                Logger.LogMessage(ex.ToString());
                CommFunClass.ShowDialogOK(ex.Message, UITools.GTR("导出失败"), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 机型参数文件输出(Excel文件格式)
        /// </summary>
        private bool exportRobotParamCsv(string strFilePath, string robotFilePath)
        {
            // Always returns true, and neither caller reads the result.
            string strOutFile = strFilePath;
            string file = JsonHelper.ReadDataFromFile(robotFilePath);
            // If the JSON text is null, deserialization gives null. Then neither the index update
            // nor the workbook happens, and no file is written.
            List<RobotParamNode> items = JsonConvert.DeserializeObject<List<RobotParamNode>>(file);
            if (items != null)
            {
                // The shared flat list is cleared for each file. Because of this, exports must not
                // run concurrently, and the export-all loop runs them one after another on a
                // single background task.
                _RobotParamNodeListFromCsv.Clear();
                for (int i = 0; i < items.Count; i++)
                {
                    // Top-level nodes are renumbered 1, 2, 3 in list order on every export, and
                    // their sub-index is reset to -1 so setIndexs treats them like any unnumbered
                    // node. These two writes alone do not set _bUpdateMachineParamsUI.
                    items[i].Indexes = i + 1;
                    items[i].SubIndexes = -1;
                    // Example: if a node's children already hold sub-indexes 2 and 5, the counter
                    // starts at 6, and the next unnumbered typed node gets 6, then 7. With no
                    // sub-indexes present the maximum stays 0 and the counter starts at 1.
                    this.m_IndexsCount = this.getMaxSubIndexes(new List<RobotParamNode>() { items[i] }) + 1;
                    // m_IndexsCount restarts after the highest sub-index already present in each
                    // top-level node, so new sub-indexes are numbered per top-level index, starting
                    // from 1 when none exist, in depth-first order.
                    this.setIndexs(new List<RobotParamNode>() { items[i] }, items[i].Indexes);
                }
                // The new indexes are saved to the source JSON before the sheet is built, so later
                // exports produce the same numbering. This runs only when setIndexs actually
                // assigned something.
                if (_bUpdateMachineParamsUI)
                {
                    // The file is rewritten with indentation. Top-level Indexes are written as
                    // renumbered above.
                    JsonHelper.WriteDataToFile(items, robotFilePath, Formatting.Indented);
                    _bUpdateMachineParamsUI = false;
                }

                // Builds and writes the workbook from the flat list that setIndexs just filled, in
                // that list's order.
                this.getDataTableFromCsv(strOutFile);
            }

            return true;
        }

        /// <summary>
        /// Recursive maximum of SubIndexes over a subtree. The running value starts at 0, so
        /// negative sub-indexes and null child lists contribute 0.
        /// </summary>
        private long getMaxSubIndexes(List<RobotParamNode> Items)
        {
            long max = 0;
            if (Items == null) return max;
            foreach (var item in Items)
            {
                max = Math.Max(max, Math.Max(item.SubIndexes, this.getMaxSubIndexes(item.Items)));
            }
            return max;
        }

        /// <summary>
        /// 数据复制
        /// </summary>
        /// <param name="Items"></param>
        /// <param name="Index"></param>
        private void setIndexs(List<RobotParamNode> Items, long Index)
        {
            // Walks the subtree in preorder. A node takes the top-level Index only when its own
            // Indexes is negative, and existing non-negative indexes are kept.
            if (Items == null) return;

            foreach (var item in Items)
            {
                if (item.Indexes < 0)
                {
                    item.Indexes = Index;
                    _bUpdateMachineParamsUI = true;
                }

                // Nodes typed UnKnown keep sub-index -1. That later gives them an empty sub-index
                // cell and no element rows.
                if (item.SubIndexes < 0 && item.DataType != RobotParamDataType.UnKnown)
                {
                    item.SubIndexes = this.m_IndexsCount;
                    m_IndexsCount++;
                    _bUpdateMachineParamsUI = true;
                }
                // Each node is appended before its children, so the flat list, and with it the
                // sheet's row order, follows depth-first preorder.
                this._RobotParamNodeListFromCsv.Add(item);
                this.setIndexs(item.Items, Index);// 迭代查找
            }
        }

        /// <summary>
        /// 获取数据表格
        /// </summary>
        private void getDataTableFromCsv(string strOutFile)
        {
            // The table name is the same translated text that names the sheet on export and on
            // import.
            System.Data.DataTable dataTable = new System.Data.DataTable(UITools.GTR("数据模板"));
            // Import looks columns up by these exact translated headers, so export and import must
            // run under the same UI language, and the column order must match the newData[0..16]
            // assignments below.
            dataTable.Columns.Add("id");
            dataTable.Columns.Add(UITools.GTR("索引号"));
            dataTable.Columns.Add(UITools.GTR("子索引号"));
            dataTable.Columns.Add(UITools.GTR("参数名称"));
            dataTable.Columns.Add(UITools.GTR("路径"));
            dataTable.Columns.Add(UITools.GTR("参数定义的路径"));
            dataTable.Columns.Add(UITools.GTR("默认值"));
            dataTable.Columns.Add(UITools.GTR("修改值"));
            dataTable.Columns.Add(UITools.GTR("最小值"));
            dataTable.Columns.Add(UITools.GTR("最大值"));
            dataTable.Columns.Add(UITools.GTR("对象类型"));
            dataTable.Columns.Add(UITools.GTR("数据长度"));
            dataTable.Columns.Add(UITools.GTR("数据类型"));
            dataTable.Columns.Add(UITools.GTR("是否随版本升级"));
            dataTable.Columns.Add(UITools.GTR("是否随版本刷机"));
            dataTable.Columns.Add(UITools.GTR("机器人参数值类型"));
            dataTable.Columns.Add(UITools.GTR("备注"));
            foreach (RobotParamNode param in this._RobotParamNodeListFromCsv)
            {
                // Values whose text length reaches Int16.MaxValue are left out of the sheet
                // entirely, so they never appear in the workbook and are never written back on
                // import.
                if (param.Value != null && param.Value.ToString().Length >= Int16.MaxValue)
                {
                    continue;
                }
                string subId = "";
                var newData = dataTable.NewRow();
                // The id cell is what importRobotParam later matches against node IDs as text.
                newData[0] = param.ID;
                // Four hex digits with a 0x prefix, for example index 3 becomes 0x0003.
                // getModelListFromExcel compares this text exactly when it gathers array elements.
                newData[1] = string.Format("0x{0:X4}", param.Indexes);
                if (param.SubIndexes > -1)
                {
                    // The stored SubIndexes is multiplied by 256 in place, so the low byte becomes
                    // the element slot. Example: sub-index 3 becomes 0x000300, and array elements
                    // follow as 0x000301, 0x000302 and so on. This mutates the node, so running
                    // this twice on the same list would scale the value again.
                    param.SubIndexes = param.SubIndexes * 256;
                    subId = string.Format("0x{0:X6}", param.SubIndexes);
                }
                else
                {
                    subId = "";
                }
                newData[2] = subId;
                newData[3] = param.Name;
                newData[4] = param.NamePath;
                newData[5] = param.DefinitionPath;
                // The default-value column carries the node's current Value, which import falls
                // back to for array elements left unedited.
                newData[6] = param.Value;
                // The "modified value" column is left empty on purpose. On import, only rows where
                // the user filled it in are applied.
                newData[7] = null;
                newData[8] = param.MinValue;
                newData[9] = param.MaxValue;
                newData[10] = param.ObjectType;
                newData[11] = param.DataLength;
                newData[12] = param.DataType;
                newData[13] = param.Update;
                newData[14] = param.Install;
                newData[15] = param.RobotParamValueType;
                newData[16] = param.Remark;
                // For array types newData is only a template and is never added itself, so the
                // table holds just the numbered element rows.
                if (param.DataType == RobotParamDataType.IntArray ||
                    param.DataType == RobotParamDataType.StringArray ||
                    param.DataType == RobotParamDataType.FloatArray ||
                    param.DataType == RobotParamDataType.UIntArray)
                {
                    // Int, string, float and contact arrays are all parsed as List<object> here. Each
                    // element becomes its own row that copies all 17 columns of the parent row and
                    // replaces only the sub-index and default value.
                    List<object> values = JsonConvert.DeserializeObject<List<object>>(param.Value.ToString());
                    for (int i = 0; i < values.Count; i++)
                    {
                        var newObj = dataTable.NewRow();
                        for (int j = 0; j < 17; j++)
                        {
                            newObj[j] = newData[j];
                        }
                        // Element rows number from 1 (base + i + 1), so a low byte of 00 marks the
                        // parent row and import skips it.
                        subId = string.Format("0x{0:X6}", param.SubIndexes + i + 1);
                        newObj[2] = subId;
                        newObj[6] = values[i];
                        dataTable.Rows.Add(newObj);
                    }
                }
                else if (param.DataType == RobotParamDataType.DoubleArray ||
                    param.DataType == RobotParamDataType.DoubleArray)
                {
                    // Double arrays are parsed as numbers, so each element cell holds a double.
                    // Example: Value [1.5,2] at sub-index 0x000300 gives rows 0x000301 with 1.5
                    // and 0x000302 with 2.
                    List<double> values = JsonConvert.DeserializeObject<List<double>>(param.Value.ToString());
                    for (int i = 0; i < values.Count; i++)
                    {
                        var newObj = dataTable.NewRow();
                        for (int j = 0; j < 17; j++)
                        {
                            newObj[j] = newData[j];
                        }
                        subId = string.Format("0x{0:X6}", param.SubIndexes + i + 1);
                        newObj[2] = subId;
                        newObj[6] = values[i];
                        dataTable.Rows.Add(newObj);
                    }
                }
                else
                {
                    // Non-array nodes, including group nodes whose sub-index stays -1, produce a
                    // single row with an empty sub-index cell.
                    dataTable.Rows.Add(newData);
                }
            }

            // NPIOExcelHelper is used as one shared instance, so the file name must be set before
            // the table is written. The sheet gets the translated name that importRobotParam reads
            // back.
            NPIOExcelHelper.GetInstance().SetExcelFileName(strOutFile);
            NPIOExcelHelper.GetInstance().DataTableToExcel(dataTable, UITools.GTR("数据模板"), true);
        }

        /// <summary>
        /// Replaces the selection only when the dialog returns OK. Cancelling keeps the earlier
        /// file list and directory.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // The open-file dialog comes from the main view presenter service found through
            // ServiceLocator, and is disposed by the using block.
            var serviceLocator = ServiceLocator.Instance().GetService<IMainViewPresenterService>();

            using (var openFileDlg = serviceLocator.CreateOpenFileDlg())
            {
                try
                {
                    openFileDlg.Caption = UITools.GTR("导入机型参数文件");
                    openFileDlg.ButtonOpenText = UITools.GTR("导入");
                    openFileDlg.FileFilters = new List<string> { UITools.GTR("机型参数模板2007({0})"), ".xlsx" };

                    if (openFileDlg.ShowDialog() != DialogResult.OK)
                        return;

                    // The names are treated as bare file names. importRobotParam joins them with
                    // _strFilePath and also takes the model name from them.
                    _ImportFileList = openFileDlg.FileNameList;
                    // Every selected file is assumed to sit in this single directory, and the
                    // trailing backslash is needed because the path is built by simple
                    // concatenation.
                    _strFilePath = openFileDlg.CurDiertory + "\\";
                    if (_ImportFileList != null)
                        inputFileListBox.Text = string.Join(",", _ImportFileList);
                }
                catch (Exception ex)
                {
                    // Errors are only logged, and no message is shown to the user.
                    Logger.LogException(ex);
                }
            }
        }

        /// <summary>
        /// Runs synchronously on the UI thread, one workbook after another, between showing and
        /// closing the wait form.
        /// </summary>
        private void ImportButton_Click(object sender, EventArgs e)
        {
            if (_ImportFileList == null || _ImportFileList.Count == 0)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("请先打开参数Excel文件！"), MessageBoxIcon.Information);
                return;
            }
            // Created and shown only after the empty-list check, so the early return has no form
            // to close.
            WaitFormCustom waitFormCustom = new WaitFormCustom(this.ParentForm);
            waitFormCustom.ShowForm(UITools.GTR("导入参数模板文件"), UITools.GTR("正在导入..."));
            bool _result = true;
            // Starts at 1 so the first progress text shows file 1.
            int nImportParamsCount = 1;
            foreach (string fileName in _ImportFileList)
            {
                try
                {
                    // The counter is incremented while the message is built, so the progress text
                    // reads 1 of N, 2 of N and so on.
                    waitFormCustom.UpdateDescription(UITools.GTR("更新第{0}个/总共{1}个").Replace("{0}", (nImportParamsCount++).ToString()??"").Replace("{1}", (_ImportFileList.Count).ToString()??""));
                    // Passes the directory saved by btnOpen_Click, which importRobotParam joins
                    // with each file name.
                    importRobotParam(fileName, _strFilePath);
                }
                catch (Exception ex)
                {
                    // A failure in one file is logged and import moves on to the rest, so files
                    // already imported stay written.
                    _result = false;
                    Logger.LogError(UITools.GTR("导入参数模板文件{0}有误,{1}").Replace("{0}", fileName??"").Replace("{1}", ex.ToString()??""));
                }
            }
            waitFormCustom.CloseForm();
            if (_result)
                CommFunClass.ShowDialogOK(UITools.GTR("参数模板库导入成功！"), MessageBoxIcon.Information);
            else
                CommFunClass.ShowDialogOK(UITools.GTR("参数模板库导入有失败，查看日志！"), MessageBoxIcon.Information);
        }

        /// <summary>
        /// 参数导入
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="_strFilePath"></param>
        private void importRobotParam(string fileName, string _strFilePath)
        {
            List<RobotParamNode> _RobotParamNodeList = new List<RobotParamNode>();

            // The target JSON is found from the workbook name with ".xlsx" removed, so an imported
            // file must keep the model name it was exported under.
            string filePath = RobotParamHelper.GetRobotFilePathByParentPath(GlobalRobotLibData.CurrentRobotParamPath, fileName.Replace(".xlsx", ""));
            // A JSON text of null yields a null list, and setRobotParamNodeFromIndex then returns
            // without applying any row.
            string file = JsonHelper.ReadDataFromFile(filePath);
            List<RobotParamNode> items = JsonConvert.DeserializeObject<List<RobotParamNode>>(file);

            // The workbook path is the saved directory plus the bare file name.
            NPIOExcelHelper.GetInstance().SetExcelFileName(_strFilePath + fileName);
            // The sheet is looked up by the translated template name. A null table ends this file
            // before any JSON write.
            DataTable dataTable = NPIOExcelHelper.GetInstance().ExcelToDataTable(UITools.GTR("数据模板"), true);
            if (dataTable == null)
                return;

            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                // The id text is matched against node IDs by setRobotParamNodeFromIndex.
                string id = dataTable.Rows[i]["id"].ToString();
                string value = dataTable.Rows[i][UITools.GTR("修改值")].ToString();

                Trace.WriteLine(id + "->" + value);
                // Rows without a modified value are skipped, which is why export leaves that
                // column empty.
                if (string.IsNullOrWhiteSpace(value) || value == "null")
                {
                    continue;
                }
                string strType = dataTable.Rows[i][UITools.GTR("数据类型")].ToString();
                // The raw cell object is kept for non-array rows. setRobotParamNodeFromIndex
                // converts it later by the node's data type.
                object jValue = dataTable.Rows[i][UITools.GTR("修改值")];
                RobotParamNode robotParamNode = new RobotParamNode();
                // Array parameters are recognised by "Array" appearing in the data type text. Only
                // the parent-level or first element row with a non-zero low byte triggers the
                // gathering of all element rows. Rows whose low byte is 00 are skipped.
                if (strType.IndexOf("Array") > -1)
                {
                    int strIndex = 0;
                    string strIndexes = dataTable.Rows[i][UITools.GTR("索引号")].ToString();
                    string strSubIndex = dataTable.Rows[i][UITools.GTR("子索引号")].ToString();
                    // An Array row with a blank sub-index leaves robotParamNode.Value null, and
                    // setRobotParamNodeFromIndex treats that as nothing to apply.
                    if (!string.IsNullOrWhiteSpace(strSubIndex) && strSubIndex != "null")
                    {
                        strSubIndex = strSubIndex.Replace("0x", "");
                        // Example: "0x000302" loses its prefix to "000302", which parses as hex
                        // 770, and 770 & 0xff gives slot 2.
                        strIndex = int.Parse(strSubIndex, System.Globalization.NumberStyles.HexNumber);
                        // The low byte is the element slot. Example: 0x000302 gives subId 2 and
                        // base 0x0003.
                        int subId = strIndex & 0xff;
                        if (subId > 0)
                        {
                            // Receives the sub-index without 0x, plus the row's index text, so it
                            // can find every element row of the same array.
                            List<ParamExcel> tlist = getModelListFromExcel(strSubIndex, dataTable, strIndexes);
                            if (tlist == null || tlist.Count == 0)
                            {
                                // Stops importing this file without writing the JSON, so edits
                                // from earlier rows in the same workbook are discarded.
                                CommFunClass.ShowDialogOK(UITools.GTR("导入失败，请查看日志！"), MessageBoxIcon.Information);
                                throw new InvalidDataException("Array elements not found for id " + id);
                            }
                            // Values keep the row order in which getModelListFromExcel met them,
                            // not a sort by slot.
                            List<double> values = tlist.Select(p => p.Value).ToList();
                            if (strType.ToLower().IndexOf("int") > -1)
                            {
                                // When the type name contains "int", values are truncated toward
                                // zero, so 2.9 becomes 2.
                                List<int> objValue = values.Select(p => (int)p).ToList();
                                robotParamNode.Value = objValue;
                            }
                            else
                            {
                                robotParamNode.Value = values;
                            }
                            // Per-element limits are stored as one comma-joined string, for
                            // example "0,0,-5".
                            robotParamNode.MaxValue = string.Join(",", tlist.Select(p => p.MaxValue).ToList());
                            robotParamNode.MinValue = string.Join(",", tlist.Select(p => p.MinValue).ToList());
                            // Skips past the element rows just consumed, so each array is applied
                            // once. This assumes its element rows are contiguous and in slot
                            // order, with the current row at slot subId.
                            i = Math.Max(i, i + values.Count - subId);
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
                else
                {
                    // Non-array rows carry their own min and max text, which
                    // setRobotParamNodeFromIndex applies only when not blank or "null".
                    robotParamNode.Value = jValue;
                    robotParamNode.MaxValue = dataTable.Rows[i][UITools.GTR("最大值")].ToString();
                    robotParamNode.MinValue = dataTable.Rows[i][UITools.GTR("最小值")].ToString();
                }
                // The result is ignored, so a row whose id matches no node changes nothing.
                this.setRobotParamNodeFromIndex(items, id, robotParamNode);
            }

            // The whole model file is rewritten even when no row had a modified value.
            JsonHelper.WriteDataToFile(items, filePath, Formatting.Indented);
            // Releases the shared Excel helper after the JSON is written, ready for the next file
            // to set its own name.
            NPIOExcelHelper.GetInstance().Dispose();
        }

        /// <summary>
        /// 从Excel获取List
        /// </summary>
        /// <param name="strId"></param>
        /// <param name="dataTable"></param>
        /// <param name="strIndexes"></param>
        /// <returns></returns>
        private List<ParamExcel> getModelListFromExcel(string strId, DataTable dataTable, string strIndexes)
        {
            // Scans the whole table for each array. With n array rows this is about n times the
            // table size.
            List<ParamExcel> list = new List<ParamExcel>();
            // Drops the last two hex digits to get the prefix shared by every element row.
            // Example: "000302" gives "0x0003". The match is a substring test combined with an
            // exact index-column match.
            string strNewId = "0x" + strId.Substring(0, strId.Length - 2);
            List<double> values = new List<double>();
            Dictionary<int, double> dict = new Dictionary<int, double>();
            // Each row is handled in its own try, so a row that fails to parse is logged and left
            // out while the scan continues.
            for (int j = 0; j < dataTable.Rows.Count; j++)
            {
                try
                {
                    string subIndex = dataTable.Rows[j][UITools.GTR("子索引号")].ToString();
                    string Indexes = dataTable.Rows[j][UITools.GTR("索引号")].ToString();
                    if (subIndex.IndexOf(strNewId) > -1 && Indexes == strIndexes)
                    {
                        // Example: "0x000302" with prefix "0x0003" removed leaves "02", which
                        // parses as slot 2 and is stored under key 1.
                        string strSubId = subIndex.Replace(strNewId, "");
                        int index = int.Parse(strSubId, System.Globalization.NumberStyles.HexNumber);
                        if (index < 1)
                        {
                            Console.WriteLine("");
                        }
                        string sValue = dataTable.Rows[j][UITools.GTR("修改值")].ToString();
                        // Element rows without a modified value fall back to their default, so the
                        // whole array is always written back, not only the edited elements.
                        if (string.IsNullOrWhiteSpace(sValue) || sValue == "null")
                        {
                            sValue = dataTable.Rows[j][UITools.GTR("默认值")].ToString();
                        }
                        double valueTemp;
                        // One non-numeric element aborts the whole array with null.
                        // importRobotParam then shows a message and throws, so that workbook
                        // writes nothing.
                        if (!double.TryParse(sValue, out valueTemp))
                        {
                            Logger.LogMessage("Invalid array element value: " + sValue);
                            return null;
                        }
                        string sMinValue = dataTable.Rows[j][UITools.GTR("最小值")].ToString();
                        string sMaxValue = dataTable.Rows[j][UITools.GTR("最大值")].ToString();
                        // If a duplicate slot makes dict.Add throw, that row is logged and
                        // skipped, and it does not appear in the result list.
                        dict.Add(index - 1, valueTemp);
                        list.Add(new ParamExcel()
                        {
                            Value = valueTemp,
                            MinValue = sMinValue == "null" ? string.Empty : sMinValue,
                            MaxValue = sMaxValue == "null" ? string.Empty : sMaxValue
                        }
                        );
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogMessage(ex.ToString());
                }
            }
            return list;
        }

        /// <summary>
        /// Returns false once the node whose ID matches has been updated, and true if no match was
        /// found. Only the first match in depth-first order is changed. A null Value means nothing
        /// is applied.
        /// </summary>
        private bool setRobotParamNodeFromIndex(List<RobotParamNode> originalData, string strIndex, RobotParamNode robotParamNode)
        {
            // A null tree or a null Value counts as not found, and nothing is changed.
            if (originalData == null || robotParamNode.Value == null)
                return true;

            for (int i = 0; i < originalData.Count; i++)
            {
                // IDs are compared as text against the workbook's id cell, so both sides must
                // format the ID the same way.
                string id = originalData[i].ID.ToString();
                if (id == strIndex)
                {
                    // Variable, non-bool nodes are converted from text to the node's own data
                    // type. Everything else takes the imported object as it is.
                    if (originalData[i].ObjectType == RobotParamObjectType.Simple &&
                        originalData[i].DataType != RobotParamDataType.UnKnown)
                    {
                        originalData[i].Value =
                            RobotParamTypeHelper.GetValueByString(robotParamNode.Value.ToString(), originalData[i].DataType);
                    }
                    else
                    {
                        // Array nodes receive the List<int> or List<double> built by
                        // importRobotParam, and other object types receive the raw cell object.
                        originalData[i].Value = robotParamNode.Value;
                    }
                    // Blank or "null" limits keep the existing ones, so clearing a cell in Excel
                    // cannot remove a limit.
                    if (!string.IsNullOrWhiteSpace(robotParamNode.MaxValue) && robotParamNode.MaxValue != "null")
                        originalData[i].MaxValue = robotParamNode.MaxValue;
                    if (!string.IsNullOrWhiteSpace(robotParamNode.MinValue) && robotParamNode.MinValue != "null")
                        originalData[i].MinValue = robotParamNode.MinValue;

                    return false;
                }
                else
                {
                    if (originalData[i].Items != null)
                    {
                        // Descends only when the current node does not match, so the children of a
                        // matched node are never searched.
                        bool ret = this.setRobotParamNodeFromIndex(originalData[i].Items, strIndex, robotParamNode);
                        if (!ret)
                        {
                            return false;
                        }
                    }
                }

            }
            return true;
        }
        #endregion

        #region 组件设计器生成的代码

        private InoRadioButton radioButton_ExportAll;
        private InoRadioButton radioButton_ExportOne;
        private InoGroupControl groupBox1;
        private InoGroupControl groupBox2;
        private InoButton btnOpen;
        private System.Windows.Forms.TextBox inputFileListBox;
        private InoLabelControl label1;
        private InoComboBoxEdit comboRobotName;
        private InoButton Exportbutton;
        private InoButton ImportButton;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private InoTableLayoutPanel inoTableLayoutPanel3;
        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer components when disposing, then lets the base control dispose its
        /// child controls.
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
        /// Builds the export group and the import group inside a two-column layout and wires the
        /// click and radio handlers. Export-all starts checked and the model combo box starts
        /// hidden. All visible texts pass through UITools.GTR, so they take the UI language active
        /// when the control is built.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioButton_ExportAll = new InoRadioButton();
            this.radioButton_ExportOne = new InoRadioButton();
            this.groupBox1 = new InoGroupControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.Exportbutton = new InoButton();
            this.comboRobotName = new InoComboBoxEdit();
            this.groupBox2 = new InoGroupControl();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            this.inputFileListBox = new System.Windows.Forms.TextBox();
            this.ImportButton = new InoButton();
            this.label1 = new InoLabelControl();
            this.btnOpen = new InoButton();
            this.inoTableLayoutPanel3 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboRobotName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            this.inoTableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButton_ExportAll
            // 
            this.radioButton_ExportAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButton_ExportAll.AutoSize = true;
            this.radioButton_ExportAll.Checked = true;
            this.radioButton_ExportAll.Location = new System.Drawing.Point(5, 5);
            this.radioButton_ExportAll.Margin = new System.Windows.Forms.Padding(5);
            this.radioButton_ExportAll.Name = "radioButton_ExportAll";
            this.radioButton_ExportAll.Size = new System.Drawing.Size(145, 18);
            this.radioButton_ExportAll.TabIndex = 19;
            this.radioButton_ExportAll.TabStop = true;
            this.radioButton_ExportAll.Text = UITools.GTR("导出所有机型参数模板");
            this.radioButton_ExportAll.UseVisualStyleBackColor = true;
            this.radioButton_ExportAll.CheckedChanged += new System.EventHandler(this.radioButton_ExportAll_CheckedChanged);
            // 
            // radioButton_ExportOne
            // 
            this.radioButton_ExportOne.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButton_ExportOne.AutoSize = true;
            this.radioButton_ExportOne.Location = new System.Drawing.Point(5, 33);
            this.radioButton_ExportOne.Margin = new System.Windows.Forms.Padding(5);
            this.radioButton_ExportOne.Name = "radioButton_ExportOne";
            this.radioButton_ExportOne.Size = new System.Drawing.Size(145, 18);
            this.radioButton_ExportOne.TabIndex = 20;
            this.radioButton_ExportOne.Text = UITools.GTR("导出单个机型参数模板");
            this.radioButton_ExportOne.UseVisualStyleBackColor = true;
            this.radioButton_ExportOne.CheckedChanged += new System.EventHandler(this.radioButton_ExportOne_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.inoTableLayoutPanel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(5, 5);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox1.Size = new System.Drawing.Size(653, 156);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.Text = UITools.GTR("导出参数模板");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.Exportbutton, 1, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.radioButton_ExportOne, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.comboRobotName, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.radioButton_ExportAll, 1, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 5;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(639, 121);
            this.inoTableLayoutPanel1.TabIndex = 23;
            // 
            // Exportbutton
            // 
            this.Exportbutton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Exportbutton.AutoSize = true;
            this.Exportbutton.Location = new System.Drawing.Point(5, 91);
            this.Exportbutton.Margin = new System.Windows.Forms.Padding(5);
            this.Exportbutton.MinimumSize = new System.Drawing.Size(80, 25);
            this.Exportbutton.Name = "Exportbutton";
            this.Exportbutton.Size = new System.Drawing.Size(96, 25);
            this.Exportbutton.TabIndex = 22;
            this.Exportbutton.Text = UITools.GTR("导出");
            this.Exportbutton.UseVisualStyleBackColor = true;
            this.Exportbutton.Click += new System.EventHandler(this.Exportbutton_Click);
            // 
            // comboRobotName
            // 
            this.comboRobotName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboRobotName.Location = new System.Drawing.Point(5, 61);
            this.comboRobotName.Margin = new System.Windows.Forms.Padding(5);
            this.comboRobotName.Name = "comboRobotName";
            this.comboRobotName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboRobotName.Size = new System.Drawing.Size(438, 20);
            this.comboRobotName.TabIndex = 21;
            this.comboRobotName.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox2.Controls.Add(this.inoTableLayoutPanel2);
            this.groupBox2.Location = new System.Drawing.Point(5, 171);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox2.Size = new System.Drawing.Size(653, 129);
            this.groupBox2.TabIndex = 22;
            this.groupBox2.Text = UITools.GTR("导入参数文件");
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.ColumnCount = 4;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.inputFileListBox, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.btnOpen, 1, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.ImportButton, 1, 2);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 4;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(639, 94);
            this.inoTableLayoutPanel2.TabIndex = 24;
            // 
            // inputFileListBox
            // 
            this.inputFileListBox.Location = new System.Drawing.Point(3, 27);
            this.inputFileListBox.Name = "inputFileListBox";
            this.inputFileListBox.ReadOnly = true;
            this.inputFileListBox.Size = new System.Drawing.Size(536, 22);
            this.inputFileListBox.TabIndex = 1;
            // 
            // ImportButton
            // 
            this.ImportButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ImportButton.AutoSize = true;
            this.ImportButton.Location = new System.Drawing.Point(547, 64);
            this.ImportButton.Margin = new System.Windows.Forms.Padding(5);
            this.ImportButton.MinimumSize = new System.Drawing.Size(80, 25);
            this.ImportButton.Name = "ImportButton";
            this.ImportButton.Size = new System.Drawing.Size(87, 25);
            this.ImportButton.TabIndex = 23;
            this.ImportButton.Text = UITools.GTR("导入");
            this.ImportButton.UseVisualStyleBackColor = true;
            this.ImportButton.Click += new System.EventHandler(this.ImportButton_Click);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Margin = new System.Windows.Forms.Padding(5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = UITools.GTR("参数Excel文件：");
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOpen.AutoSize = true;
            this.btnOpen.Location = new System.Drawing.Point(547, 29);
            this.btnOpen.Margin = new System.Windows.Forms.Padding(5);
            this.btnOpen.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(87, 25);
            this.btnOpen.TabIndex = 2;
            this.btnOpen.Text = UITools.GTR("打开");
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // inoTableLayoutPanel3
            // 
            this.inoTableLayoutPanel3.AutoSize = true;
            this.inoTableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel3.ColumnCount = 2;
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.Controls.Add(this.groupBox1, 0, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.groupBox2, 0, 1);
            this.inoTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel3.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel3.Name = "inoTableLayoutPanel3";
            this.inoTableLayoutPanel3.RowCount = 3;
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.Size = new System.Drawing.Size(663, 305);
            this.inoTableLayoutPanel3.TabIndex = 23;
            // 
            // RobotParamInOutExcelView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel3);
            this.DoubleBuffered = true;
            this.Name = "RobotParamInOutExcelView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(673, 315);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboRobotName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            this.inoTableLayoutPanel3.ResumeLayout(false);
            this.inoTableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
