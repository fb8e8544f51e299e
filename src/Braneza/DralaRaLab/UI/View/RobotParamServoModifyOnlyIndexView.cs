/*
 * Shows a checkable tree of robot models grouped under three category roots, fills in a servo
 * parameter's index and subindex, and on submit applies an index change or a deletion to every
 * checked model. The current robot is changed in the in-memory node list held by
 * GlobalRobotLibData, saved to its parameter file, and mirrored into the open servo view. Every
 * other model's UI parameter JSON file is read, deserialized, changed with the same name path and
 * written back. The mode is fixed at construction, and the Load handler must fill the tree before
 * submit can find any model.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 伺服参数添加UI
    /// </summary>
    public partial class RobotParamServoModifyOnlyIndexView : XtraForm
    {
        private DataTable _dtList = null;
        private List<SERVO_PARAM_UI_ITEM> _servoItems;  //用来检查功能码是否有重复     
        private SERVO_PARAM_UI_ITEM _item;  //当前编辑的对象
        private List<EnumModelClass> _dataTypes;
        /// <summary>
        /// 用来标识是编辑还是删除
        /// true:删除  false:编辑
        /// </summary>
        private bool _isDeleteParam = false;
        /// <summary>
        /// item supplies the function code, index, subindex and description, and in delete mode it
        /// must not be null because its description goes into the confirmation text; isDeleteParam
        /// picks delete (true) or edit (false).
        /// </summary>
        public RobotParamServoModifyOnlyIndexView(List<SERVO_PARAM_UI_ITEM> servoItems, SERVO_PARAM_UI_ITEM item, bool isDeleteParam = false)
        {
            InitializeComponent();
            this._servoItems = servoItems;
            this._item = item;
            this._isDeleteParam = isDeleteParam;
        }
        private void RobotParamServoModifyView_Load(object sender, EventArgs e)
        {
            tree.OptionsView.ShowCheckBoxes = true;

            // Columns are added without a type, so every value is stored as a string and Level
            // later compares against "1" and "2".
            _dtList = new DataTable();
            _dtList.Columns.Add("ID");
            _dtList.Columns.Add("ParentID");
            _dtList.Columns.Add("Name");
            _dtList.Columns.Add("Level");

            _dtList.Clear();
            // Category roots get fresh GUID keys on each load, while model rows use their name as
            // key, so the tree's key field stays unique as long as model names differ from one
            // another.
            string bodyulrid = Guid.NewGuid().ToString();
            string scaraid = Guid.NewGuid().ToString();
            string testid = Guid.NewGuid().ToString();

            DataRow bodyrow = _dtList.NewRow();
            bodyrow["ID"] = bodyulrid;
            bodyrow["ParentID"] = string.Empty;
            bodyrow[UITools.GTR("Name")] = UITools.GTR("六关节");
            bodyrow["Level"] = 1;
            _dtList.Rows.Add(bodyrow);


            DataRow scararow = _dtList.NewRow();
            scararow["ID"] = scaraid;
            scararow["ParentID"] = string.Empty;
            scararow["Name"] = "SCARA";
            scararow["Level"] = 1;
            _dtList.Rows.Add(scararow);

            DataRow testrow = _dtList.NewRow();
            testrow["ID"] = testid;
            testrow["ParentID"] = string.Empty;
            testrow["Name"] = "Test";
            testrow["Level"] = 1;
            _dtList.Rows.Add(testrow);

            List<string> names = RobotParamHelper.GetRobotNamesByParentPath(GlobalRobotLibData.CurrentRobotParamPath);
            if (names != null && names.Count > 0)
            {
                foreach (string name in names)
                {
                    DataRow robotrow = _dtList.NewRow();
                    robotrow["ID"] = name;
                    // The six-joint root is the default parent, so a name whose UI type matches
                    // none of the switch cases stays under it.
                    robotrow["ParentID"] = bodyulrid;
                    robotrow["Name"] = name;
                    robotrow["Level"] = 2;

                    RobotBodyUIType type = RobotParamTypeHelper.GetRobotBodyUIType(name);
                    switch (type)
                    {
                        case RobotBodyUIType.ArticulatedArm:
                            robotrow["ParentID"] = bodyulrid;
                            break;
                        case RobotBodyUIType.SCARA:
                            robotrow["ParentID"] = scaraid;
                            break;
                        case RobotBodyUIType.Test:
                            robotrow["ParentID"] = testid;
                            break;
                    }
                    _dtList.Rows.Add(robotrow);
                }
            }
            tree.BeginUpdate();
            tree.Columns.Clear();
            tree.Nodes.Clear();
            tree.KeyFieldName = "ID";
            tree.ParentFieldName = "ParentID";
            tree.DataSource = _dtList;
            // Level stays in the data only so the check handlers can tell category roots from
            // models through GetValue.
            tree.Columns["Level"].Visible = false;
            tree.EndUpdate();

            tree.ExpandAll();
            // The current robot is matched against node names ignoring case and pre-checked, so
            // submit works without the user ticking anything.
            var currentNode = tree.GetNodeList().Where(m => m.GetValue("Name").ToString().ToUpper() == GlobalRobotLibData.CurrentRobotName.ToUpper()).FirstOrDefault();
            if (currentNode != null) currentNode.Checked = true;

            //如果是删除参数  屏蔽部分文本框
            if (_isDeleteParam)
            {
                this.Text = UITools.GTR("删除伺服参数");
                txtFuncCode.Enabled = false;
                txtIndex.Enabled = false;
                txtSubIndex.Enabled = false;
            }
            else
            {
                // In edit mode only the function code is locked; it is carried unchanged into the
                // new item while index and subindex stay editable.
                this.Text = UITools.GTR("修改伺服参数");
                //编辑伺服参数  屏蔽功能码 
                txtFuncCode.Enabled = false;
            }
            initUi();
            intiServoData();
        }
        private void initUi()
        {
            _dataTypes = EnumModelClass.GetAllEnumValues<EnumModelClass, RobotParamDataType>();
            // Keeps only data types whose integer value is from 1 through 10.
            _dataTypes = _dataTypes.Where(p => p.valueInt > 0 && p.valueInt <= 10).ToList();
        }

        private void intiServoData()
        {
            if (_item != null)
            {
                txtFuncCode.Text = _item.funcode;
                // Index shows as at least four uppercase hex digits and subindex as at least two,
                // e.g. index 0x200A gives "200A" and subindex 5 gives "05", matching the hex masks
                // on the text boxes.
                txtIndex.Text = _item.index.ToString("X4");
                txtSubIndex.Text = _item.subindex.ToString("X2");
            }
        }

        /// <summary>
        /// 按钮提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception in the check, the dialogs, the parsing or the file work below is
                // logged and reported by the catch, and the form stays open.
                List<string> robotNames = getSelectRobotNames();
                if (robotNames.Count == 0)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("请至少选择一个机型"), MessageBoxIcon.Asterisk);
                    return;
                }
                if (_isDeleteParam)
                {
                    // Placeholders are filled by plain string replacement, e.g. three models give
                    // "3" for {0}, and a null description gives an empty {1}.
                    DialogResult dialogResult = CommFunClass.ShowDialogOKCancel(UITools.GTR("确定删除所选【{0}】个机型的参数：{1}？").Replace("{0}", robotNames.Count.ToString() ?? "").Replace("{1}", _item.description ?? ""), MessageBoxIcon.Asterisk);
                    if (dialogResult == DialogResult.OK)
                    {
                        // deleteServoParam shows its own success message and closes the form;
                        // cancelling the confirmation leaves the form open with nothing changed.
                        deleteServoParam(_item, robotNames);
                    }
                }
                else
                {
                    modifyServoParam(robotNames);
                }

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                CommFunClass.ShowDialogOK(UITools.GTR("参数处理失败，请联系厂家处理！"), MessageBoxIcon.Asterisk);
            }

        }
        /// <summary>
        /// 按钮取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tree_AfterCheckNode(object sender, NodeEventArgs e)
        {
            // Only a category root pushes its checked state down to its models; checking or
            // unchecking a model never changes its root.
            if (e.Node.GetValue("Level").ToString() != "1") return;
            if (e.Node.Nodes != null && e.Node.Nodes.Count > 0)
            {
                foreach (TreeListNode item in e.Node.Nodes)
                {
                    item.Checked = e.Node.Checked;
                }
            }
        }
        private void tree_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // Checked rows are painted light blue so the selection stands out beside the checkbox.
            if (e.Node.Checked) e.Appearance.BackColor = System.Drawing.Color.FromArgb(205, 230, 247);
            else e.Appearance.BackColor = System.Drawing.Color.Transparent;
        }
        private List<string> getSelectRobotNames()
        {
            List<string> names = new List<string>();
            List<TreeListNode> list = tree.GetAllCheckedNodes();
            if (list != null && list.Count > 0)
            {
                foreach (var node in list)
                {
                    // Only model rows give names, so checking a root that has no models yields an
                    // empty list and the "choose at least one model" prompt.
                    if (node.GetValue("Level").ToString() == "2") names.Add(node.GetValue("Name").ToString());
                }
            }
            return names;
        }
        private void modifyServoParam(List<string> robotNames)
        {
            SERVO_PARAM_UI_ITEM item = new SERVO_PARAM_UI_ITEM();
            item.funcode = txtFuncCode.Text;
            // Both boxes are parsed as hex, e.g. "1A2B" gives 6699; text above FFFF, e.g. "10000",
            // throws OverflowException, which the submit handler catches before any file is
            // touched.
            item.index = Convert.ToUInt16(txtIndex.Text, 16);
            item.subindex = Convert.ToUInt16(txtSubIndex.Text, 16);
            modifyServoParam(item, robotNames);
            // The success message is shown once after the loop, even when some models were skipped
            // for lacking a file or data.
            CommFunClass.ShowDialogOK(UITools.GTR("修改伺服参数成功！"), MessageBoxIcon.Asterisk);

            this.Close();
        }

        /// <summary>
        /// The parameter is located by the current robot's NamePath in every model, so the same
        /// parameter group must exist at that path in the other models' files for the change to
        /// land.
        /// </summary>
        private void modifyServoParam(SERVO_PARAM_UI_ITEM servo, List<string> robotNames)
        {
            foreach (var robotName in robotNames)
            {
                // This check uses exact, case-sensitive equality, unlike the case-insensitive
                // match used to pre-check the tree.
                if (GlobalRobotLibData.CurrentRobotName == robotName)
                {
                    RobotParamHelper.ModifyParamByNamePathOnlyIndex(GlobalRobotLibData.CurrentParamsNode, GlobalRobotLibData.CurrentRobotParam.NamePath, servo);
                    // The whole in-memory node list is written back, so the file ends up matching
                    // whatever state CurrentParamsNode holds, not only this change.
                    JsonHelper.WriteDataToFile(GlobalRobotLibData.CurrentParamsNode, GlobalRobotLibData.CurrentParamFilePath, Formatting.Indented);
                    //对应的界面刷新
                    RobotParamServoView servoView = UIHelper.FindRobotParamServoView();
                    // The open servo view, if one is found, is updated in place so it agrees with
                    // the saved file without being reloaded.
                    if (servoView != null) servoView.ModifyParamToUi(servo);
                }
                else
                {
                    RobotParamFileModel robot = RobotParamHelper.GetRobotFilePath(GlobalRobotLibData.CurrentRobotParamPath, robotName);
                    if (robot == null)
                    {
                        // A model whose file cannot be resolved is skipped with no message.
                        continue;
                    }
                    string uiFilePath = robot.RobotParamUIFilePath;
                    List<RobotParamNode> jsonNodes = null;
                    string uiContent = JsonHelper.ReadDataFromFile(uiFilePath);
                    jsonNodes = JsonConvert.DeserializeObject<List<RobotParamNode>>(uiContent);
                    // A file whose JSON deserializes to null, e.g. the literal null, is skipped
                    // and left unwritten.
                    if (jsonNodes == null) continue;
                    RobotParamHelper.ModifyParamByNamePathOnlyIndex(jsonNodes, GlobalRobotLibData.CurrentRobotParam.NamePath, servo);
                    JsonHelper.WriteDataToFile(jsonNodes, uiFilePath, Formatting.Indented);
                }
            }
        }

        private void deleteServoParam(SERVO_PARAM_UI_ITEM servoItem, List<string> robotNames)
        {
            foreach (var robotName in robotNames)
            {
                if (GlobalRobotLibData.CurrentRobotName == robotName)
                {
                    // Deletion follows the same path as modification: the current robot's
                    // in-memory nodes are changed, saved and pushed to the open view, and the
                    // other models go through their own UI files.
                    RobotParamHelper.DeleteParamByNamePath(GlobalRobotLibData.CurrentParamsNode, GlobalRobotLibData.CurrentRobotParam.NamePath, servoItem);
                    JsonHelper.WriteDataToFile(GlobalRobotLibData.CurrentParamsNode, GlobalRobotLibData.CurrentParamFilePath, Formatting.Indented);
                    RobotParamServoView servoView = UIHelper.FindRobotParamServoView();
                    if (servoView != null) servoView.DeleteParamFromUi(servoItem);
                }
                else
                {
                    RobotParamFileModel robot = RobotParamHelper.GetRobotFilePath(GlobalRobotLibData.CurrentRobotParamPath, robotName);
                    if (robot == null)
                    {
                        continue;
                    }
                    string uiFilePath = robot.RobotParamUIFilePath;
                    List<RobotParamNode> jsonNodes = null;
                    string uiContent = JsonHelper.ReadDataFromFile(uiFilePath);
                    jsonNodes = JsonConvert.DeserializeObject<List<RobotParamNode>>(uiContent);
                    if (jsonNodes == null) continue;
                    RobotParamHelper.DeleteParamByNamePath(jsonNodes, GlobalRobotLibData.CurrentRobotParam.NamePath, servoItem);
                    JsonHelper.WriteDataToFile(jsonNodes, uiFilePath, Formatting.Indented);
                }
            }

            // This message is shown after the loop regardless of skipped models, and the form then
            // closes.
            CommFunClass.ShowDialogOK(UITools.GTR("删除伺服参数成功！"), MessageBoxIcon.Asterisk);
            this.Close();
        }

    }
}
