/*
 * Reads live servo parameter values from the controller for the axes and items the view lists, and
 * passes saving on to the view. RefreshData starts servoMonitor on a pool task and returns at
 * once. servoMonitor shows a waiting view, stops any running servo monitoring and restarts it with
 * conditions built from the view's UI parameters. It then polls until data arrives, the page is
 * hidden, the connection drops or the controller reports an error. The parsed result reaches the
 * view through updateServoParam, and the finally block closes the waiting view on every exit path.
 */
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.ICore;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using log4net;
using MelraLia;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 伺服参数配置
    /// </summary>
    public class ServoParamConfigViewPresenter : SimpleParamPresenter<IServoParamConfigView>
    {
        /// <summary>
        /// Must be assigned before saving or refreshing; both return quietly while it is null or
        /// disconnected.
        /// </summary>
        public BLL.ControllerManager.Controller Controller { get; set; }

        public ServoParamConfigViewPresenter(IServoParamConfigView view) : base(view)
        {
        }

        /// <summary>
        ///  保存操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void SaveData(object sender, EventArgs e)
        {
            if (Controller == null || !Controller.IsConnected())
            {
                return;
            }
            // Saving is left to the view; the presenter only gates it on a live connection.
            View.SaveServoData();
        }

        /// <summary>
        /// 刷新操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void RefreshData(object sender, EventArgs e)
        {
            // Runs on a thread pool task, so the view calls inside servoMonitor run off the UI
            // thread and RefreshData does not wait for the result.
            Task.Run(() => { servoMonitor(); });
        }


        /// <summary>
        /// 伺服监控
        /// </summary>
        private void servoMonitor()
        {
            if (Controller == null || !Controller.IsConnected())
            {
                Logger.LogTranslatedMessage("控制器连接断开，伺服参数监控退出！");
                return;
            }

            BLL.Framework.IWorkstationViewPresenterService workstationViewPresenter = BLL.Framework.ServiceLocator.Instance().GetService<BLL.Framework.IWorkstationViewPresenterService>();
            // Without the workstation service there is no waiting view to show, so the refresh
            // ends here without any message.
            if (workstationViewPresenter == null)
            {

                return;
            }
            workstationViewPresenter.ShowWaittingView(new ShowWaittingModel(DTOTools.GTR("刷新伺服参数"), DTOTools.GTR("正在刷新..."), false, null));
            try
            {
                //先停止监控
                RobotParamServoParamHelper.ServoMonitorStop(Controller);
                // Half-second pause between stopping and starting, repeated in the retry below.
                System.Threading.Thread.Sleep(500); 
                List<ServoCondition> conditions = new List<ServoCondition>();
                //伺服相关的UI参数列表
                List<ServoUIParam> uiParams = View.GetServoUIParams();
                // An empty list means there is nothing to monitor, so an error is logged and the
                // waiting view is closed.
                if (uiParams == null || uiParams.Count == 0)
                {
                    Logger.LogTranslatedError("获取当前页面设置的伺服参数（UI需要）失败！");
                    workstationViewPresenter.CloseWaittingView();
                    return;
                }
                // Axes whose items array is null or empty are skipped, so conditions can hold
                // fewer entries than uiParams.
                foreach (ServoUIParam uiParam in uiParams)
                {
                    //1,没设置参数则不读取
                    if (uiParam.items == null || uiParam.items.Length == 0)
                    {
                        continue;
                    }

                    //2，有配置，保存
                    ServoCondition condition = new ServoCondition()
                    {
                        //这个是伺服端的轴号，从0开始的，0x2001的轴号也是从0开始的，不用转换，取uiParam中
                        axis_index = uiParam.axis_index,
                        item_total = uiParam.items.Length,
                        items = uiParam.items.Select(n => new ServoConditionItem()
                        {
                            index = n.index,
                            subindex = n.subindex,
                            targetsize = n.targetsize,
                            u8DataType = n.u8DataType,
                            u8RebootFlag = n.restartFlag,
                        }).ToArray()
                    };
                    conditions.Add(condition);
                }

                //再启动
                int rt = RobotParamServoParamHelper.ServoMonitorStart(Controller, conditions);
                // Result 0 is success; 2 triggers one stop, pause and retry; 1 and any other value
                // are logged as failures. In every case execution continues into the polling loop
                // below.
                switch (rt)
                {
                    case 0:
                        Logger.LogTranslatedMessage("启动伺服参数监控:成功");
                        break;

                    case 2:
                        // 先停伺服监控，返回值，忽略
                        int stopRt = RobotParamServoParamHelper.ServoMonitorStop(Controller);
                        System.Threading.Thread.Sleep(500); 
                        rt = RobotParamServoParamHelper.ServoMonitorStart(Controller, conditions);
                        if (rt == 0)
                        {
                            Logger.LogTranslatedMessage("启动伺服参数监控:成功");
                        }
                        else
                        {
                            string msgStr = DTOTools.GTR("启动伺服参数监控:失败({0})").Replace("{0}", rt.ToString());
                            Logger.LogError(msgStr);
                        } 
                        break;
                    case 1:
                    default:
                        {
                            string msgStr = DTOTools.GTR("启动伺服参数监控:失败({0})").Replace("{0}", rt.ToString()); 
                            Logger.LogError(msgStr);
                        } 
                        break;
                }
                // The operation is logged once start-up is done, whatever its result.
                Logger.LogTranslatedOperation("控制器参数配置->控制参数->伺服参数设置->刷新");

                //循环读值
                while (true)
                {
                    //如果页面隐藏，则结束监控
                    if (GlobalRobotLibData.IsServoParamConfigHide)
                    {
                        // 先停伺服监控
                        RobotParamServoParamHelper.ServoMonitorStop(Controller); 
                        workstationViewPresenter.CloseWaittingView();
                        return;
                    }
                    // Checked on every pass, so a hidden page or a lost connection stops
                    // monitoring and ends the task.
                    if (Controller == null || !Controller.IsConnected())
                    {
                        Logger.LogTranslatedMessage("控制器连接断开，伺服参数监控退出！");
                        // 先停伺服监控
                        RobotParamServoParamHelper.ServoMonitorStop(Controller); 

                        workstationViewPresenter.CloseWaittingView();
                        return;
                    }
                    string showMsg = DTOTools.GTR("获取当前控制器伺服参数数据");
                    object objJson = new object();
                    // The data comes back through objJson and is logged in full, together with the
                    // result code, before the code decides what to do.
                    int iresult = RobotParamServoParamHelper.GetServoCurrentData(Controller, ref objJson);
                    Logger.LogMessage(showMsg + "," + DTOTools.GTR("返回") + ":" + iresult.ToString() + "," + DTOTools.GTR("结果") + ":" + objJson);
                    // 0 delivers data and ends the task, and 2 means monitoring has stopped and
                    // also ends it. 3 means the controller is still collecting, so the loop waits
                    // 2 seconds and asks again; any other value is logged as a failure. Example:
                    // results 3, 3, 0 give two 2-second waits and then one view update.
                    switch (iresult)
                    {
                        case 0:
                            updateServoParam(objJson);
                            workstationViewPresenter.CloseWaittingView();
                            return;
                        case 2:
                            Logger.LogMessage(showMsg+":" + DTOTools.GTR("已停止监控，不允许读值")+"("+ iresult + ")");
                            //功能中断，直接返回
                            return;
                        case 3://还在轮询，则等待2秒继续取
                            Logger.LogMessage(showMsg + ":" + DTOTools.GTR("读取中") + "(" + iresult + ")");
                            System.Threading.Thread.Sleep(2000);
                            break;
                        default://其他都是失败
                            Logger.LogError(showMsg + ":" + DTOTools.GTR("失败") + "(" + iresult + ")");
                            return;
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions from any step end here, including JSON parsing in updateServoParam;
                // the waiting view is closed again in finally.
                workstationViewPresenter.CloseWaittingView();
                Logger.LogError(DTOTools.GTR("刷新伺服参数发生异常") + e);
            }
            finally
            {
                workstationViewPresenter.CloseWaittingView();
            }
        }
        private  void updateServoParam(object json)
        {
            // Parses the text form of the result as a list of ServoResult; a parse exception
            // propagates to servoMonitor's catch.
            List<ServoResult> newList = JsonConvert.DeserializeObject<List<ServoResult>>(json.ToString());
            // A null or empty list is logged along with the raw text, and the view keeps its
            // previous values.
            if (newList == null || newList.Count == 0)
            {
                Logger.LogError((DTOTools.GTR("获取的伺服参数数据({0})转换失败")).Replace("{0}", json.ToString()));
                return;
            }

            //更新后显示
            View.UpdateMonitorData(newList);
        }
    }
}
