/*
 * Holds an on/off choice in two radio buttons and a separately shown current state in a label, and
 * raises ConfirmChangeEvent from the OK button.
 */
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class DynBrakeSubView : UserControl
    {
        /// <summary>
        /// 确定修改的事件
        /// </summary>
        public event EventHandler ConfirmChangeEvent;

        /// <summary>
        /// 用户修改的动态制动状态
        /// </summary>
        public bool DynBrakeSwitch
        {
            get
            {
                return this.radioOpen.Checked;
            }
            set
            {
                // Both radios are set explicitly, so false checks radioClose rather than leaving
                // neither radio checked.
                this.radioOpen.Checked = value;
                this.radioClose.Checked = !value;
            }
        }

        /// <summary>
        /// 当前动态制动状态
        /// </summary>
        public bool CurrentSwitchStatus
        {
            get
            {
                // The value is read back from the label text. It is true only when that text
                // equals the translated 开启, so the initial 未知 text reads as false.
                return this.labelStatusInfo.Text == UITools.GTR("开启");
            }
            set
            {
                this.labelStatusInfo.Text = value == true ? UITools.GTR("开启") : UITools.GTR("关闭");
            }
        }

        public DynBrakeSubView()
        {
            InitializeComponent();
            // Starts the choice at off, so DynBrakeSwitch is false before anything else sets it.
            this.radioClose.Checked = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Sender and event args are passed as null.
            EventTrigger.TriggerEvent(this.ConfirmChangeEvent, null, null);
        }
    }
}
