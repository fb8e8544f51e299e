/*
 * Shows the emergency-stop trigger mode as two radio buttons plus a label for the current mode,
 * and maps between these controls and Presenter.EmgTrigType. SetType pushes a mode into both the
 * radios and the label, and GetTypeSelection reads back only the radios. For the two known modes,
 * calling SetType and then GetTypeSelection returns the same value.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 快速停机触发方式设置的子界面
    /// </summary>
    public partial class EmgTrigTypeSubView : UserControl
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public EmgTrigTypeSubView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 读取当前选择的触发方式
        /// </summary>
        public Presenter.EmgTrigType GetTypeSelection()
        {
            Presenter.EmgTrigType trigType = Presenter.EmgTrigType.Unknown;

            // The teach-pendant radio is tested first. If neither radio is checked, the result
            // falls through to Unknown.
            if (ItpAndDralaRaLabRadio.Checked)
            {
                trigType = Presenter.EmgTrigType.TeachPendantAndDralaRaLab;
            }
            else if (OnlyDralaRaLabRadio.Checked)
            {
                trigType = Presenter.EmgTrigType.OnlyDralaRaLab;
            }
            else
            {
                trigType = Presenter.EmgTrigType.Unknown;
            }

            return trigType;
        }

        /// <summary>
        /// 设置当前触发方式
        /// </summary>
        public void SetType(Presenter.EmgTrigType trigType)
        {
            // Only the two known modes check a radio. Every other value, Unknown included, goes to
            // default.
            switch (trigType)
            {
                case Presenter.EmgTrigType.TeachPendantAndDralaRaLab:
                    {
                        ItpAndDralaRaLabRadio.Checked = true;
                        this.curEmgTrigTypeLabel.Text = UITools.GTR("手持示教器与SydaDex");
                    }
                    break;
                case Presenter.EmgTrigType.OnlyDralaRaLab:
                    {
                        OnlyDralaRaLabRadio.Checked = true;
                        this.curEmgTrigTypeLabel.Text = UITools.GTR("仅SydaDex");
                    }
                    break;
                default:
                    {
                        // Clearing both radios makes a later GetTypeSelection return Unknown, so
                        // it stays consistent with the label.
                        ItpAndDralaRaLabRadio.Checked = false;
                        OnlyDralaRaLabRadio.Checked = false;
                        this.curEmgTrigTypeLabel.Text = UITools.GTR("未知");
                    }
                    break;
            }
        }
    }

}
