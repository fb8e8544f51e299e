/*
 * Shows and reads an on/off EMMC check setting through a pair of radio buttons and a status label.
 * SetEMMC pushes a value into the controls, and GetEMMCSelection reads the user's choice back.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class EMMCConfigSubView : XtraUserControl
    {
        public EMMCConfigSubView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 获取当前选择的EMMC检查开关状态
        /// </summary>
        public EMMC GetEMMCSelection()
        {
            // Open is tested before Close. When neither radio is checked, for example after
            // SetEMMC with a value other than Open or Close, the result is Unknown.
            if (openRadio.Checked)
            {
                return EMMC.Open;
            }
            if (closeRadio.Checked)
            {
                return EMMC.Close;
            }
            return EMMC.Unknown;
        }

        /// <summary>
        /// 显示EMMC检查开关状态
        /// </summary>
        public void SetEMMC(EMMC type)
        {
            switch (type)
            {
                case EMMC.Close:
                    closeRadio.Checked = true;
                    // The label changes only here, not when the user clicks a radio, so it shows
                    // the last value set rather than the pending selection.
                    curStartPosValTypeLabel.Text = DTOTools.GTR("关闭");
                    break;
                case EMMC.Open:
                    openRadio.Checked = true;
                    curStartPosValTypeLabel.Text = DTOTools.GTR("开启");
                    break;
                default:
                    // Clearing both radios makes a later GetEMMCSelection return Unknown instead
                    // of a stale choice.
                    closeRadio.Checked = false;
                    openRadio.Checked = false;
                    curStartPosValTypeLabel.Text = DTOTools.GTR("未知");
                    break;
            }
        }
    }
}
