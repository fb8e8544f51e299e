/*
 * Hosts the robot maintenance page. The constructor builds a DevExpress MVVM context whose view
 * model is a RobotMaintenancePresenter, constructed with this view. It takes the controller from
 * the document's Tag and wraps the presenter in a RobotMaintenanceBaseView sub-view that serves as
 * the data panel. Before the presenter refreshes, a background task waits up to about three
 * seconds for RobotController.FinWriteFlag, then resets and re-reads the parameter range file for
 * this controller. InitMvvmContext must run before DoDataBind, which reads _mvvmContext. The
 * progress methods track one ProgressView at a time, and disposal releases the sub-view and the
 * MVVM context.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Threading.Tasks;

namespace Braneza.DralaRaLab.UI.View
{
    public class RobotMaintenanceView : DataView, IRobotMaintenanceView
    {
        private Braneza.DralaRaLab.UI.Presenter.RobotMaintenancePresenter _presenter;

        private RobotMaintenanceBaseView _subview;

        public Controller Controller { get; set; }

        public IPresenter<IView> Presenter { get; private set; }

        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;

        private ProgressView _progressView;

        private System.ComponentModel.IContainer components = null;

        public RobotMaintenanceView(DocumentInfo Param)
        {
            InitializeComponent();
            InitMvvmContext();
            // This is a direct cast, so a Tag of another type throws here instead of leaving
            // Controller null as the as-casts in the sibling views do.
            this.Controller = ((Controller)Param.Tag);
            this.InitPanel(Param.Name, Param.Text);
            // This call must come after InitMvvmContext and the Controller assignment, because
            // DoDataBind reads _mvvmContext and starts the sync, which calls
            // Controller.IsConnected.
            this.DoDataBind();
            DoAfterDisposed();
        }

        #region --方法---
        public void DoAfterDisposed()
        {
            // The handler runs once the control has been disposed. Exceptions from disposing the
            // sub-view or the context are logged, so they do not escape the Dispose call.
            this.Disposed += new EventHandler((sender, args) =>
                {
                    try
                    {
                        if(_subview != null)
                        {
                            _subview.Dispose();
                        }

                        _mvvmContext?.Dispose();

                        _mvvmContext = null;
                    }
                    catch(Exception e)
                    {
                        Logger.LogException(e);
                    }
                });
        }

        /// <summary>
        /// 数据绑定：维保列表随表示器建立并放入数据面板，参数同步到本地后刷新
        /// </summary>
        public void DoDataBind()
        {
            // GetViewModel creates the presenter from the context settings and passes this view as
            // the constructor argument configured in InitMvvmContext.
            _presenter = _mvvmContext.GetViewModel<Braneza.DralaRaLab.UI.Presenter.RobotMaintenancePresenter>();
            Presenter = _presenter;
            // The presenter is notified when this view's window handle is destroyed.
            HandleDestroyed += _presenter.OnViewDestroyed;
            _subview = new RobotMaintenanceBaseView(_presenter);
            InitPanel(Name, Text);
            // This is an async void call, so it returns at its first await and the sync wait
            // continues without holding up the constructor.
            RobotMaintenceParamAsync();
        }

        public void InitMvvmContext()
        {
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(Braneza.DralaRaLab.UI.Presenter.RobotMaintenancePresenter)
            };

        }
        public void ViewShowRefresh(object controller,uint refreshType)
        {
            // Both arguments are ignored, and the refresh is forwarded only when the sub-view
            // exists.
            if (_subview != null)
                _subview.ViewShowRefresh();
        }

        public override System.Windows.Forms.Control CreateDataPanel()
        {
            // This returns null until DoDataBind has created the sub-view.
            return _subview;
        }

        //强制同步机器人参数到本地
        private async void RobotMaintenceParamAsync()
        {
            // When the controller is disconnected, nothing is synced or refreshed.
            if (!Controller.IsConnected())
            {
                Logger.PrintWarning(DTOTools.GTR("控制器未连接，无法获取机器人维保信息"));
                return;
            }

            try
            {
                // Task.Run puts the polling sleeps on a thread-pool thread, so the waiting does
                // not block the calling thread.
                bool bParamSyncFinished = await Task.Run(() => isSyncRobotParamToLocalSuccess());
                if (bParamSyncFinished)
                {
                    //参数同步成功了才进行刷新
                    _presenter.RefreshData();
                }
                else
                {
                    Logger.PrintMessage(DTOTools.GTR("同步参数到本地尚未完成，请稍后重新打开机器人维保页面或者重连控制器！"));
                }
            }
            catch (Exception ex)
            {
                // The full exception text goes to the log, and the user sees the same retry hint
                // as in the timeout branch.
                Logger.LogMessage(ex.ToString());
                Logger.PrintMessage(DTOTools.GTR("同步参数到本地尚未完成，请稍后重新打开机器人维保页面或者重连控制器！"));
            }
        }

        //判断参数同步到本地参数范围文件是否成功
        private bool isSyncRobotParamToLocalSuccess()
        {
            //判断是否写入成功
            if (RobotController.FinWriteFlag == true)
            {
                ParameterRangeHelper.GetInstance().ResetParameterRangeFile();
                ParameterRangeHelper.GetInstance().RefreshFromFile(Controller);
                return true;
            }
            else
            {
                // The loop polls six times at 500 ms, so it gives up after about 3 s. Example: if
                // the flag turns true on the third poll, i is 2, about 1.5 s have passed, and the
                // logged retry count is 2.
                for (int i = 0; i < 6; ++i)
                {
                    System.Threading.Thread.Sleep(500);
                    if (RobotController.FinWriteFlag == true)
                    {
                        ParameterRangeHelper.GetInstance().ResetParameterRangeFile();
                        ParameterRangeHelper.GetInstance().RefreshFromFile(Controller);
                        Logger.LogMessage(DTOTools.GTR("同步参数到本地重试:") + i.ToString());
                        return true;
                    }
                }
                // A false result makes RobotMaintenceParamAsync print the retry hint instead of
                // refreshing.
                return false;
            }
        }

        public void BindData()
        {
            if (_subview == null)
                return;
            _subview.BindData();
        }

        public void ShowProgressView(string caption, string msgInfo = "", int totalTime = 0)
        {
            // Each call replaces the previous reference, so later position, message, Finish and
            // End calls affect only the newest progress view.
            _progressView = new ProgressView(true, caption)
            {
                TotalTime = totalTime,
                IsTriggerByOutside = true,
                MsgInfo = msgInfo
            };
        }

        public void FinishProgressView()
        {
            // The null-conditional operators and null checks in these progress methods make them
            // no-ops until ShowProgressView has been called.
            _progressView?.Finish();
        }

        public void UpdateProgressPosition(int position)
        {
            if (_progressView != null)
            {
                _progressView.CurrentPosition = position;
            }
        }

        public void UpdateProgressMsgInfo(string msgInfo)
        {
            if (_progressView != null)
                _progressView.MsgInfo = msgInfo;
        }

        public void EndProgress()
        {
            _progressView?.End();
        }

        public void SetProgressBarVisiable(bool isVisiable)
        {
            _progressView?.SetProgressBarVisiable(isVisiable);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "RobotMaintenanceView";
            this.Size = new System.Drawing.Size(545, 476);
            this.ResumeLayout(false);
        }
    }
}
