using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 机型选择：列出参数包目录下的机型，供导入或比较时选择一个
    /// </summary>
    public class RobotTypeSelectView : XtraUserControl
    {
        private ListBoxControl listRobotNames;

        public RobotTypeSelectView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 选中的机型名，未选时为空串
        /// </summary>
        public string SelectRobotName
        {
            get { return listRobotNames.SelectedItem as string ?? string.Empty; }
        }

        /// <summary>
        /// 载入参数包目录下的机型，当前机型若在其中则预先选中
        /// </summary>
        public void InitRobotNames(string paramParentPath, string currentRobotName)
        {
            List<string> robotNames = RobotParamHelper.GetRobotNamesByParentPath(paramParentPath) ?? new List<string>();
            listRobotNames.Items.Clear();
            foreach (string name in robotNames)
            {
                listRobotNames.Items.Add(name);
            }
            listRobotNames.SelectedIndex = robotNames.FindIndex(name => string.Equals(name, currentRobotName, System.StringComparison.OrdinalIgnoreCase));
        }

        private void InitializeComponent()
        {
            this.listRobotNames = new DevExpress.XtraEditors.ListBoxControl();
            this.SuspendLayout();
            // 
            // listRobotNames
            // 
            this.listRobotNames.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listRobotNames.Name = "listRobotNames";
            this.listRobotNames.TabIndex = 0;
            // 
            // RobotTypeSelectView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listRobotNames);
            this.Name = "RobotTypeSelectView";
            this.Size = new System.Drawing.Size(300, 240);
            this.ResumeLayout(false);
        }
    }
}
