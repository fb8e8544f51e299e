/*
 * Builds a dialog that adds one servo parameter to one or more robot models' parameter files. On
 * load it fills a checkable tree with three group rows and the robot names found under the current
 * parameter path, then checks the current robot and sets up the input limits. Picking a data type
 * sets how the min, max and current value boxes accept input. Submit runs isAllowAdd against the
 * list handed to the constructor, builds a SERVO_PARAM_UI_ITEM, and writes it into every checked
 * robot's JSON at the current parameter's NamePath.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Newtonsoft.Json;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class RobotParamServoAddView : XtraForm
    {
        #region [Property]

        /// <summary>
        /// Stays at the enum's default (numeric 0) until a combo item is picked, and both
        /// validation and GetServoDataType read it as is.
        /// </summary>
        RobotParamDataType _selectDataType;
        /// <summary>
        /// Existing items used only for duplicate checks in isAllowAdd; a null list skips those
        /// checks.
        /// </summary>
        List<SERVO_PARAM_UI_ITEM> _servoItems;
        /// <summary>
        /// Backs the tree: ID is the key, ParentID links a robot row to its group, Level is "1" for
        /// groups and "2" for robots.
        /// </summary>
        DataTable _dtList = null;

        #endregion [Property]

        #region [Constructor]

        /// <summary>
        /// Keeps the caller's list reference rather than a copy; it is not changed here.
        /// </summary>
        public RobotParamServoAddView(List<SERVO_PARAM_UI_ITEM> servoItems)
        {
            InitializeComponent();

            _servoItems = servoItems;
        }

        #endregion [Constructor]

        #region [Method]

        void initUi()
        {
            // Passes 5 as the limit, matching the length named in TxtFuncCode_InvalidValue's
            // message.
            UIHelper.LimitTextEditNumAndLetter(txtFuncCode, 5);

            UIHelper.LimitTextEditHexNum(txtIndex, 4);

            UIHelper.LimitTextEditHexNum(txtSubIndex, 2);

            // Description and minimum unit share one limit of 30.
            UIHelper.LimitTextEditAll(new List<TextEdit>() { txtDesc, txtMinUnit }, 30);

            //创建数据列表
            List<EnumModelClass> list = EnumModelClass.GetAllEnumValues<EnumModelClass, RobotParamDataType>();
            // Keeps only data types numbered 1 to 10, the same range initTextEdit handles.
            list = list.Where(p => (p.valueInt > 0) && (p.valueInt <= 10)).ToList();

            UIHelper.InitComboBox(combDataType, list, false);

            //输入事件
            txtFuncCode.InvalidValue += TxtFuncCode_InvalidValue;
            // These handlers only set the text shown when an editor rejects input; they change no
            // value.
            txtIndex.InvalidValue += TxtIndex_InvalidValue;
            txtSubIndex.InvalidValue += TxtSubIndex_InvalidValue;
        }

        private void TxtSubIndex_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = UITools.GTR("请输入十六进制数，长度=2");
        }

        private void TxtIndex_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = UITools.GTR("请输入十六进制数，长度=4");
        }

        private void TxtFuncCode_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = UITools.GTR("请输入数字和字母，长度=5");
        }

        #endregion [Method]

        #region [UI动作]

        /// <summary>
        /// The tree must be bound and checked before initUi runs, because initUi only touches the
        /// editors and the combo.
        /// </summary>
        private void RobotParamServoAddView_Load(object sender, EventArgs e)
        {
            tree.OptionsView.ShowCheckBoxes = true;
            _dtList = new DataTable();
            _dtList.Columns.Add("ID");
            _dtList.Columns.Add("ParentID");
            _dtList.Columns.Add("Name");
            _dtList.Columns.Add("Level");
            // Columns.Add with a name only makes string columns, so Level 1 is stored as "1",
            // which the check and submit handlers compare against.
            _dtList.Clear();

            // Group keys are fresh GUIDs each load, so only robot rows, keyed by their own name,
            // have stable IDs.
            var guid1 = Guid.NewGuid().ToString();
            var guid2 = Guid.NewGuid().ToString();
            var guid10 = Guid.NewGuid().ToString();


            #region [添加机型]

            DataRow dataRow1 = _dtList.NewRow();
            dataRow1["ID"] = guid1;
            dataRow1["ParentID"] = string.Empty;
            dataRow1["Name"] = UITools.GTR("六关节");
            dataRow1["Level"] = 1;
            _dtList.Rows.Add(dataRow1);

            DataRow dataRow2 = _dtList.NewRow();
            dataRow2["ID"] = guid2;
            dataRow2["ParentID"] = string.Empty;
            dataRow2["Name"] = "SCARA";
            dataRow2["Level"] = 1;
            _dtList.Rows.Add(dataRow2);

            DataRow dataRow10 = _dtList.NewRow();
            dataRow10["ID"] = guid10;
            dataRow10["ParentID"] = string.Empty;
            dataRow10["Name"] = "Test";
            dataRow10["Level"] = 1;
            _dtList.Rows.Add(dataRow10);

            // A null or empty result leaves the tree with the three group rows only.
            List<string> robotNames = RobotParamHelper.GetRobotNamesByParentPath(GlobalRobotLibData.CurrentRobotParamPath);
            if (robotNames != null && robotNames.Count > 0)
            {
                foreach (var robotName in robotNames)
                {
                    DataRow row = _dtList.NewRow();
                    row["ID"] = robotName;
                    // Body types not matched below stay under the six-joint group set here.
                    row["ParentID"] = guid1;//默认六关节
                    row["Name"] = robotName;
                    row["Level"] = 2;

                    switch (RobotParamTypeHelper.GetRobotBodyUIType(robotName))
                    {
                        case RobotBodyUIType.ArticulatedArm:
                            {
                                row["ParentID"] = guid1;
                                break;
                            }
                        case RobotBodyUIType.SCARA:
                            {
                                row["ParentID"] = guid2;
                                break;
                            }
                        case RobotBodyUIType.Test:
                            {
                                row["ParentID"] = guid10;
                                break;
                            }
                    }

                    _dtList.Rows.Add(row);
                }
            }

            #endregion [添加机型]

            tree.BeginUpdate();
            // Columns are cleared before binding so the tree builds them from the table, which
            // lets Columns["Level"] be found and hidden.
            tree.Columns.Clear();
            tree.Nodes.Clear();
            tree.KeyFieldName = "ID";
            tree.ParentFieldName = "ParentID";
            tree.DataSource = _dtList;
            tree.Columns["Level"].Visible = false;
            tree.EndUpdate();

            tree.ExpandAll();

            // Matches on Name without regard to case, so the first node whose name equals the
            // current robot is pre-checked.
            TreeListNode node = (from m in tree.GetNodeList()
                                 where m.GetValue("Name").ToString().ToUpper() == GlobalRobotLibData.CurrentRobotName.ToUpper()
                                 select m).FirstOrDefault();
            if (node != null)
            {
                node.Checked = true;
            }

            initUi();
        }

        //增加伺服参数
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run before the tree is read, so a bad field stops the submit even with no
                // robot checked.
                if (!isAllowAdd())
                    return;

                List<string> checkTargetRobots = new List<string>();
                var checkedNodes = tree.GetAllCheckedNodes();
                if (checkedNodes != null && checkedNodes.Count > 0)
                {
                    foreach (var node in checkedNodes)
                    {
                        // Only robot rows count; a checked group adds nothing by itself, though
                        // checking it also checks its robots.
                        if (node.GetValue("Level").ToString() == "2")
                            checkTargetRobots.Add(node.GetValue("Name").ToString());
                    }
                }

                if (checkTargetRobots.Count == 0)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("请至少选择一个机型"), System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }

                // Index and subindex are parsed as hex, e.g. "6040" gives 24640; a value above
                // FFFF or a non-hex string throws and lands in the catch below.
                SERVO_PARAM_UI_ITEM servo = new SERVO_PARAM_UI_ITEM
                {
                    funcode = txtFuncCode.Text.ToUpper(),
                    index = Convert.ToUInt16(txtIndex.Text, 16),
                    subindex = Convert.ToUInt16(txtSubIndex.Text, 16),
                    description = txtDesc.Text,
                    minUnit = txtMinUnit.Text,
                    value = Convert.ToDouble(txtVal.Text),
                    minValue = Convert.ToDouble(txtMin.Text),
                    maxValue = Convert.ToDouble(txtMax.Text),
                    isUpdate = (rgUpgrade.Properties.Items[rgUpgrade.SelectedIndex].Description == UITools.GTR("是")),
                    isAllowUserModify = (rgUserVisible.Properties.Items[rgUserVisible.SelectedIndex].Description == "是"),
                    restartFlag = RobotParamServoHelper.GetRestartFlag(rgRestart.Properties.Items[rgRestart.SelectedIndex].Description),
                    u8DataType = RobotParamServoHelper.GetServoDataType(_selectDataType),
                };

                // The size is looked up from the data type's enum name, so it must be set after
                // u8DataType.
                servo.targetsize = RobotParamServoHelper.GetTargetsize(servo.u8DataType.ToString());
                // Robots are written one at a time, so an exception part way leaves earlier
                // robots' files already updated while the dialog stays open.
                addServoParam(servo, checkTargetRobots);
                CommFunClass.ShowDialogOK(UITools.GTR("新增伺服参数成功！"), System.Windows.Forms.MessageBoxIcon.Asterisk);

                Close();
            }
            catch (Exception ex)
            {
                // Any failure in parsing, helper calls or file I/O is logged and reported; the
                // form is not closed.
                Logger.LogException(ex);
                CommFunClass.ShowDialogOK(UITools.GTR("新增伺服参数失败！"), System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// For each name, the item goes into the parameter tree under the current parameter's
        /// NamePath and is saved as indented JSON.
        /// </summary>
        private void addServoParam(SERVO_PARAM_UI_ITEM servo, List<string> robotNames)
        {
            foreach (var item in robotNames)
            {
                // Case-sensitive equality here, unlike the case-insensitive match used to
                // pre-check the tree node.
                if (GlobalRobotLibData.CurrentRobotName == item)
                {
                    // The current robot uses the in-memory node list, so the open servo view and
                    // the saved file stay in step.
                    RobotParamHelper.AddParamByNamePath(GlobalRobotLibData.CurrentParamsNode, GlobalRobotLibData.CurrentRobotParam.NamePath, servo);
                    JsonHelper.WriteDataToFile(GlobalRobotLibData.CurrentParamsNode, GlobalRobotLibData.CurrentParamFilePath, Formatting.Indented);
                    RobotParamServoView paramServoView = UIHelper.FindRobotParamServoView();
                    // The view may not be open; the null-conditional call then skips the UI
                    // update.
                    paramServoView?.AddParamToUi(servo);
                }
                else
                {
                    RobotParamFileModel fileModel = RobotParamHelper.GetRobotFilePath(GlobalRobotLibData.CurrentRobotParamPath, item);
                    // A robot with no file model is skipped silently, and so is a file whose JSON
                    // deserializes to null.
                    if (fileModel == null) { continue; }

                    string filePath = fileModel.RobotParamUIFilePath;
                    List<RobotParamNode> nodes = null;

                    string json = JsonHelper.ReadDataFromFile(filePath);
                    nodes = JsonConvert.DeserializeObject<List<RobotParamNode>>(json);
                    if (nodes == null) { continue; }

                    // The same NamePath is used for every robot, so it relies on each robot having
                    // a matching parameter tree.
                    RobotParamHelper.AddParamByNamePath(nodes, GlobalRobotLibData.CurrentRobotParam.NamePath, servo);
                    JsonHelper.WriteDataToFile(nodes, filePath, Formatting.Indented);
                }
            }

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tree_AfterCheckNode(object sender, NodeEventArgs e)
        {
            // Only group rows cascade; unchecking a robot row does not uncheck its group.
            if (e.Node.GetValue("Level").ToString() != "1")
                return;
            if (e.Node.Nodes != null && e.Node.Nodes.Count > 0)
            {
                foreach (TreeListNode item in e.Node.Nodes)
                {
                    // Children get the group's new state, so checking a group checks all its
                    // robots and unchecking clears them.
                    item.Checked = e.Node.Checked;
                }
            }
        }

        private void tree_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // Checked rows get a light blue background; all others are transparent.
            if (e.Node.Checked)
                e.Appearance.BackColor = System.Drawing.Color.FromArgb(205, 230, 247);
            else
                e.Appearance.BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// 检查参数是否可新增
        /// </summary>
        bool isAllowAdd()
        {
            #region [检查索引]

            // 功能码
            var inputFuncCode = txtFuncCode.Text.Trim();
            // Each check shows a message and returns false at the first failure, so later fields
            // are not examined.
            if (inputFuncCode.Length == 0)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("请输入功能码"), System.Windows.Forms.MessageBoxIcon.Asterisk);
                txtFuncCode.Focus();
                return false;
            }
            else if (_servoItems != null && _servoItems.Exists(p => string.Equals(p.funcode, inputFuncCode, StringComparison.OrdinalIgnoreCase)))
            {
                CommFunClass.ShowDialogOK(UITools.GTR("该功能码已存在，请重新输入！"), System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }

            // 索引
            var index = txtIndex.Text.Trim();
            if (index.Length == 0)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("请输入索引"), System.Windows.Forms.MessageBoxIcon.Asterisk);
                txtIndex.Focus();
                return false;
            }

            // 子索引
            var subIndex = txtSubIndex.Text.Trim();
            if (subIndex.Length == 0)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("请输入子索引"), System.Windows.Forms.MessageBoxIcon.Asterisk);
                txtSubIndex.Focus();
                return false;
            }

            // Comparing numbers rather than text makes "0A" and "A" the same subindex.
            var uIndex = Convert.ToUInt16(index, 16);
            var uSubindex = Convert.ToUInt16(subIndex, 16);
            // Duplicates are only looked for in the constructor's list, not in the other robots'
            // files.
            if (_servoItems != null && _servoItems.Exists(p => p.index == uIndex && p.subindex == uSubindex))
            {
                CommFunClass.ShowDialogOK(UITools.GTR("该索引:子索引已存在，请重新输入！"), System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }

            #endregion [检查索引]

            // 参数描述
            var desc = txtDesc.Text.Trim();
            if (desc.Length == 0)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("请输入参数描述"), System.Windows.Forms.MessageBoxIcon.Asterisk);
                txtDesc.Focus();
                return false;
            }
            else if (_servoItems != null && _servoItems.Exists(p => p.description == desc))
            {
                CommFunClass.ShowDialogOK(UITools.GTR("该参数描述已存在，请重新输入！"), System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }

            // 最小值、最大值、当前值
            var min = txtMin.Text.Trim();
            if (min.Length == 0)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("请输入最小值"), System.Windows.Forms.MessageBoxIcon.Asterisk);
                txtMin.Focus();
                return false;
            }

            var max = txtMax.Text.Trim();
            if (max.Length == 0)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("请输入最大值"), System.Windows.Forms.MessageBoxIcon.Asterisk);
                txtMax.Focus();
                return false;
            }

            var val = txtVal.Text.Trim();
            if (!UIHelper.IsValueLegal(val, UITools.GTR("当前值"), _selectDataType))
            {
                txtVal.Focus();
                return false;
            }

            // Min and max are only tested for emptiness above; their format and their relation to
            // the current value are left to this call.
            if (!UIHelper.IsMinMaxValueLegal(min, max, Convert.ToDouble(val), _selectDataType))
            {
                return false;
            }

            return true;
        }

        private void combDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxEdit comboBox = sender as ComboBoxEdit;
            if (comboBox == null)
                return;

            // Items come from InitComboBox in initUi; anything that is not an EnumModelClass
            // leaves the data type unchanged.
            EnumModelClass enumModelClass = comboBox.SelectedItem as EnumModelClass;
            if (enumModelClass != null)
            {
                _selectDataType = (RobotParamDataType)enumModelClass.valueInt;

                initTextEdit(_selectDataType);
            }
        }

        private void initTextEdit(RobotParamDataType dataType)
        {
            List<TextEdit> txtList = new List<TextEdit>() { txtMin, txtMax, txtVal };
            // Types 1 to 8 alternate by parity: even gives unsigned input, e.g. 4, odd gives
            // signed, e.g. 3; 9 and 10 take decimals; any other number leaves the editors
            // unchanged.
            if ((int)dataType <= 8)
            {
                if ((int)dataType % 2 == 0)
                {
                    UIHelper.LimitTextEditUnsignedInteger(txtList);
                }
                else
                {
                    UIHelper.LimitTextEditSignedInteger(txtList);
                }
            }
            else if ((int)dataType <= 10)
            {
                UIHelper.LimitTextEditDouble(txtList);
            }
        }

        #endregion [UI动作]
    }
}
