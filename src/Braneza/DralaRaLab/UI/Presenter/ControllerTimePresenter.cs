/*
 * Reads and writes the controller's system clock through the system-config path. GetControllerTime
 * fetches the time into _sysTime and shows it in the view. SetControllerTime sends the time typed
 * in the view. SettimeToSysTime sends the PC's current time and then reads it back, so the view
 * shows what the controller now holds. Both write paths convert with GetSysTime, which keeps the
 * date and the time to the second. They then call SetTime, which sends an operation code with the
 * struct and pauses 200 ms. SaveData and RefreshData do nothing, and the presenter is registered
 * for show-refresh from view load until destroy.
 */
using System;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;

using System.Threading;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class ControllerTimePresenter : SimpleParamPresenter<IControllerTimeView>, IViewShowRefresh
    {
        /// <summary>
        /// 系统时间
        /// </summary>
        private M_SYSTEMTIME _sysTime;

        public ControllerTimePresenter(IControllerTimeView view) : base(view)
        {

        }

        public override void SaveData(object sender, EventArgs e)
        {

        }

        public override void RefreshData(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 获取控制器系统时间，并更新到界面
        /// </summary>
        public void GetControllerTime()
        {
            object data = new object();
            string pathCode = Command.GetItemPathCode(View.Controller.PathCode, DTOPathLib.pathSystemConfig);
            // GetData fills data by reference, and the reply is stored in _sysTime before the
            // return code is examined.
            int nRet = Command.GetData(pathCode, (uint)SysConfig.SysTimeRead, ref data);
            _sysTime = (M_SYSTEMTIME)data;
            string strMsg = "";
            if (nRet == 0)
            {
                try
                {
                    // The DateTime constructor throws for out-of-range fields, such as a month of
                    // 0 or a day of 31 in a 30-day month. The empty catch then leaves
                    // ControllerTime and GetTimeSucess as they were.
                    View.ControllerTime = new DateTime(_sysTime.wYear, _sysTime.wMonth, _sysTime.wDay, _sysTime.wHour, _sysTime.wMinute, _sysTime.wSecond);
                    View.GetTimeSucess = true;
                }
                catch (Exception)
                {

                }
            }
            else
            {
                strMsg = DTOTools.GTR("获取控制器时间失败");
                View.GetTimeSucess = false;
            }

            // On success strMsg is still empty, so the warning call receives an empty string.
            Logger.PrintWarning(strMsg);
        }

        /// <summary>
        /// 设置控制器时间
        /// </summary>
        public void SetControllerTime()
        {
            // Uses the time entered in the view, not the PC clock. Unlike SettimeToSysTime, no
            // connection or write-permission check is made here.
            M_SYSTEMTIME sysTime = GetSysTime(View.ControllerTime);
            SetTime(sysTime);
        }


        /// <summary>
        /// 设置系统时间
        /// </summary>
        /// <param name="sysTime"></param>
        private void SetTime(M_SYSTEMTIME sysTime)
        {
            int opCode = 1;
            int ret = -1;
            // SetData receives an object array holding the operation code 1 first, then the time
            // struct.
            object[] data = new object[] { opCode, sysTime };
            string pathCode = Command.GetItemPathCode(View.Controller.PathCode, DTOPathLib.pathSystemConfig);
            ret = Command.SetData(pathCode, (uint)SysConfig.SysTimeSet, data);

            string strMsg = "";
            if (ret != 0)
            {
                strMsg = DTOTools.GTR("设置控制器时间失败");
            }
            Logger.PrintWarning(strMsg);
            // Blocks the calling thread for 200 ms after the write, so the read-back in
            // SettimeToSysTime runs no sooner than that.
            Thread.Sleep(200);
        }

        /// <summary>
        /// 当前系统时间设置到示教器
        /// </summary>
        public void SettimeToSysTime()
        {
            // Two guards run before any write: the controller must be connected, and
            // ConfirmCanWriteAndSaveParamFlag(true) must return true. If either fails, nothing is
            // sent.
            if (!View.Controller.IsConnected())
            {
                Logger.PrintTranslatedWarning("控制器尚未连接，本次操作无效");
                return;
            }

            if (!View.Controller.ConfirmCanWriteAndSaveParamFlag(true))
                return;

            M_SYSTEMTIME sysTime = GetSysTime(DateTime.Now);
            SetTime(sysTime);
            // Reading back updates the view with the controller's own value rather than the PC
            // time that was just sent.
            GetControllerTime();

        }

        /// <summary>
        /// 将DateTime类型转换为M_SYSTEMTIME
        /// </summary>
        /// <param name="dateTime"></param>
        private M_SYSTEMTIME GetSysTime(DateTime dateTime)
        {
            M_SYSTEMTIME sysTime = new M_SYSTEMTIME();
            // Each field is narrowed to ushort. For example, 14:05:09.750 becomes hour 14, minute
            // 5 and second 9. The 750 ms and any other struct fields are not set here.
            sysTime.wYear = (ushort)dateTime.Year;
            sysTime.wMonth = (ushort)dateTime.Month;
            sysTime.wDay = (ushort)dateTime.Day;
            sysTime.wHour = (ushort)dateTime.Hour;
            sysTime.wMinute = (ushort)dateTime.Minute;
            sysTime.wSecond = (ushort)dateTime.Second;
            return sysTime;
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
