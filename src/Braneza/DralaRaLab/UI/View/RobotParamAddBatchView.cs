/*
 * Adds one leaf parameter under the currently selected parameter
 * (GlobalRobotLibData.CurrentRobotParam) to many robot models at once. The constructor puts a
 * RobotNameListView into panelRobotNameList and fills the data-type and update-type combos.
 * Picking a data type places a RobotParamValueBase editor in panelMain. The radio buttons choose
 * between two paths. Add sends one value to CommonHelper.AddBatchRobotParam for every checked
 * model, while Import reads a value for each model from an Excel file and writes it straight into
 * that model's JSON file. Both paths first pass isAllowAdd, and both take the node's ID and
 * NamePath from labelParamNamePath, which textName_Leave fills in.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class RobotParamAddBatchView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Title of the dialogs shown when validation or the add fails.
        /// </summary>
        private string failTitle = UITools.GTR("新增失败");

        /// <summary>
        /// Set from the DocumentInfo tag; a direct cast, so a tag of another non-null type throws
        /// InvalidCastException.
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// 当前参数类型
        /// </summary>
        private RobotParamDataType _dataType;

        /// <summary>
        /// 更新类型
        /// </summary>
        private RobotParamUpdateType _updateType;

        /// <summary>
        /// 上一个的数值类型，用于存放判断view切换的判断条件
        /// </summary>
        private RobotParamValueType _lastRobotParamValueType;

        /// <summary>
        /// Tree of robot models; only checked nodes whose "Level" value is "2" give the model names
        /// used by both add paths.
        /// </summary>
        private RobotNameListView robotNameListView;

        /// <summary>
        /// InitializeComponent must run first, because it creates panelRobotNameList, which the
        /// model list is then added to.
        /// </summary>
        public RobotParamAddBatchView(DocumentInfo param)
        {
            Controller = (Controller)param.Tag;
            InitializeComponent();            
            robotNameListView = new RobotNameListView();

            this.panelRobotNameList.Controls.Add(robotNameListView);

            initUi(param);
        }

        private void initUi(DocumentInfo param)
        {
            Controller c = param.Tag as Controller;

            this.Name = param.Name;
            this.Text = param.Text;

            // Both buttons start hidden; setting radioButtonSame.Checked afterwards raises its
            // CheckedChanged handler, which makes btnAdd visible.
            this.btnAdd.Visible = false;
            this.btnImport.Visible = false;
            this.radioButtonSame.Checked = true;

            // The full path label stays empty until textName loses focus for the first time.
            this.labelParamNamePath.Text = "";
            this.labelParamName.Text = GlobalRobotLibData.CurrentRobotParam.NamePath;

            var source = EnumModelClass.GetAllEnumValues<EnumModelClass, RobotParamDataType>();
            // Drops the data-type entries whose integer value is not above zero; the update-type
            // combo keeps every entry.
            source = source.Where(p => p.valueInt > 0).ToList();

            UIHelper.InitComboBox(this.comboDataType, source);
            UIHelper.InitComboBox(this.comboUpdate, EnumModelClass.GetAllEnumValues<EnumModelClass, RobotParamUpdateType>());

        }

        #region event Handler

        /// <summary>
        /// Joins the parent path and the typed name with "-&gt;". For example, parent "A-&gt;B" and
        /// name "C" give "A-&gt;B-&gt;C". This text later becomes the node's NamePath and the
        /// source of its ID.
        /// </summary>
        private void textName_Leave(object sender, EventArgs e)
        {
            this.labelParamNamePath.Text = this.labelParamName.Text + "->" + this.textName.Text;
        }

        /// <summary>
        /// Keeps panelMain in step with the chosen data type. Types that map to the same value type
        /// reuse the current editor, and any other type replaces the editor.
        /// </summary>
        private void comboDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            var combo = sender as DevExpress.XtraEditors.ComboBoxEdit;
            if (combo == null)
                return;

            var enumModelClass = combo.SelectedItem as EnumModelClass;
            if (enumModelClass == null)
                return;

            this._dataType = (RobotParamDataType)enumModelClass.valueInt;
            // Several data types can share one value type, and that shared value type decides
            // whether the editor can be kept.
            var newRobotParamValueType = RobotParamTypeHelper.GetRobotParamValueType(_dataType);

            if (isPanelMainHasChild())
            {
                var robotParamValueBase = this.panelMain.Controls[0] as RobotParamValueBase;
                if (robotParamValueBase == null)
                    return;

                // Same kind of editor as before, so the existing one only has its data type and
                // text box settings updated in place.
                if (newRobotParamValueType == this._lastRobotParamValueType)
                {
                    robotParamValueBase.CurrentRobotParamDataType = _dataType;
                    robotParamValueBase.InitTextEdit(this._dataType);
                }
                else // 清除panelMain中的view，重新添加数据对应的view
                {
                    // A different value type needs a different editor, so the old one is removed
                    // before the new one is added.
                    this.panelMain.Controls.Clear();
                    addValueViewToPanelMain(newRobotParamValueType);
                }
            }
            else
            {
                addValueViewToPanelMain(newRobotParamValueType);
            }
            // Recorded even when addValueViewToPanelMain finds no editor, so the next change
            // compares against this value type.
            this._lastRobotParamValueType = newRobotParamValueType;
        }

        /// <summary>
        /// The same-value mode shows only the Add button.
        /// </summary>
        private void radioButtonSame_CheckedChanged(object sender, EventArgs e)
        {
            this.btnAdd.Visible = true;
            btnAdd.Location = new Point(687, 12);
            this.btnImport.Visible = false;

            var btnAddLocation = this.btnAdd.Location;
            var btnImportLocation = this.btnImport.Location;
        }

        /// <summary>
        /// The different-values mode shows only the Import button.
        /// </summary>
        private void radioButtonDifferent_CheckedChanged(object sender, EventArgs e)
        {
            this.btnAdd.Visible = false;
            this.btnImport.Visible = true;

            var btnAddLocation = this.btnAdd.Location;
            var btnImportLocation = this.btnImport.Location;
        }

        #endregion

        /// <summary>
        /// panelMain是否有子元素
        /// </summary>
        /// <returns></returns>
        private bool isPanelMainHasChild()
        {
            return this.panelMain.Controls.Count > 0;
        }

        /// <summary>
        /// 将数据展示页面添加到panelMain
        /// </summary>
        /// <param name="valueType"></param>
        private void addValueViewToPanelMain(RobotParamValueType valueType)
        {
            // A blank view name means no editor is registered for this value type; the user is
            // told and panelMain stays empty.
            var viewName = RobotParamNodeCustom.GetViewNameFromForAddParam(valueType);

            if (string.IsNullOrWhiteSpace(viewName))
            {
                CommFunClass.ShowDialogOK(UITools.GTR("没有匹配当前数据类型的数值页面"), MessageBoxIcon.Asterisk);
                return;
            }

            var documentService = ServiceLocator.Instance().GetService<IDocumentService>();

            // The editor is created through the document service and gets a RobotParamAddModel
            // carrying the current data type in its tag.
            var view = documentService.CreateDocumentBy(viewName,
                                                        new DocumentInfo()
                                                        {
                                                            Tag = new RobotParamAddModel()
                                                            {
                                                                RobotParamDataType = _dataType
                                                            }
                                                        });

            // A created view that is not a RobotParamValueBase is not added, so panelMain stays
            // empty and btnAdd later reports that no value page matches.
            var robotParamValueBase = view as RobotParamValueBase;
            if (robotParamValueBase != null)
            {
                panelMain.Controls.Add(robotParamValueBase);
            }

        }

        /// <summary>
        /// A selection that is not an EnumModelClass leaves the previous _updateType unchanged.
        /// </summary>
        private void comboUpdate_SelectedIndexChanged(object sender, EventArgs e)
        {
            var combo = sender as DevExpress.XtraEditors.ComboBoxEdit;
            if (combo == null)
                return;

            var enumModelClass = combo.SelectedItem as EnumModelClass;
            if (enumModelClass != null)
            {
                this._updateType = (RobotParamUpdateType)enumModelClass.valueInt;
            }
        }

        /// <summary>
        /// Validates the inputs, collects the checked models, lets the editor in panelMain fill in
        /// the value, and then adds the parameter to all of those models.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (!isAllowAdd())
                {
                    return;
                }
                List<string> robotNames = new List<string>();
                // Only level-2 nodes count as models; checked nodes at other levels are ignored.
                var nodes = this.robotNameListView.tree.GetAllCheckedNodes();
                if (nodes != null && nodes.Count > 0)
                {
                    foreach (var item in nodes)
                    {
                        if (item.GetValue("Level").ToString() == "2") robotNames.Add(item.GetValue("Name").ToString());
                    }
                }
                if (robotNames.Count == 0)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("请至少选择一个机型"), MessageBoxIcon.Asterisk);
                    return;
                }            

                if (!isPanelMainHasChild())
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("没有匹配当前数据类型的数值页面"), failTitle, MessageBoxIcon.Asterisk);
                    return;
                }
                Control c = this.panelMain.Controls[0];
                if (c is RobotParamValueBase view)
                {
                    // The ID is derived from the full name path, so two parameters with the same
                    // path get the same ID. Update and RW access are set only when the update type
                    // is Yes; any other choice gives Update false and RO access.
                    RobotParamNode robotParamNode = new RobotParamNode
                    {
                        ID = HashHelper.GetMD5(labelParamNamePath.Text.Trim(), 16),
                        Parent = GlobalRobotLibData.CurrentRobotParam.ID,
                        DataType = _dataType,
                        Update = _updateType == RobotParamUpdateType.Yes ? true:false,
                        AccessType = _updateType == RobotParamUpdateType.Yes ? RobotParamAccessType.RW : RobotParamAccessType.RO,
                        Definition = this.textDefine.Text.Trim(),
                        DefinitionPath = GlobalRobotLibData.CurrentRobotParam.DefinitionPath + "->" + this.textDefine.Text.Trim(),
                        Name = this.textName.Text.Trim(),
                        NamePath = this.labelParamNamePath.Text.Trim(),
                        IsLeafParam = true
                    };

                    // The batch add, the success message and the closing of the view happen only
                    // when the editor's GetRobotParam returns true; otherwise the view stays open
                    // as it is.
                    if (view.GetRobotParam(robotParamNode))
                    {
                        CommonHelper.AddBatchRobotParam(robotParamNode, robotNames);
                        CommFunClass.ShowDialogOK(UITools.GTR("新增参数成功！"), MessageBoxIcon.Asterisk);
                        UIHelper.CloseView(this);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from validation, the editor or the batch add ends here: it is
                // shown as a generic error and logged.
                CommFunClass.ShowDialogOK(UITools.GTR("新增出错，请联系厂家处理！"), MessageBoxIcon.Asterisk);
                Logger.LogException(ex);
            }

        }

        /// <summary>
        /// Runs three checks in order and stops at the first one that fails, showing its own
        /// message. The name must be non-blank, the definition must be non-blank, and the name path
        /// plus the definition path must not already exist in
        /// GlobalRobotLibData.CurrentParamFilePath.
        /// </summary>
        private bool isAllowAdd()
        {
            var paramName = this.textName.Text.Trim();
            var paramDefinition = this.textDefine.Text.Trim();

            if (string.IsNullOrEmpty(paramName))
            {
                CommFunClass.ShowDialogOK(UITools.GTR("参数名称不能为空！"), failTitle, MessageBoxIcon.Asterisk);
                return false;
            }
            else if (string.IsNullOrEmpty(paramDefinition))
            {
                CommFunClass.ShowDialogOK(UITools.GTR("参数定义不能为空！"), failTitle, MessageBoxIcon.Asterisk);
                return false;
            }
            else
            {
                var isExisted = RobotParamHelper.IsParamExisted(
                    GlobalRobotLibData.CurrentParamFilePath,
                    this.labelParamNamePath.Text,
                    GlobalRobotLibData.CurrentRobotParam.DefinitionPath + "->" + textDefine.Text.Trim()
                    );

                if (isExisted)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("参数已经存在，不允许新增！"), failTitle, MessageBoxIcon.Asterisk);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Uses the same validation and model selection as btnAdd_Click but no editor; the node's
        /// value is filled in for each model inside importDBValueParam.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                if (!isAllowAdd())
                {
                    return;
                }

                List<string> robotNames = new List<string>();
                var nodes = this.robotNameListView.tree.GetAllCheckedNodes();
                if (nodes != null && nodes.Count > 0)
                {
                    foreach (var item in nodes)
                    {
                        if (item.GetValue("Level").ToString() == "2") robotNames.Add(item.GetValue("Name").ToString());
                    }
                }
                if (robotNames.Count == 0)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("请至少选择一个机型"), MessageBoxIcon.Asterisk);
                    return;
                }

                RobotParamNode robotParamNode = new RobotParamNode
                {
                    ID = HashHelper.GetMD5(labelParamNamePath.Text.Trim(), 16),
                    Parent = GlobalRobotLibData.CurrentRobotParam.ID,
                    DataType = _dataType,
                    Update = _updateType == RobotParamUpdateType.Yes ? true : false,
                    AccessType = _updateType == RobotParamUpdateType.Yes ? RobotParamAccessType.RW : RobotParamAccessType.RO,
                    Definition = this.textDefine.Text.Trim(),
                    DefinitionPath = GlobalRobotLibData.CurrentRobotParam.DefinitionPath + "->" + this.textDefine.Text.Trim(),
                    Name = this.textName.Text.Trim(),
                    NamePath = this.labelParamNamePath.Text.Trim(),
                    IsLeafParam = true
                };

                // Only a name path containing the localized "DB阻值" text is supported; any other
                // path gets a not-supported message.
                if (robotParamNode.NamePath.Contains(UITools.GTR("DB阻值")))
                {
                    importDBValueParam(robotParamNode, robotNames);
                }
                else
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("暂时不支持{0}的批量新增").Replace("{0}", robotParamNode.NamePath), MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("新增出错，请联系厂家处理！"), MessageBoxIcon.Asterisk);
                Logger.LogException(ex);
            }


        }

        /// <summary>
        /// Asks for an Excel file, parses its rows and, for each model, builds a short array from
        /// the matching row. That array is added to the model's JSON parameter file under the
        /// current parent's name path. Cancelling the file dialog does nothing.
        /// </summary>
        private void importDBValueParam(RobotParamNode robotParamNode, List<string> robotNames)
        {
            WaitFormCustom waitFormCustom = new WaitFormCustom(base.ParentForm);
            OpenFileDialog openFileDialog = new OpenFileDialog();
            try
            {
                string excelFilePath = string.Empty;
                openFileDialog.Filter = "Excel" + UITools.GTR("文件") + "(*.xls;*.xlsx)|*.xls;*.xlsx|" + UITools.GTR("所有文件") + "|*.*";
                openFileDialog.Title = UITools.GTR("选择DB阻值文件");
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {

                    excelFilePath = openFileDialog.FileName;
                    string dbFileSafeName = openFileDialog.SafeFileName;


                    // The sheet is turned into JSON and then into UnOrderMatchDB rows. A null or
                    // empty list reports a parse error and returns before the wait form is shown.
                    var json = ExcelNpoiHelper.ReadExcelToJson(excelFilePath);
                    var listDBValue = JsonConvert.DeserializeObject<List<UnOrderMatchDB>>(json);
                    if (listDBValue == null || listDBValue.Count == 0)
                    {
                        CommFunClass.ShowDialogOK(UITools.GTR("解析{0}有误").Replace("{0}", excelFilePath), MessageBoxIcon.Asterisk);
                        return;
                    }

                    waitFormCustom.ShowForm(UITools.GTR("新增DB电阻参数"), UITools.GTR("新增中..."));

                    var index = 0;

                    foreach (var item in robotNames)
                    {
                        // The rewritten name is used only to find the matching row. Every "M"
                        // becomes "*M", so "AB-M1" is looked up as "AB-*M1", and the two test
                        // names map to fixed model names. The file lookup and the log still use
                        // the original item.
                        var newRobotName = item;
                        if (item.Contains("M"))
                        {
                            newRobotName = item.Replace("M", "*M");
                        }
                        if (item == "4AXIS_TEST") newRobotName = "IRS111-3-25Z15TS3-S0_01740218";
                        if (item == "6AXIS_TEST") newRobotName = "IRS311-3-60TS5-02_01740271";

                        // Takes the first row whose 整机编码 is non-blank and is a suffix of the
                        // rewritten model name.
                        var unOrderMatchDB = listDBValue.FirstOrDefault(p => !string.IsNullOrWhiteSpace(p.整机编码) && newRobotName.EndsWith(p.整机编码));

                        var isBrealDB = false;
                        // A model with no matching row is still processed, with all values zero,
                        // only when its name starts with "IR-R60" or "IR-R80"; any other such
                        // model is logged and skipped without being counted.
                        if (unOrderMatchDB == null)
                        {
                            if (newRobotName.StartsWith("IR-R60") || newRobotName.StartsWith("IR-R80"))
                            {
                                isBrealDB = true;
                            }
                            else
                            {
                                Logger.LogMessage(UITools.GTR("新增DB电阻：文件{0}中没有机型{1}，对应的数据").Replace("{0}", dbFileSafeName).Replace("{1}", item));
                                continue;
                            }
                        }
                        // Counted before the file lookup, so models later skipped for a missing
                        // file or an unreadable list still add to the final total.
                        index++;

                        waitFormCustom.UpdateDescription(UITools.GTR("处理机型【{0}/{1}】：{2}")
                            .Replace("{0}", index.ToString())
                            .Replace("{1}", robotNames.Count.ToString())
                            .Replace("{2}", newRobotName));

                        // Eight slots, of which only the first six are filled from J1 to J6, and a
                        // "\" cell gives 0. Convert.ToInt16 throws on text that is not a number or
                        // lies outside -32768..32767. The outer catch then ends the loop, and
                        // files already written for earlier models stay changed.
                        short[] shorts = new short[8];
                        if (!isBrealDB)
                        {
                            shorts[0] = unOrderMatchDB.DB电阻J1 != @"\" ? Convert.ToInt16(unOrderMatchDB.DB电阻J1) : (short)0;
                            shorts[1] = unOrderMatchDB.DB电阻J2 != @"\" ? Convert.ToInt16(unOrderMatchDB.DB电阻J2) : (short)0;
                            shorts[2] = unOrderMatchDB.DB电阻J3 != @"\" ? Convert.ToInt16(unOrderMatchDB.DB电阻J3) : (short)0;
                            shorts[3] = unOrderMatchDB.DB电阻J4 != @"\" ? Convert.ToInt16(unOrderMatchDB.DB电阻J4) : (short)0;
                            shorts[4] = unOrderMatchDB.DB电阻J5 != @"\" ? Convert.ToInt16(unOrderMatchDB.DB电阻J5) : (short)0;
                            shorts[5] = unOrderMatchDB.DB电阻J6 != @"\" ? Convert.ToInt16(unOrderMatchDB.DB电阻J6) : (short)0;
                        }

                        // The same node object is reused for every model; only its Value is
                        // replaced before each write.
                        robotParamNode.RobotParamValueType = RobotParamValueType.Array;
                        robotParamNode.Value = shorts;

                        // A null result means no parameter file exists for this model, so it is
                        // skipped.
                        var robotFileModel = RobotParamHelper.GetRobotFilePath(GlobalRobotLibData.CurrentRobotParamPath, item);
                        if (robotFileModel == null)
                            continue;

                        var filePath = robotFileModel.RobotParamUIFilePath;
                        List<RobotParamNode> list = null;
                        var readDataFromFile = JsonHelper.ReadDataFromFile(filePath);
                        list = JsonConvert.DeserializeObject<List<RobotParamNode>>(readDataFromFile);
                        if (list == null)
                            continue;

                        // The node is inserted under the current parent's name path in the loaded
                        // list, and the whole list is written back as indented JSON.
                        RobotParamHelper.AddParamByNamePath(list, GlobalRobotLibData.CurrentRobotParam.NamePath, robotParamNode);
                        JsonHelper.WriteDataToFile(list, filePath, Formatting.Indented);
                    }

                    // Reached only after every model has been handled; the total counts the models
                    // that got values.
                    waitFormCustom.CloseForm();
                    CommFunClass.ShowDialogOK(UITools.GTR("处理完成，共处理了{0}个机型！").Replace("{0}", index.ToString()), MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // The wait form is closed here as well, so a failure does not leave it open; the
                // finally block then disposes it and the dialog.
                waitFormCustom.CloseForm();
                CommFunClass.ShowDialogOK(UITools.GTR(UITools.GTR("数据处理有误，请联系厂家处理！")), MessageBoxIcon.Asterisk);
                Logger.LogException(ex);
            }
            finally
            {
                waitFormCustom?.Dispose();
                openFileDialog?.Dispose();
            }
        }
    }
}
