/*
 * Reads and sets the controller's EMMC check switch through a DataSerManage. That object is looked
 * up for the controller's path code and cached in _dataSvrManage on first use. RefreshData does
 * nothing while disconnected; otherwise it reads the switch and shows it. SaveData writes the
 * view's selection, refuses Unknown, and re-reads after a failed write so the view matches the
 * controller again. OnViewLoad registers for show-refresh and loads the value at once;
 * OnViewDestroyed unregisters.
 */
using System;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System.Windows.Forms;
namespace Braneza.DralaRaLab.UI.Presenter
{
    public class EMMCConfigPresenter : SimpleParamPresenter<IEMMCConfigView>,IViewShowRefresh
    {

        public EMMCConfigPresenter(IEMMCConfigView view) : base(view)
        {
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void SaveData(object sender, EventArgs e)
        {
            // Fetched lazily and then reused. If the lookup yields null, an error dialog is shown
            // and the lookup is tried again on the next call.
            if (_dataSvrManage == null)
                _dataSvrManage = RobotController.GetDataSvrManage(Controller.PathCode);

            if (_dataSvrManage == null)
            {
                CommFunClass.ShowDialogError("BCO" + DTOTools.GTR("通讯异常"));
                return;
            }
            EMMC ecEmmc = View.GetEMMCSelection();

            // Unknown means nothing is selected and is never written.
            if (ecEmmc == EMMC.Unknown)
            {
                CommFunClass.ShowDialogWarning(DTOTools.GTR("请设置是否EMMC检查开关"), MessageBoxIcon.Warning);
                return;
            }

            // The enum passes through byte before it is widened to ushort, so only its low 8 bits
            // are sent. For example, a member with value 1 is written as 1.
            int ret = _dataSvrManage.MWriteEMMCSwitch((ushort)(byte)ecEmmc);

            if (ret != 0)
            {
                CommFunClass.ShowDialogError(DTOTools.GTR("EMMC检查开关设置失败，返回值={0}").Replace("{0}", ret.ToString()));
                RefreshData(null, null);
                return;
            }

            // The view's shown state is updated only after the write returns 0.
            View.SetEMMC(ecEmmc);

            Logger.PrintMessage(DTOTools.GTR("EMMC检查开关设置成功"));

        }

        public override void RefreshData(object sender, EventArgs e)
        {
            if (!Controller.IsConnected())
            {
                return;
            }

            if (_dataSvrManage == null)
                _dataSvrManage = RobotController.GetDataSvrManage(Controller.PathCode);

            if (_dataSvrManage == null)
            {
                CommFunClass.ShowDialogError("BCO" + DTOTools.GTR("通讯异常"));
                return;
            }

            ushort ecEmmc = 0;

            int ret = _dataSvrManage.MReadEMMCSwitch(ref ecEmmc);

            if (ret != 0)
            {
                CommFunClass.ShowDialogError(DTOTools.GTR("读取EMMC检查开关失败，返回值={0}").Replace("{0}", ret.ToString()));
                return;
            }

            // Enum.ToObject accepts any ushort, so a value with no named EMMC member still reaches
            // the view as that number.
            View.SetEMMC((EMMC)Enum.ToObject(typeof(EMMC), ecEmmc));


        }
        /// <summary>
        /// 模块处理
        /// </summary>
        public Controller Controller { get; set; }
        private DataSerManage _dataSvrManage { set; get; }

        public void OnViewLoad(object sender, EventArgs e)
        {
            AddShowRefresh(this);

            this.RefreshData(null, null);

        }
        /// <summary>
        ///  退出事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            RemoveShowRefresh(this);

        }

    }
}
