/*
 * Lets the user add a custom child node under the parameter held in
 * GlobalRobotLibData.CurrentRobotParam. The constructor builds the controls and shows the parent's
 * name path; leaving the name box writes the child's full name path into labelParamNamePath. The
 * Add click validates the input, then builds and saves a RobotParamNode whose ID is hashed from
 * that path. Every outcome shows a dialog, but only a successful save closes the view.
 */
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View {
    public partial class RobotParamAddChildNodeView : DevExpress.XtraEditors.XtraUserControl {
        public RobotParamAddChildNodeView(DocumentInfo param) {
            InitializeComponent();
            initUi(param);
        }

        void initUi(DocumentInfo param) {
            this.Name = param.Name;
            this.Text = param.Text;
            // Cleared so the child path stays empty until the name box has been left at least
            // once.
            labelParamNamePath.Text = "";
            labelParamName.Text = GlobalRobotLibData.CurrentRobotParam.NamePath;
        }

        private void textName_Leave(object sender, EventArgs e) {
            // Rebuilt only on Leave, so it holds the name as it was when focus last left the box;
            // for example, parent "Robot" and name "Speed" give "Robot->Speed".
            labelParamNamePath.Text = labelParamName.Text + "->" + textName.Text;
        }

        private void btnAdd_Click(object sender, EventArgs e) {
            try {
                if (!isAllowAdd())
                    return;

                // The ID comes from HashHelper.GetMD5 over the trimmed name path, so equal paths
                // give equal IDs.
                RobotParamNode paramObject = new RobotParamNode {
                    ID = HashHelper.GetMD5(labelParamNamePath.Text.Trim(), 16),
                    Parent = GlobalRobotLibData.CurrentRobotParam.ID,
                    Definition = textDefine.Text.Trim(),
                    Name = textName.Text.Trim(),
                    ObjectType = RobotParamObjectType.Custom,
                    IsLeafParam = false,
                    Items = new System.Collections.Generic.List<RobotParamNode>(),
                    NamePath = labelParamNamePath.Text.Trim(),
                    DefinitionPath = GlobalRobotLibData.CurrentRobotParam.DefinitionPath + "->" + textDefine.Text
                };
                CommonHelper.AddRobotParam(paramObject);
                CommFunClass.ShowDialogOK(UITools.GTR("新增子节点成功！"), System.Windows.Forms.MessageBoxIcon.Asterisk);
                UIHelper.CloseView(this);
            }
            catch (Exception exp) {
                // Any exception, including one from saving, is logged and reported, and the view
                // stays open.
                CommFunClass.ShowDialogOK(UITools.GTR("新增出错，请联系厂家处理！"), System.Windows.Forms.MessageBoxIcon.Asterisk);
                Logger.LogException(exp);
            }
        }

        bool isAllowAdd() {
            var paramName = textName.Text.Trim();
            var paramDefine = textDefine.Text.Trim();
            // Checks run in order, and the first one that fails shows its own message and stops
            // the add.
            if (string.IsNullOrEmpty(paramName)) {
                CommFunClass.ShowDialogOK(UITools.GTR("参数名称不能为空！"), failTitle, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }

            if (string.IsNullOrEmpty(paramDefine)) {
                CommFunClass.ShowDialogOK(UITools.GTR("参数定义不能为空！"), failTitle, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }

            var definitionPath = GlobalRobotLibData.CurrentRobotParam.DefinitionPath + "->" + textDefine.Text.Trim();
            // The label text is used untrimmed, as it was set on Leave.
            var namePath = labelParamNamePath.Text;

            var isExited = RobotParamHelper.IsParamExisted(GlobalRobotLibData.CurrentParamFilePath, namePath, definitionPath);
            if (isExited) {
                CommFunClass.ShowDialogOK(UITools.GTR("参数已经存在，不允许新增！"), failTitle, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }
    }
}
