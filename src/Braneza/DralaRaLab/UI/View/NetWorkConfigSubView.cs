/*
 * Edits the IP settings of network port 1 and shows status text for ports 1 and 2. DataBind takes
 * the Controller from the presenter, subscribes the presenter's NetWorkLoad to
 * NetWorkLoadEventHandle and calls the load handler at once. That handler raises the event so the
 * presenter can fill the view, then disables the IP box when automatic IP is selected. The
 * control's Load event is also wired to the same handler, so the event can be raised again when
 * the control loads.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class NetWorkConfigSubView : DevExpress.XtraEditors.XtraUserControl
    {

        #region 私有变量

        M_DeviceCommStatusDesc _DeviceCommStatusDesc;

        #endregion

        #region 自定义事件

        /// <summary>
        /// Raised with null sender and args; each DataBind call adds the presenter's handler once
        /// more.
        /// </summary>
        public event EventHandler NetWorkLoadEventHandle;

        #endregion

        #region 属性

        /// <summary>
        /// 当前控制器
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// 网口1的IP
        /// </summary>
        public string IP
        {
            get
            {
                // The editor's regex mask allows blank input and limits each of the four octets to
                // 0–255, so this may return an empty string.
                return textEdit_Ip.Text;
            }
            set
            {
                textEdit_Ip.Text = value;
            }
        }

        /// <summary>
        /// 控制项目展示集合
        /// </summary>
        public List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy>();
        #endregion

        #region 初始化

        /// <summary>
        /// 构造
        /// </summary>
        public NetWorkConfigSubView()
        {
            InitializeComponent();
            IpFirstInfo.Text = UITools.GTR("网口1") + "  " + UITools.GTR("动态IP：") + "0.0.0.0";
        }
        #endregion

        #region IP地址是否自动获取

        /// <summary>
        /// The getter reads only the auto button. The setter checks one button, and the other is
        /// unchecked because both sit in the same container.
        /// </summary>
        public bool AutoGetIpSelect
        {
            get { return this.radioBtnGetIpAuto.Checked; }
            set
            {
                if (value == true)
                {
                    this.radioBtnGetIpAuto.Checked = true;
                }
                else
                {
                    this.radioBtnGetUnderIp.Checked = true;
                }
            }
        }


        public M_ControllerEthCfg ControllerEthCfg
        {
            get; set;
        }
        public M_DeviceCommStatusDesc DeviceCommStatusDesc
        {
            get
            {
                return _DeviceCommStatusDesc;
            }
            set
            {
                // Both port labels are rebuilt from the status strings each time a value is
                // assigned.
                IpFirstInfo.Text = UITools.GTR("网口1") + "   " + value.strRCEth1Status;
                labelIpSecondInfo.Text = UITools.GTR("网口2") + "   " + value.strRCEth2Status;
                _DeviceCommStatusDesc = value;
            }
        }

        #endregion

        #region IP地址获取方式是否改变触发

        /// <summary>
        /// 注入数据
        /// </summary>
        public void DataBind(NetWorkConfigPresenter presenter)
        {
            this.Controller = presenter.Controller;
            NetWorkLoadEventHandle += presenter.NetWorkLoad;
            //加载
            NetWorkConfigSubView_Load(null,null);
        }

        /// <summary>
        /// 加载
        /// </summary>
        private void NetWorkConfigSubView_Load(object sender, EventArgs e)
        {
            //触发事件读取数据
            EventTrigger.TriggerEvent(NetWorkLoadEventHandle, null, null);
            // Runs after the event so it sees the radio state the presenter just set. It only
            // disables the box; enabling is left to the CheckedChanged handler.
            SetViewUnable();
        }

        /// <summary>
        /// 设置界面不可用
        /// </summary>
        private void SetViewUnable()
        {
            if (AutoGetIpSelect)
            {
                textEdit_Ip.Enabled = false;//如果是自动获取
            }
        }

        /// <summary>
        /// 单选改变事件
        /// </summary>
        private void radioBtnGetIp_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton clickBtn = (RadioButton)sender;
            if (clickBtn == null) return;
            // Goes by the Tag of the button that raised the event, not its Checked state. The auto
            // button has Tag "0", and any other tag enables the box.
            if (clickBtn.Tag as string == "0")
            {
                //自动
                textEdit_Ip.Enabled = false;
            }
            else
            {
                textEdit_Ip.Enabled = true;
            }
        }
        public void GetListControl()
        {
            // Captures Controller as it is at call time, so call this after DataBind. Each call
            // appends two more entries.
            ListControlItem.Add(new ControlItemShowStrategy(this.radioBtnGetIpAuto, this.Controller, ControlItemShowStrategy.Type.Enble)
            {
                UserMode = M_EUSER_MODE.USER_CUSTOMER,
                CtrlAuthority = true,
                Debugging = false,
                RepeatMode = false
            });

            ListControlItem.Add(new ControlItemShowStrategy(this.radioBtnGetUnderIp, this.Controller, ControlItemShowStrategy.Type.Enble)
            {
                UserMode = M_EUSER_MODE.USER_CUSTOMER,
                CtrlAuthority = true,
                Debugging = false,
                RepeatMode = false
            });
        }
        #endregion
    }
}
