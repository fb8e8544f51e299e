/*
 * Edits or deletes one servo parameter across several robot models that the user ticks in a
 * check-box tree. On load the tree gets three category rows plus one row per model found under the
 * current parameter path, the current robot's node is ticked, and the editors are filled from the
 * given item. Submitting collects the ticked model rows. In delete mode it asks for confirmation
 * and removes the item; otherwise it validates the editors, builds a new item and applies it for
 * all axes (index -1) or only for the axis index passed to the constructor. For the current robot
 * the in-memory global parameter nodes are changed, saved and pushed to an open servo view; for
 * every other model its UI JSON file is read, changed and rewritten.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Newtonsoft.Json;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class RobotParamServoModifyView : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set only in combDataType_SelectedIndexChanged; it drives the input limits, the value
        /// checks in isAllowModify and the u8DataType of the new item.
        /// </summary>
        private RobotParamDataType _selectDataType;
        /// <summary>
        /// Used only to reject a changed description that another item already has.
        /// </summary>
        private List<SERVO_PARAM_UI_ITEM> _servoItems;
        /// <summary>
        /// Supplies the editors' starting values, and a JSON copy of it is passed to the helpers as
        /// the source that the edit or delete is matched against.
        /// </summary>
        private SERVO_PARAM_UI_ITEM _item;
        private List<EnumModelClass> _dataTypes;
        private bool _isDeleteParam;
        /// <summary>
        /// Flat table for the tree: ID and ParentID link the rows, and Level is 1 for a category
        /// and 2 for a model.
        /// </summary>
        private DataTable _dtList = null;
        /// <summary>
        /// Passed only by the current-axis button; the all-axes path passes -1 instead.
        /// </summary>
        private int _axisIndex = -1;

        public RobotParamServoModifyView(List<SERVO_PARAM_UI_ITEM> servoItems, SERVO_PARAM_UI_ITEM item, int axisIndex, bool isDeleteParam = false)
        {
            // The constructor only stores its arguments; the tree and editors are filled in the
            // Load handler.
            InitializeComponent();
            _servoItems = servoItems;
            _item = item;
            _isDeleteParam = isDeleteParam;
            _axisIndex = axisIndex;
        }

        private void RobotParamServoModifyView_Load(object sender, EventArgs e)
        {
            tree.OptionsView.ShowCheckBoxes = true;  //显示复选框

            // Columns are added without a type, so they are string columns and Level 1 is stored
            // as "1"; this is why the handlers compare Level through ToString().
            _dtList = new DataTable();
            _dtList.Columns.Add("ID");
            _dtList.Columns.Add("ParentID");
            _dtList.Columns.Add("Name");
            _dtList.Columns.Add("Level");

            _dtList.Clear();
            // Category keys are fresh GUIDs, while model rows use the model name as their key.
            string rootKeyID = Guid.NewGuid().ToString();
            string scaraKeyID = Guid.NewGuid().ToString();
            string otherKeyID = Guid.NewGuid().ToString();
            DataRow drRootKeyID = _dtList.NewRow();
            drRootKeyID["ID"] = rootKeyID;
            drRootKeyID["ParentID"] = string.Empty;
            drRootKeyID["Name"] = UITools.GTR("六关节");
            drRootKeyID["Level"] = 1;
            _dtList.Rows.Add(drRootKeyID);

            DataRow drScaraKeyID = _dtList.NewRow();
            drScaraKeyID["ID"] = scaraKeyID;
            drScaraKeyID["ParentID"] = string.Empty;
            drScaraKeyID["Name"] = "SCARA";
            drScaraKeyID["Level"] = 1;
            _dtList.Rows.Add(drScaraKeyID);

            DataRow drOtherKeyID = _dtList.NewRow();
            drOtherKeyID["ID"] = otherKeyID;
            drOtherKeyID["ParentID"] = string.Empty;
            drOtherKeyID["Name"] = "Test";
            drOtherKeyID["Level"] = 1;
            _dtList.Rows.Add(drOtherKeyID);

            // If no names come back, the tree holds only the three empty categories.
            List<string> names = RobotParamHelper.GetRobotNamesByParentPath(GlobalRobotLibData.CurrentRobotParamPath);
            if (null != names && names.Count > 0)
            {
                foreach (string name in names)
                {
                    // ParentID starts as the six-joint category and the switch moves the row to
                    // SCARA or Test; a body type outside these three cases stays under six-joint.
                    DataRow drSon = _dtList.NewRow();
                    drSon["ID"] = name;
                    drSon["ParentID"] = rootKeyID;
                    drSon["Name"] = name;
                    drSon["Level"] = 2;
                    switch (RobotParamTypeHelper.GetRobotBodyUIType(name))
                    {
                        case RobotBodyUIType.ArticulatedArm:
                            drSon["ParentID"] = rootKeyID;
                            break;
                        case RobotBodyUIType.SCARA:
                            drSon["ParentID"] = scaraKeyID;
                            break;
                        case RobotBodyUIType.Test:
                            drSon["ParentID"] = otherKeyID;
                            break;
                    }

                    _dtList.Rows.Add(drSon);
                }
            }

            // Clearing the columns lets the binding rebuild them from the table; Level is hidden
            // from view but is still read through GetValue by the check handlers.
            tree.BeginUpdate();
            tree.Columns.Clear();
            tree.Nodes.Clear();
            tree.KeyFieldName = "ID";
            tree.ParentFieldName = "ParentID";
            tree.DataSource = _dtList;
            tree.Columns["Level"].Visible = false;
            tree.EndUpdate();

            tree.ExpandAll();
            // The first node whose Name equals the current robot name, ignoring case, starts
            // ticked, so by default the current robot is the target.
            TreeListNode node = tree.GetNodeList().Where(m => m.GetValue("Name").ToString().ToUpper() == GlobalRobotLibData.CurrentRobotName.ToUpper()).FirstOrDefault();
            if(null != node)
                node.Checked = true;

            // Delete mode locks every editor and hides the current-axis button, leaving only model
            // selection and confirmation. Edit mode locks function code, index, subindex and unit,
            // so those fields always come from the item.
            if(_isDeleteParam)
            {
                this.Text = UITools.GTR("删除伺服参数");
                txtFuncCode.Enabled = false;
                txtIndex.Enabled = false;
                txtSubIndex.Enabled = false;
                txtDesc.Enabled = false;
                txtMinUnit.Enabled = false;
                txtVal.Enabled = false;
                txtMin.Enabled = false;
                txtMax.Enabled = false;
                combDataType.Enabled = false;
                rgRestart.Enabled = false;
                rgUpgrade.Enabled = false;
                rgUserVisible.Enabled = false;
                btnSubmitCurIndex.Visible = false;
                btnSubmit.Text = UITools.GTR("确定");
            }
            else
            {
                this.Text = UITools.GTR("修改伺服参数");
                txtFuncCode.Enabled = false;
                txtIndex.Enabled = false;
                txtSubIndex.Enabled = false;
                txtMinUnit.Enabled = false;
            }

            // initUi must run first because intiServoData looks up the combo position in
            // _dataTypes, which initUi fills.
            initUi();
            intiServoData();
        }

        private void initUi()
        {
            // 描述、单位
            List<TextEdit> txtDescList = new List<TextEdit>()
            {
                txtDesc,
                txtMinUnit,
            };
            // Description and unit share the same length limit of 30.
            UIHelper.LimitTextEditAll(txtDescList, 30);

            // 数据类型
            _dataTypes = EnumModelClass.GetAllEnumValues<EnumModelClass, RobotParamDataType>();
            // Keeps only the types with a value above 0 and up to Double; intiServoData searches
            // this same filtered list to pick the combo position.
            _dataTypes = _dataTypes.Where(p => p.valueInt > 0 && p.valueInt <= (int)RobotParamDataType.Double).ToList();
            UIHelper.InitComboBox(combDataType, _dataTypes, false);
        }

        private void intiServoData()
        {
            // With a null item the editors keep their designer defaults.
            if (null != _item)
            {
                txtFuncCode.Text = _item.funcode;
                // Index is shown as four hex digits and subindex as two, so index 0x2001 shows
                // "2001" and subindex 5 shows "05". modifyServoParam parses both back with base
                // 16.
                txtIndex.Text = _item.index.ToString("X4");
                txtSubIndex.Text = _item.subindex.ToString("X2");
                txtDesc.Text = _item.description;
                txtMinUnit.Text = _item.minUnit;
                txtVal.Text = _item.value.ToString();
                txtMin.Text = _item.minValue.ToString();
                txtMax.Text = _item.maxValue.ToString();
                // Setting SelectedIndex raises combDataType_SelectedIndexChanged, which is how
                // _selectDataType and the input limits get set for the existing item. If FindIndex
                // returns -1, nothing is selected and _selectDataType keeps its previous value.
                combDataType.SelectedIndex = _dataTypes.FindIndex(p => p.valueInt == (int)RobotParamServoHelper.GetRobotParamDataType(_item.u8DataType));
                // EditValue selects the radio item with the equal value: 0, 1 or 2 for restart,
                // and true or false for the other two groups.
                rgRestart.EditValue = _item.restartFlag;
                rgUpgrade.EditValue = _item.isUpdate;
                rgUserVisible.EditValue = _item.isAllowUserModify;
            }
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> selectRobotNames = getSelectRobotNames();
                // An empty selection stops before either branch runs, so no files are touched.
                if (selectRobotNames.Count == 0)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("请至少选择一个机型"), MessageBoxIcon.Asterisk);
                    return;
                }

                if(_isDeleteParam)
                {
                    // The {0} and {1} markers are replaced after translation, so the translated
                    // text must keep them.
                    DialogResult result = CommFunClass.ShowDialogOKCancel(UITools.GTR("确定删除所选【{0}】个机型的参数：{1}？").Replace("{0}", selectRobotNames.Count.ToString()).Replace("{1}", _item.description), MessageBoxIcon.Asterisk);
                    if (result == DialogResult.OK)
                    {
                        deleteServoParam(_item, selectRobotNames);
                    }
                }
                else
                {
                    // Index -1 applies the change to all axes.
                    modifyServoParam(selectRobotNames);
                }
            }
            catch (Exception ex)
            {
                // Any exception in either path is logged and the dialog stays open; models
                // processed before the failure keep what was already written.
                Logger.LogException(ex);
                CommFunClass.ShowDialogOK(UITools.GTR("参数处理失败，请联系厂家处理！"), MessageBoxIcon.Asterisk);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tree_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            // Only category nodes cascade their check state down to their models; ticking a model
            // never changes its category.
            if (e.Node.GetValue("Level").ToString() != "1")  // 2 表示机型，1 表示机型大类
                return;

            if (e.Node.Nodes != null && e.Node.Nodes.Count > 0)
            {
                foreach (TreeListNode item in e.Node.Nodes)
                {
                    item.Checked = e.Node.Checked;
                }
            }
        }

        private void tree_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node.Checked)
                e.Appearance.BackColor = Color.FromArgb(205, 230, 247);
            else
                e.Appearance.BackColor = Color.Transparent;
        }

        private List<string> getSelectRobotNames()
        {
            List<string> selectNames = new List<string>();
            // The checked list also contains category nodes, so only Level "2" rows count. Ticking
            // a category that has no models therefore yields an empty list.
            List<TreeListNode> list = tree.GetAllCheckedNodes();
            if (null != list && list.Count > 0)
            {
                foreach (TreeListNode node in list)
                {
                    if (node.GetValue("Level").ToString() == "2")  // 2 表示机型，1 表示机型大类
                        selectNames.Add(node.GetValue("Name").ToString());
                }
            }

            return selectNames;
        }

        private void combDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxEdit cbe = sender as ComboBoxEdit;
            if (null == cbe)
                return;

            // A selection that is not an EnumModelClass leaves the current data type unchanged.
            EnumModelClass emci = cbe.SelectedItem as EnumModelClass;
            if (null != emci)
            {
                _selectDataType = (RobotParamDataType)emci.valueInt;
                initTextEdit(_selectDataType);
            }
        }

        private void initTextEdit(RobotParamDataType dataType)
        {
            List<TextEdit> txtList = new List<TextEdit>()
            {
                txtMin,
                txtMax,
                txtVal,
            };

            // Types up to Byte are integers: an even enum value gets unsigned limits and an odd
            // one gets signed, so value 2 is unsigned and value 3 is signed. Types above Double
            // fall through and keep the previous limits.
            if (dataType <= RobotParamDataType.Byte)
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
            else if (dataType <= RobotParamDataType.Double)
            {
                UIHelper.LimitTextEditDouble(txtList);
            }
        }

        private void modifyServoParam(List<string> robotNames, int index = -1)
        {
            // Validation runs before any editor text is parsed, so a failed check leaves every
            // file untouched.
            if (!isAllowModify())
                return;

            // Hex text goes back to numbers here, so "2001" becomes 8193. Text too large for
            // UInt16 throws, and the click handler catches it. The yes/no flags are true when the
            // selected caption equals the translated "是", and the restart flag is mapped from its
            // caption.
            SERVO_PARAM_UI_ITEM servo = new SERVO_PARAM_UI_ITEM()
            {
                funcode = txtFuncCode.Text,
                index = Convert.ToUInt16(txtIndex.Text, 16),
                subindex = Convert.ToUInt16(txtSubIndex.Text, 16),
                description = txtDesc.Text,
                minUnit = txtMinUnit.Text,
                value = Convert.ToDouble(txtVal.Text),
                minValue = Convert.ToDouble(txtMin.Text),
                maxValue = Convert.ToDouble(txtMax.Text),
                isUpdate = rgUpgrade.Properties.Items[rgUpgrade.SelectedIndex].Description == UITools.GTR("是"),
                isAllowUserModify = rgUserVisible.Properties.Items[rgUserVisible.SelectedIndex].Description == UITools.GTR("是"),
                restartFlag = RobotParamServoHelper.GetRestartFlag(rgRestart.Properties.Items[rgRestart.SelectedIndex].Description),
                u8DataType = RobotParamServoHelper.GetServoDataType(_selectDataType)
            };

            // Target size is derived from the data type that was just mapped.
            servo.targetsize = RobotParamServoHelper.GetTargetsize(servo.u8DataType.ToString());

            // A JSON round trip produces a separate copy of _item, so the helpers get their own
            // source object as the match key rather than _item itself.
            SERVO_PARAM_UI_ITEM source = JsonConvert.DeserializeObject<SERVO_PARAM_UI_ITEM>(JsonConvert.SerializeObject(_item));
            modifyServoParam(source, servo, robotNames, index);
            // The message and Close run only after every selected model has been processed.
            CommFunClass.ShowDialogOK(UITools.GTR("修改伺服参数成功，请重新进入伺服参数节点"), MessageBoxIcon.Asterisk);
            this.Close();
        }

        private bool isAllowModify()
        {
            // Checks run in a fixed order and the first failure shows a message and returns false:
            // description present, description not taken when changed, min present, max present,
            // value legal, then min and max legal for that value.
            string desc = txtDesc.Text.Trim();
            if (desc.Length == 0)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("请输入参数描述"), MessageBoxIcon.Asterisk);
                txtDesc.Focus();
                return false;
            }

            // An unchanged description skips the duplicate check, so the item does not clash with
            // itself.
            if (null != _item && _item.description != desc)
            {
                if (_servoItems != null && _servoItems.Exists(p => p.description == desc))
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("该参数描述已存在，请重新输入！"), MessageBoxIcon.Asterisk);
                    return false;
                }
            }

            string minValue = txtMin.Text.Trim();
            if (minValue.Length == 0)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("请输入最小值"), MessageBoxIcon.Asterisk);
                txtMin.Focus();
                return false;
            }

            string maxValue = txtMax.Text.Trim();
            if (maxValue.Length == 0)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("请输入最大值"), MessageBoxIcon.Asterisk);
                txtMax.Focus();
                return false;
            }

            string value = txtVal.Text.Trim();
            if (!UIHelper.IsValueLegal(value, UITools.GTR("当前值"), _selectDataType))
            {
                txtVal.Focus();
                return false;
            }

            // By this point the value has passed IsValueLegal, and it is converted to double for
            // the range check against the raw min and max text.
            if (!UIHelper.IsMinMaxValueLegal(minValue, maxValue, Convert.ToDouble(value), _selectDataType))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// In each model the parameter is located by the current parameter's NamePath, so all
        /// models are edited at the same path.
        /// </summary>
        private void modifyServoParam(SERVO_PARAM_UI_ITEM source, SERVO_PARAM_UI_ITEM servo, List<string> robotNames, int index = -1)
        {
            foreach (string name in robotNames)
            {
                // The current robot uses the in-memory global node list. After the change the
                // whole list is saved and the open servo view, if any, is updated from the new
                // item.
                if (GlobalRobotLibData.CurrentRobotName == name)
                {
                    if (index == -1)
                        RobotParamHelper.ModifyParamByNamePath(GlobalRobotLibData.CurrentParamsNode, GlobalRobotLibData.CurrentRobotParam.NamePath, source, servo);
                    else
                        RobotParamHelper.ModifyParamByNamePathCurIndex(GlobalRobotLibData.CurrentParamsNode, GlobalRobotLibData.CurrentRobotParam.NamePath, source, servo, index);

                    JsonHelper.WriteDataToFile(GlobalRobotLibData.CurrentParamsNode, GlobalRobotLibData.CurrentParamFilePath, Formatting.Indented);
                    RobotParamServoView view = UIHelper.FindRobotParamServoView();
                    if (null != view)
                        view.ModifyParamToUi(servo);
                }
                else
                {
                    // A model without a file entry or whose file gives no node list is skipped
                    // without notice; other models get no UI refresh because only their files
                    // change.
                    RobotParamFileModel filePath = RobotParamHelper.GetRobotFilePath(GlobalRobotLibData.CurrentRobotParamPath, name);
                    if (null == filePath)
                        continue;

                    string uiFilePath = filePath.RobotParamUIFilePath;
                    List<RobotParamNode> robotParams = null;
                    string strParams = JsonHelper.ReadDataFromFile(uiFilePath);
                    robotParams = JsonConvert.DeserializeObject<List<RobotParamNode>>(strParams);
                    if (null == robotParams)
                        continue;

                    if (index == -1)
                        RobotParamHelper.ModifyParamByNamePath(robotParams, GlobalRobotLibData.CurrentRobotParam.NamePath, source, servo);
                    else
                        RobotParamHelper.ModifyParamByNamePathCurIndex(robotParams, GlobalRobotLibData.CurrentRobotParam.NamePath, source, servo, index);

                    JsonHelper.WriteDataToFile(robotParams, uiFilePath, Formatting.Indented);
                }
            }
        }

        /// <summary>
        /// Follows the same per-model split as modifyServoParam, but removes the item matched by
        /// servoItem instead of replacing it.
        /// </summary>
        private void deleteServoParam(SERVO_PARAM_UI_ITEM servoItem, List<string> robotNames)
        {
            foreach (string name in robotNames)
            {
                if (GlobalRobotLibData.CurrentRobotName == name)
                {
                    RobotParamHelper.DeleteParamByNamePath(GlobalRobotLibData.CurrentParamsNode, GlobalRobotLibData.CurrentRobotParam.NamePath, servoItem);
                    JsonHelper.WriteDataToFile(GlobalRobotLibData.CurrentParamsNode, GlobalRobotLibData.CurrentParamFilePath, Formatting.Indented);
                    RobotParamServoView view = UIHelper.FindRobotParamServoView();
                    if (null != view)
                        view.DeleteParamFromUi(servoItem);
                }
                else
                {
                    RobotParamFileModel filePath = RobotParamHelper.GetRobotFilePath(GlobalRobotLibData.CurrentRobotParamPath, name);
                    if (null == filePath)
                        continue;

                    string uiFilePath = filePath.RobotParamUIFilePath;
                    List<RobotParamNode> robotParams = null;
                    string strParams = JsonHelper.ReadDataFromFile(uiFilePath);
                    robotParams = JsonConvert.DeserializeObject<List<RobotParamNode>>(strParams);
                    if (null == robotParams)
                        continue;

                    RobotParamHelper.DeleteParamByNamePath(robotParams, GlobalRobotLibData.CurrentRobotParam.NamePath, servoItem);
                    JsonHelper.WriteDataToFile(robotParams, uiFilePath, Formatting.Indented);
                }
            }

            // The success message shows once all selected models have been handled, even if some
            // were skipped.
            CommFunClass.ShowDialogOK(UITools.GTR("删除伺服参数成功！"), MessageBoxIcon.Asterisk);
            this.Close();
        }

        private void btnSubmitCurIndex_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> selectRobotNames = getSelectRobotNames();
                if (selectRobotNames.Count == 0)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("请至少选择一个机型"), MessageBoxIcon.Asterisk);
                    return;
                }

                // Same selection check as btnSubmit_Click, but it limits the change to the axis
                // index given to the constructor.
                modifyServoParam(selectRobotNames, _axisIndex);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                CommFunClass.ShowDialogOK(UITools.GTR("参数处理失败，请联系厂家处理！"), MessageBoxIcon.Asterisk);
            }
        }
    }
}
