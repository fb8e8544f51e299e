/*
 * Adds one parameter under GlobalRobotLibData.CurrentRobotParam. The constructor takes the
 * Controller from the DocumentInfo Tag, and initUi fills the data-type and update combos. Picking
 * a data type puts a value editor (RobotParamValueBase) into panelMain, or retargets the editor
 * already there. Leaving the name box rebuilds the full name path. btnAdd_Click validates the
 * input, builds a RobotParamNode from the fields, lets the editor fill its value part, and then
 * hands the node to CommonHelper.AddRobotParam.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class RobotParamAddView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set only by the data-type combo and read when the value editor is created and when the
        /// node is built; until a type is chosen it holds the enum's default.
        /// </summary>
        RobotParamDataType _dataType;
        RobotParamUpdateType _updateType;
        /// <summary>
        /// Value type of the editor now in panelMain, compared with the newly chosen type to decide
        /// between reusing that editor and replacing it.
        /// </summary>
        RobotParamValueType _lastRobotParamValueType;
        public Controller Controller { get; set; }

        /// <summary>
        /// Dialog caption for every validation failure shown by btnAdd_Click and isAllowAdd.
        /// </summary>
        string failTitle = UITools.GTR("新增失败");
        public RobotParamAddView(DocumentInfo param)
        {
            // A direct cast: if Tag is not a Controller this throws before any control is created.
            Controller = (Controller)param.Tag;
            InitializeComponent();
            initUi(param);
        }

        private void initUi(DocumentInfo param)
        {
            var controller = param.Tag as Controller;

            this.Name = param.Name;
            this.Text = param.Text;

            // Stays empty until textName_Leave runs; isAllowAdd and btnAdd_Click both read this
            // label as the new parameter's full name path.
            labelParamNamePath.Text = "";
            labelParamName.Text = GlobalRobotLibData.CurrentRobotParam.NamePath;

            // 只显示自定义参数
            List<EnumModelClass> robotParamDataTypes = EnumModelClass.GetAllEnumValues<EnumModelClass, RobotParamDataType>();
            // Keeps only entries whose integer value is 1 through 30, which the comment above
            // calls the custom parameter types.
            robotParamDataTypes = robotParamDataTypes.Where(p => p.valueInt > 0 && p.valueInt < 31).ToList();

            UIHelper.InitComboBox(comboDataType, robotParamDataTypes);
            UIHelper.InitComboBox(comboUpdate, EnumModelClass.GetAllEnumValues<EnumModelClass, RobotParamUpdateType>());
        }

        private void textName_Leave(object sender, EventArgs e)
        {
            // With a parent path "A" and a name "B" the label becomes "A->B"; it is rebuilt each
            // time the box loses focus.
            labelParamNamePath.Text = labelParamName.Text + "->" + textName.Text;
        }

        private void comboDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxEdit combox = sender as ComboBoxEdit;
            if (combox == null)
                return;

            EnumModelClass selectEnumModel = combox.SelectedItem as EnumModelClass;
            if (selectEnumModel == null)
                return;

            _dataType = (RobotParamDataType)selectEnumModel.valueInt;

            var tempRobotParamValueType = RobotParamTypeHelper.GetRobotParamValueType(_dataType);
            // If the new data type maps to the same value type as before, the existing editor is
            // retargeted in place; otherwise it is removed and a fresh editor is created. If the
            // child is not a RobotParamValueBase, the method returns without updating
            // _lastRobotParamValueType.
            if (isPanelMainHasChild())
            {
                RobotParamValueBase robotParamValueBase = panelMain.Controls[0] as RobotParamValueBase;
                if (robotParamValueBase == null)
                    return;
                if (RobotParamTypeHelper.GetRobotParamValueType(_dataType) == _lastRobotParamValueType)
                {
                    robotParamValueBase.CurrentRobotParamDataType = _dataType;
                    robotParamValueBase.InitTextEdit(_dataType);
                }
                else
                {
                    panelMain.Controls.Clear();
                    addValueViewToPanelMain(tempRobotParamValueType);
                }

            }
            else
            {
                addValueViewToPanelMain(tempRobotParamValueType);
            }

            // Recorded even when addValueViewToPanelMain added nothing, so the next change
            // compares against this type.
            _lastRobotParamValueType = tempRobotParamValueType;
        }

        private bool isPanelMainHasChild()
        {
            return panelMain.Controls.Count > 0;
        }
        private void addValueViewToPanelMain(RobotParamValueType valueType)
        {
            // An empty view name means no editor fits this value type: a message is shown and
            // panelMain stays empty, which btnAdd_Click later reports again.
            string viewName = RobotParamNodeCustom.GetViewNameFromForAddParam(valueType);
            if (string.IsNullOrWhiteSpace(viewName))
            {
                CommFunClass.ShowDialogOK(UITools.GTR("没有匹配当前数据类型的数值页面"), MessageBoxIcon.Information);
                return;
            }

            IDocumentService documentService = ServiceLocator.Instance().GetService<IDocumentService>();
            var model = new RobotParamAddModel()
            {
                RobotParamDataType = _dataType
            };

            // The model in Tag carries the current _dataType to the new editor; the result is
            // added only if it is a RobotParamValueBase.
            var tempView = documentService.CreateDocumentBy(viewName, new DocumentInfo { Tag = model });
            RobotParamValueBase robotParamView = tempView as RobotParamValueBase;
            if (robotParamView != null)
            {
                panelMain.Controls.Add(robotParamView);
            }
        }

        private void comboUpdate_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxEdit combox = sender as ComboBoxEdit;
            if (combox == null)
                return;

            EnumModelClass selectEnumModel = combox.SelectedItem as EnumModelClass;
            if (selectEnumModel != null)
            {
                // A null selection leaves the previous update type in place.
                _updateType = (RobotParamUpdateType)selectEnumModel.valueInt;

            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // 检查参数合法性
                if (!isAllowAdd())
                {
                    return;
                }

                // The panel is empty when no data type has been chosen or no editor matched it.
                if (!isPanelMainHasChild())
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("没有匹配当前数据类型的数值页面"), failTitle, MessageBoxIcon.Information);
                    return;
                }
                var robotParamView = panelMain.Controls[0];
                var thisRobotValue = robotParamView as RobotParamValueBase;
                // Update "Yes" gives Update true and RW access; any other value gives false and
                // RO. If GetRobotParam returns false, nothing is added and the view stays open.
                if (thisRobotValue != null)
                {
                    // 初始化新增参数
                    RobotParamNode robotParamData = new RobotParamNode
                    {
                        ID = HashHelper.GetMD5(labelParamNamePath.Text.Trim(), 16),
                        Parent = GlobalRobotLibData.CurrentRobotParam.ID,
                        DataType = _dataType,
                        Update = _updateType == RobotParamUpdateType.Yes ? true : false,
                        AccessType = _updateType == RobotParamUpdateType.Yes ? RobotParamAccessType.RW : RobotParamAccessType.RO,
                        Definition = textDefine.Text.Trim(),
                        DefinitionPath = GlobalRobotLibData.CurrentRobotParam.DefinitionPath + "->" + textDefine.Text.Trim(),
                        Name = textName.Text.Trim(),
                        NamePath = labelParamNamePath.Text.Trim(),
                        IsLeafParam = true
                    };

                    // 读取界面数，设置参数属性。
                    if (thisRobotValue.GetRobotParam(robotParamData))
                    {
                        // 添加参数
                        CommonHelper.AddRobotParam(robotParamData);

                        CommFunClass.ShowDialogOK(UITools.GTR("新增参数成功！"), MessageBoxIcon.Information);
                        // The view closes only after the parameter has been added.
                        UIHelper.CloseView(this);
                    }
                }
            }

            catch (Exception ex)
            {
                // Any exception from validation, node building or adding is logged, and the view
                // stays open for another try.
                CommFunClass.ShowDialogOK(UITools.GTR("新增出错，请联系厂家处理！"), MessageBoxIcon.Information);
                Logger.LogException(ex);
            }
        }

        private bool isAllowAdd()
        {
            // Checks run in order (name, then definition, then existence) and stop at the first
            // failure with its own message.
            string paramName = textName.Text.Trim();
            string define = textDefine.Text.Trim();
            if (string.IsNullOrEmpty(paramName))
            {
                CommFunClass.ShowDialogOK(UITools.GTR("参数名称不能为空！"), failTitle, MessageBoxIcon.Information);
                return false;
            }

            if (string.IsNullOrEmpty(define))
            {
                CommFunClass.ShowDialogOK(UITools.GTR("参数定义不能为空！"), failTitle, MessageBoxIcon.Information);
                return false;
            }

            // 先判断参数是否存在，如果存在，则Json序列化内容不会被修改
            string findPath = GlobalRobotLibData.CurrentRobotParam.DefinitionPath + "->" + textDefine.Text.Trim();
            // Uses the untrimmed label text. With a parent definition path "X" and a definition
            // "y", findPath is "X->y"; both paths are checked against the current parameter file.
            string paramNamePath = labelParamNamePath.Text;

            var res = RobotParamHelper.IsParamExisted(GlobalRobotLibData.CurrentParamFilePath, paramNamePath, findPath);
            if (res)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("参数已经存在，不允许新增！"), failTitle, MessageBoxIcon.Information);

                return false;
            }

            return true;
        }
    }
}
