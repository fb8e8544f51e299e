/*
 * Fetches live servo parameter values from a controller on a background task and writes them into
 * a shared per-axis dictionary that pages bind to. Start keeps only the requested axis's
 * parameters and passes them to servoMonitor. servoMonitor stops any earlier monitoring, builds
 * conditions from the parameters, starts monitoring, and then polls until one read succeeds, the
 * controller reports monitoring stopped, or an error ends it. updateServoParam copies matching
 * values into the existing Data items and raises MonitorUpdatedEvent. Controller must be assigned
 * and connected before Start or Stop have any effect.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.DTO.Core;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 伺服参数监控相关
    /// </summary>
    public class ServoMonitor
    {
        /// <summary>
        /// Keyed by axis index. updateServoParam only updates entries already here and never adds
        /// keys or items, so pages must fill in the lists they want refreshed.
        /// </summary>
        public Dictionary<int, List<ServoMonitorDataItem>> Data { get; set; }
        /// <summary>
        /// Raised with a null sender and null args after each parsed update, on the background
        /// task's thread rather than the caller's thread.
        /// </summary>
        public event EventHandler MonitorUpdatedEvent;
        /// <summary>
        /// A null Controller is handled the same as a disconnected one: monitoring and Stop both
        /// return early.
        /// </summary>
        public Controller Controller { get; set; }

        public bool IsFromClosed = false;//发起了关闭参数监控

        #region 单例
        private ServoMonitor()
        {
            Controller = null;
            Data = new Dictionary<int, List<ServoMonitorDataItem>>();
        }
        /// <summary>
        /// The volatile field and the checks before and inside the lock let concurrent first calls
        /// to Instance create exactly one object.
        /// </summary>
        private static volatile ServoMonitor mInstance = null;
        private static readonly object syncLock = new object();
        public static ServoMonitor Instance
        {
            get
            {
                if (mInstance == null)
                {
                    lock (syncLock)
                    {
                        if (mInstance == null)
                            mInstance = new ServoMonitor();
                    }
                }

                return mInstance;
            }
        }
        #endregion

        /// <summary>
        /// 伺服参数监控(使用00-01命令)，用于给页面显示参数实时值(配置参数页面、绝对值设置页面等)
        /// </summary>
        /// <param name="servoUIList">页面上设置显示值的伺服参数集</param>
        /// <param name="axisIndex"></param>
        public void Start(List<ServoUIParam> servoUIList, int axisIndex)
        {
            // Start returns at once; the 500 ms and 2 s sleeps and the polling run on a pool
            // thread, and failures show up only in the log.
            Task.Run(() =>
            {
                // For example, parameters for axes 1, 1 and 2 with axisIndex 1 leave the first
                // two.
                servoUIList = servoUIList.Where(p => p.axis_index == axisIndex).ToList();
                servoMonitor(servoUIList);
            });
        }

        private void servoMonitor(List<ServoUIParam> servoUIList)
        {
            // This check runs before the waiting view is shown, so returning here leaves nothing
            // to close.
            if(Controller == null || !Controller.IsConnected())
            {
                Logger.LogTranslatedMessage("控制器连接断开，伺服参数监控退出！");
                return;
            }
            IWorkstationViewPresenterService presenterService = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            // Without the presenter service, nothing is monitored.
            if (presenterService == null) return;
            presenterService.ShowWaittingView(new ShowWaittingModel(UITools.GTR("刷新监控值"), UITools.GTR("正在刷新..."), false, null));
            try
            {
                //停止上一次的伺服监控
                RobotParamServoParamHelper.ServoMonitorStop(Controller);
                // Leaves 500 ms between the stop and the next start command.
                Thread.Sleep(500);

                //根据当前参数页面设置的参数启动伺服监控
                List<ServoCondition> param_cond = getServoCondition(servoUIList);
                // getServoCondition never returns null, so this branch is taken when the list is
                // empty or every parameter has no items.
                if (param_cond == null || param_cond.Count == 0)
                {
                    Logger.LogTranslatedError("获取当前页面设置的伺服参数（UI需要）失败！");
                    presenterService.CloseWaittingView();
                    return;
                }
                int startRet = RobotParamServoParamHelper.ServoMonitorStart(Controller, param_cond);
                // A failed start is only logged; the polling loop below still runs, and its result
                // code decides how the method exits.
                switch (startRet)
                {
                    case 0:
                        Logger.LogTranslatedMessage("启动伺服参数监控:成功");
                        break;
                    // Code 2 gets one stop, wait and start retry; if that retry fails, it is
                    // logged and not tried again.
                    case 2://已在监控中，需要停止后重新启动
                        int stopRet = RobotParamServoParamHelper.ServoMonitorStop(Controller);
                        Thread.Sleep(500);
                        startRet = RobotParamServoParamHelper.ServoMonitorStart(Controller, param_cond);
                        if(startRet == 0)
                        {
                            Logger.LogTranslatedMessage("启动伺服参数监控:成功");
                        }
                        else
                        {
                            Logger.LogError(UITools.GTR("启动伺服参数监控:失败({0})").Replace("{0}", startRet.ToString()));
                        }

                        break;
                    case 1:
                    default:
                        Logger.LogError(UITools.GTR("启动伺服参数监控:失败({0})").Replace("{0}", startRet.ToString()));
                        break;
                }

                Logger.LogTranslatedOperation("机型库->当前控制器机型参数->伺服参数->刷新");

                //获取最新的监控值
                while (true)
                {
                    // Only code 3 keeps the loop going; every other result returns, so one
                    // successful read ends this Start call rather than streaming values.
                    if (Controller == null || !Controller.IsConnected())
                    {
                        Logger.LogTranslatedMessage("控制器连接断开，伺服参数监控退出！");
                        // Sends a stop to the controller before leaving after a disconnect.
                        RobotParamServoParamHelper.ServoMonitorStop(Controller);
                        presenterService.CloseWaittingView();
                        return;
                    }
                    string title = UITools.GTR("获取当前控制器伺服参数数据");
                    object data = new object();
                    int ret = RobotParamServoParamHelper.GetServoCurrentData(Controller, ref data);
                    Logger.LogMessage(UITools.GTR("{0}，返回：{1}，结果：{2}").Replace("{0}", title).Replace("{1}", ret.ToString()).Replace("{2}", data?.ToString() ?? ""));
                    switch (ret)
                    {
                        case 0://获取数据成功
                            updateServoParam(data);
                            presenterService.CloseWaittingView();
                            return;
                        case 2://停止监控状态
                            Logger.LogMessage(UITools.GTR("{0}:已停止监控，不允许读值({1})").Replace("{0}", title).Replace("{1}", ret.ToString()));
                            return;
                        case 3://读取中，延时2s再读
                            Logger.LogMessage(UITools.GTR("{0}:读取中({1})").Replace("{0}", title).Replace("{1}", ret.ToString()));
                            // There is no retry limit: while the controller stays connected and
                            // keeps answering 3, polling continues every 2 s.
                            Thread.Sleep(2000);
                            break;
                        case 1://失败
                        default:
                            Logger.LogError(UITools.GTR("{0}:失败({1})").Replace("{0}", title).Replace("{1}", ret.ToString()));
                            return;
                    }
                }
            }
            catch (Exception ex)
            {
                presenterService.CloseWaittingView();
                Logger.LogError(UITools.GTR("刷新伺服参数发生异常{0}").Replace("{0}", ex?.ToString() ?? ""));
            }
            finally
            {
                // Runs on every exit, including the returns for codes 2 and 1 that don't close the
                // view themselves. Together with the earlier calls, CloseWaittingView can run
                // twice on one exit.
                presenterService.CloseWaittingView();
            }
        }

        /// <summary>
        /// 参数刷新，更新界面呈现的值
        /// </summary>
        /// <param name="json"></param>
        private void updateServoParam(object json)
        {
            // The data must be the text of a JSON array of per-axis results. Text that cannot be
            // parsed throws here, and servoMonitor's catch handles it.
            List<ServoResult> servoResult = JsonConvert.DeserializeObject<List<ServoResult>>(json.ToString());
            if (servoResult == null || servoResult.Count == 0)
            {
                Logger.LogError(UITools.GTR("获取的伺服参数数据({0})转换失败").Replace("{0}", json?.ToString() ?? ""));
                return;
            }

            //数据统一更新，页面通过绑定全局Data数据来更新每个实例的数值
            foreach (var axisData in Data)
            {
                // Uses the first result for each axis. Result axes that have no key in Data are
                // ignored.
                ServoResult result = servoResult.Where(m => m.axis_index == axisData.Key).FirstOrDefault();
                if (result == null || result.items == null || result.items.Length == 0) continue;
                foreach (ServoMonitorDataItem servoData in axisData.Value)
                {
                    // Matched by both index and subindex. Items with no match keep their previous
                    // Value.
                    ServoResultItem resultItem = result.items.Where(m => m.index == servoData.Index && m.subindex == servoData.Subindex).FirstOrDefault();
                    if (resultItem == null) continue;
                    servoData.Value = RobotParamServoHelper.GetServoValueFromResult(resultItem);
                }
            }

            // Fires whenever the results parsed, even if no Data item matched.
            MonitorUpdatedEvent?.Invoke(null, null);
        }

        /// <summary>
        /// 根据页面呈现的参数设置情况生成获取的参数条件
        /// </summary>
        /// <param name="servoUIList"></param>
        /// <returns></returns>
        private List<ServoCondition> getServoCondition(List<ServoUIParam> servoUIList)
        {
            List<ServoCondition> result = new List<ServoCondition>();
            foreach (var item in servoUIList)
            {
                // Parameters without items are skipped, so the returned list can be empty but is
                // never null.
                if (item.items == null || item.items.Length == 0) continue;
                result.Add(new ServoCondition()
                {
                    axis_index = item.axis_index,
                    item_total = item.items.Length,
                    items = item.items.Select(n => new ServoConditionItem
                    {
                        index = n.index,
                        subindex = n.subindex,
                        targetsize = n.targetsize,
                        u8DataType = n.u8DataType,
                        u8RebootFlag = n.restartFlag
                    }).ToArray()
                });
            }
            return result;
        }

        /// <summary>
        /// 停止伺服监控(关闭控制器和关闭对应的页面时调用)
        /// </summary>
        public void Stop()
        {
            // Set before the connection check, so it becomes true even when no stop command is
            // sent.
            IsFromClosed = true;
            if (Controller == null || !Controller.IsConnected())
            {
                return;
            }
            int ret = RobotParamServoParamHelper.ServoMonitorStop(Controller);
            // A return of 0 is logged as success; any other code is logged as failure.
            Logger.LogMessage(UITools.GTR("停止伺服参数监控:") + ((ret == 0) ? UITools.GTR("成功") : UITools.GTR("失败")));
        }
    }
}
