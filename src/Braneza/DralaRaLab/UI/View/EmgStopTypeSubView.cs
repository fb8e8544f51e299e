/*
 * Maps emergency-stop types to three radio buttons and to a label showing the current type.
 * SetType loads a value into both the radios and the label. GetTypeSelection reads only the
 * radios, so a user's pick changes its result but not the label. The third radio appears only when
 * the constructor's controller version check passes.
 */
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class EmgStopTypeSubView : UserControl
    {
        public EmgStopTypeSubView()
        {
            InitializeComponent();
            // The controller version string is reduced by GetVRCVersion and checked against 4024
            // and 4. Only a true result makes the Type1Traj radio visible.
            string verString = BLL.Helper.FileHelper.GetControllerVersion("");
            verString = BLL.Helper.FileHelper.GetVRCVersion(verString, true);
            bool bResult = BLL.Helper.FileHelper.CheckVRCVersion(verString, 4024, 4);
            this.Type1TrajRadio.Visible = bResult;
        }
        /// <summary>
        /// 获取当前选中的急停类型
        /// </summary>
        public EmgStopType GetTypeSelection()
        {
            EmgStopType type = EmgStopType.Unknown;
            // The radios are tested in a fixed order and the first checked one wins. When none is
            // checked, as after construction or after SetType's default branch, the result stays
            // Unknown.
            if (this.Type0Radio.Checked == true)
            {
                type = EmgStopType.Type0;
            }
            else if (this.Type1JointRadio.Checked == true)
            {
                type = EmgStopType.Type1Joint;
            }
            else if(this.Type1TrajRadio.Checked == true)
            {
                type = EmgStopType.Type1Traj;
            }
            else
            {
                type = EmgStopType.Unknown;
            }

            return type;
        }

        /// <summary>
        /// 设置类型选中（用于全量加载）
        /// </summary>
        /// <param name="stopType"></param>
        public void SetType(EmgStopType stopType)
        {
            switch (stopType)
            {
                case EmgStopType.Type0:
                    {
                        this.Type0Radio.Checked = true;
                        this.curEmgStopTypeLabel.Text = UITools.GTR("0类停机");
                        break;
                    }
                case EmgStopType.Type1Joint:
                    {
                        this.Type1JointRadio.Checked = true;
                        this.curEmgStopTypeLabel.Text = UITools.GTR("1类停机（关节）");
                        break;
                    }
                case EmgStopType.Type1Traj:
                    {
                        this.Type1TrajRadio.Checked = true;
                        this.curEmgStopTypeLabel.Text = UITools.GTR("1类停机（原轨迹）");
                        break;
                    }
                default:
                    {
                        // Any other value, including Unknown, clears all three radios, so
                        // GetTypeSelection then returns Unknown, and the label shows 未知.
                        this.Type0Radio.Checked = false;
                        this.Type1JointRadio.Checked = false;
                        this.Type1TrajRadio.Checked =false;
                        this.curEmgStopTypeLabel.Text = UITools.GTR("未知");
                        break;
                    }
            }
        }
    }
}
