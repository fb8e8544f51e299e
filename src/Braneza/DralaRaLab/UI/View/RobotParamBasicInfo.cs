/*
 * Shows a robot parameter's name, definition, data type and update flag, with both combo boxes
 * filled from enum lists. Both constructors build the controls and fill the combos, then copy a
 * given node's values in; SetNewValue repeats only that copy step, so it relies on the combos
 * already being filled.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 机器人参数项，基本信息
    /// </summary>
    public partial class RobotParamBasicInfo : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Kept after filling the data-type combo so a node's data type can be turned into the
        /// matching combo index.
        /// </summary>
        private List<EnumModelClass> dataTypeEnumModellList;

        public RobotParamBasicInfo()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            InitUI(null);
        }

        public RobotParamBasicInfo(RobotParamNode robotParamNode)
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;

            InitUI(robotParamNode);
        }

        private void InitUI(RobotParamNode robotParamNode)
        {
            // The definition row stays hidden, though its text is still filled from the node.
            labelDefine.Visible = false;
            textDefine.Visible = false;
            //数据类型
            this.dataTypeEnumModellList = EnumModelClass.GetAllEnumValues<EnumModelClass, RobotParamDataType>();
            UIHelper.InitComboBox(this.comboDataType, this.dataTypeEnumModellList, true);
            //是否随版本升级
            UIHelper.InitComboBox(this.comboUpdate, EnumModelClass.GetAllEnumValues<EnumModelClass, RobotParamUpdateType>(), true);

            InitParamProperty(robotParamNode);
        }

        /// <summary>
        /// 初始化机器人参数对象属性
        /// </summary>
        /// <param name="param"></param>
        private void InitParamProperty(RobotParamNode param)
        {
            // With no node, the fields stay blank and editable and the extension group stays
            // visible.
            if (param == null) return;

            // Data type and update settings are shown only for leaf parameters.
            this.groupTypes.Visible = param.IsLeafParam;

            this.textName.Text = param.Name;
            this.textDefine.Text = param.Definition;
            // 机器人系统参数不允许修改名称和定义
            this.textName.ReadOnly = true;
            this.textDefine.ReadOnly = true;

            // FindIndex gives -1 when no entry's integer value matches the node's data type.
            this.comboDataType.SelectedIndex = this.dataTypeEnumModellList.FindIndex(p => p.valueInt == (int)param.DataType);
            // True selects the second update entry, false the first.
            this.comboUpdate.SelectedIndex = param.Update ? 1 : 0;
        }

        /// <summary>
        /// 设置新的参数
        /// </summary>
        /// <param name="param"></param>
        public void SetNewValue(RobotParamNode param)
        {
            InitParamProperty(param);
        }
    }
}
