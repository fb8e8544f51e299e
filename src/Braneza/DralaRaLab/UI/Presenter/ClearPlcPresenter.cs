/*
 * Lets a view ask the controller to clear its PLC configuration and logs whether the request
 * worked; SaveData and RefreshData do nothing. The path is built from the view's Controller, not
 * from this presenter's own Controller property. The presenter registers itself for show-refresh
 * when the view loads and removes itself when the view is destroyed.
 */
using System;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class ClearPlcPresenter : SimpleParamPresenter<IClearPlcView>, IViewShowRefresh
    {
        public ClearPlcPresenter(IClearPlcView view) : base(view)
        {
        }

        public override void SaveData(object sender, EventArgs e)
        {

        }

        public override void RefreshData(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 系统控制器
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// 清除PLC配置按钮事件
        /// </summary>
        public void btnClearPlcConfigClick()
        {
            // Writes the ClearConfiguration item of the system-config path with an empty string as
            // payload; a return of 0 means the controller accepted it.
            int ret = Command.SetData(Command.GetItemPathCode(View.Controller.PathCode,
                 DTOPathLib.pathSystemConfig), (int)SysConfig.ClearConfiguration, "");
            string msg = "";
            // Any nonzero code, negative or positive, is reported as failure. The success text
            // tells the user the change applies only after a restart.
            if (ret != 0)
            {
                msg = DTOTools.GTR("清除 PLC 配置失败");
            }
            else
            {
                msg = DTOTools.GTR("清除 PLC 配置成功，重启后生效");
            }
            Logger.PrintMessage(msg);
        }

        /// <summary>
        /// 视图显示事件处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnViewLoad(object sender, EventArgs e)
        {
            AddShowRefresh(this);
        }

        /// <summary>
        /// 等待视图消失
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            RemoveShowRefresh(this);
        }
    }
}
