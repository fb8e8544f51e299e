/*
 * Lets the update-range wizard page either take the user's choice or, when external operation is
 * active, pick a range by itself. OnRangedSelected copies the view's Range into the WizardManager
 * singleton and then tells the view the page is done. OnActivated polls on a worker thread until
 * the view reports a wizard manager. It then posts back through the view's synchronization context
 * to set the range and call OnRangedSelected, so the view is changed on that context rather than
 * on the worker thread.
 */
using System;

using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// P层：更新范围选择界面
    /// </summary>
    public class RangeSelectPagePresenter
    {
        /// <summary>
        /// P层中的V层
        /// </summary>
        private IRangeSelectPageView _view;

        /// <summary>
        /// 机器人更新控件构造方法
        /// </summary>
        /// <param name="view">实现机器人更新控件接口</param>
        public RangeSelectPagePresenter(IRangeSelectPageView view)
        {
            _view = view;
        }

        /// <summary>
        /// 用户选择更新范围
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnRangedSelected(object sender, EventArgs e)
        {
            //向导管理器赋值
            WizardManager.Instance.InstallRange = _view.Range;
            // Called only after InstallRange is stored, so whatever the view does on completion
            // already sees the chosen range.
            _view.PageCompleted();
        }

        /// <summary>
        /// 每次界面激活的处理事件
        /// </summary>
        public async void OnActivated()
        {
            //判断是否启用了外部操作
            if (!ExteralOperation.Data.Active)
                return;

            // The wait runs on the thread pool so the blocking sleeps do not hold the calling
            // thread; OnActivated returns to its caller at this await.
            await System.Threading.Tasks.Task.Run(new Action(() =>
                {

                    //等待至多5秒
                    for (DateTime tgt = DateTime.Now.AddSeconds(5.0); DateTime.Now.Ticks < tgt.Ticks; System.Threading.Thread.Sleep(100) )
                    {
                        // The loop's increment clause sleeps 100 ms after each check, so the
                        // manager is probed about every 100 ms until five seconds from the start
                        // have passed.
                        if (_view.ManagerExist)
                            break;
                    }

                    // Checked again because the loop also ends on timeout; a manager still missing
                    // after the full wait is logged as an error, and no range is selected.
                    if (!_view.ManagerExist)
                        LogFile.Err(DTOTools.GTR("更新范围选择页面，超过5秒未载入向导管理器"));
                    else
                        _view.SyncContext.Post(new System.Threading.SendOrPostCallback((state) =>
                        {
                            // Branch order sets precedence: servo and controller together give
                            // InsRcServo, and either one alone gives its own range. Package making
                            // is chosen only when neither is active, and with none of them active
                            // the page is left for the user.
                            if(ExteralOperation.Data.ExtOpServo.Active && ExteralOperation.Data.ExtOpController.Active)
                            {
                                // Marks the page complete before choosing the range; the handler
                                // then stores the range and finishes the page exactly as a user
                                // selection would.
                                _view.IsComplete = true;
                                _view.Range = RobotInstallRange.InsRcServo;
                                this.OnRangedSelected(null, EventArgs.Empty);


                            }
                            else if (ExteralOperation.Data.ExtOpServo.Active)
                            {
                                _view.IsComplete = true;
                                _view.Range = RobotInstallRange.OnlyInsServo;
                                this.OnRangedSelected(null, EventArgs.Empty);
                            }
                            else if (ExteralOperation.Data.ExtOpController.Active)
                            {
                                _view.IsComplete = true;
                                _view.Range = RobotInstallRange.OnlyInsRc;
                                this.OnRangedSelected(null, EventArgs.Empty);
                            }
                            else if (ExteralOperation.Data.ExtOpMakePackage.Active)
                            {
                                _view.IsComplete = true;
                                _view.Range = RobotInstallRange.MakeSpecifiedRobotTypePack;
                                this.OnRangedSelected(null, EventArgs.Empty);
                            }
                            else
                            {
                                LogFile.Info(DTOTools.GTR("没有选择更新类型"));
                            }
                        }), null);
                }));
        }
    }

}
