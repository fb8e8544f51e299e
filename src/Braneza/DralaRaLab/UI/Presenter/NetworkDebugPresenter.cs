using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Presenter for sending a ping from the controller to an address and showing the text result.
    /// </summary>
    public class NetworkDebugPresenter : SimpleParamPresenter<INetworkDebugView>
    {
        public Controller Controller { get; set; }

        public NetworkDebugPresenter(INetworkDebugView view) : base(view)
        {
        }

        #region 控件事件
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void SaveData(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void RefreshData(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Ping按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnPingClicked(object sender, EventArgs e)
        {
            // The returned success flag is ignored; the result is read back from the controller
            // either way.
            SendPingCmd();
            View.Result = GetPingResult();
        }

        /// <summary>
        /// VIEW载入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnSubViewLoad(object sender, EventArgs e)
        {
            View.Ip = Controller.Ip();
        }
        #endregion

        #region 处理事件

        /// <summary>
        /// 执行PING指令
        /// </summary>
        /// <returns></returns>
        private bool SendPingCmd()
        {
            // The view shows this placeholder until GetPingResult overwrites it.
            View.Result = DTOTools.GTR("Ping执行中...");
            var pathCode = Command.GetItemPathCode(Controller.PathCode,
                (uint)NodeItemType.SYS_CONFIG);
            // The address is sent exactly as typed in the view; any checking is left to the
            // controller.
            var rtn = Command.SendCommand(pathCode, (uint)CommandType.PING, View.Ip);
            if (rtn != (int)BLL.Core.ErrorCode.NO_ERROR)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取执行结果
        /// </summary>
        /// <returns></returns>
        private string GetPingResult()
        {
            var pathCode = Command.GetItemPathCode(Controller.PathCode,
                (uint)NodeItemType.SYS_CONFIG);
            var result = new object();
            // The error code of the read is not checked; a read that leaves result unfilled gives
            // no text.
            Command.GetData(pathCode, (uint)SystemConfigParaType.PING_ACK, ref result);
            return result as string;
        }
        #endregion

    }
}
