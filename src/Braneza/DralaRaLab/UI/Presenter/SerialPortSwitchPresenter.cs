/*
 * Shows and switches the controller's serial port status through the system-configuration node
 * addressed by SysConfigPathCode. RefreshView reads SERIAL_PORT_STATUS into the view.
 * ConfirmSelect writes the view's IsOpenSelected value back, and it is reached both from SaveData,
 * which logs the operation first, and from OnConfirmSelect, which does not. A status of 1 is shown
 * as open and any other value as closed.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 串口开关设置
    /// </summary>
    public class SerialPortSwitchPresenter : SimpleParamPresenter<ISerialPortSwitchView>
    {
        /// <summary>
        /// 当前控制器对象
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="view">串口开关设置页面</param>
        public SerialPortSwitchPresenter(ISerialPortSwitchView view) : base(view)
        {
        }

        /// <summary>
        /// 保存数据到控制器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void SaveData(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->系统设置->调试->串口开关->保存");

            ConfirmSelect();
        }

        public override void RefreshData(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->系统设置->调试->串口开关->刷新");

            RefreshView();
        }

        public void OnConfirmSelect(object sender, EventArgs e)
        {
            ConfirmSelect();
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
            RefreshData(null, null);
        }

        private void ConfirmSelect()
        {
            // A result of 0 means success. Only then is the restart notice shown and the status
            // text updated from the selection; on failure the text keeps the last read state.
            var result = Command.SetData(SysConfigPathCode(), (uint)SystemConfigParaType.SERIAL_PORT_STATUS, View.IsOpenSelected, null);
            if (result != 0)
            {
                Logger.PrintTranslatedMessage("串口状态切换失败");
            }
            else
            {
                MessageBox.Show(DTOTools.GTR("重启控制器后生效!"), DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                View.SerialPortStatusStr = View.IsOpenSelected == 1 ? DTOTools.GTR("打开") : DTOTools.GTR("关闭");
            }
        }

        private void RefreshView()
        {
            // GetData replaces data by reference. The casts below expect it to hold a boxed int,
            // and any other type throws InvalidCastException.
            object data = new object();
            var result = Command.GetData(SysConfigPathCode(), (uint)SystemConfigParaType.SERIAL_PORT_STATUS, ref data, null);
            if (result != 0)
            {
                Logger.PrintTranslatedMessage("获取串口状态失败");
                // On a read failure IsOpenSelected keeps its previous value, and only the text
                // marks the state as unknown.
                View.SerialPortStatusStr = DTOTools.GTR("状态未知");
            }
            else
            {
                int statusCode = (int)data;
                View.IsOpenSelected = (int)data;
                View.SerialPortStatusStr = statusCode == 1 ? DTOTools.GTR("打开") : DTOTools.GTR("关闭");
            }
        }

        private string SysConfigPathCode()
        {
            // Combines the controller's PathCode with the SYS_CONFIG node type, so Controller must
            // be set before any read or write.
            return Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
        }
    }
}
