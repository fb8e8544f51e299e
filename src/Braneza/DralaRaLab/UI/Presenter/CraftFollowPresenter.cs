/*
 * Hosts the conveyor-tracking settings page and reloads its settings from the controller.
 * OnViewLoad reads the settings file and, if the controller has none, writes defaults and reads
 * them again. It also registers the presenter with the main view service, and OnViewDestroyed
 * removes it. OnViewRefresh polls the connection on a worker thread, reads the settings once the
 * connection is finished, then shows the main page. _isConnectLast is shared between the refresh
 * handler and the status-change handler, so the main page is shown once per connected status.
 */
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Interpreter;
using MelraLia;
using System;
using System.Threading;
using System.Threading.Tasks;
using Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Presenter for the conveyor-tracking page; it reloads settings once the controller finishes
    /// connecting.
    /// </summary>
    public class CraftFollowPresenter : Presenter<ICraftFollowView>, IDocument, IViewShowRefresh
    {
        #region 字段
        /// <summary>
        /// Ensures the main page is shown only once per connection; cleared when the status returns
        /// to listed.
        /// </summary>
        private bool _isConnectLast;
        #endregion

        #region 属性
        /// <summary>
        /// Must be set before OnViewLoad, OnViewRefresh or Authority runs, since each of them
        /// dereferences it.
        /// </summary>
        public Controller Controller { get; set; }
        public bool ReadOnly { get; set; }
        /// <summary>
        /// Returns false after logging when closing the document throws, and true otherwise.
        /// </summary>
        public bool Close()
        {
            try
            {
                DocumentManager.CloseDocument(View.Name);
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("跟随工艺页面关闭错误");
                Logger.LogException(ex);
                return false;
            }
            return true;
        }
        public string Name
        {
            get { return View.Name; }
            set { View.Name = value; }
        }

        public string Text
        {
            get { return View.Text; }
            set { View.Text = value; }
        }
        #endregion
        #region 构造函数
        public CraftFollowPresenter(ICraftFollowView view) : base(view)
        {
            _isConnectLast = false;
        }


        #endregion

        #region IDocument
        /// <summary>
        /// Like the other editing operations below, this does nothing and reports success.
        /// </summary>
        public bool Rename(string newName)
        {
            return true;
        }

        public bool Copy()
        {
            return true;
        }

        public bool CopyAll()
        {
            return true;
        }

        public bool Cut() { return true; }

        public bool Paste() { return true; }

        public bool Save()
        {
            return true;
        }

        public bool Undo()
        {
            return true;
        }

        public bool Redo()
        {
            return true;
        }

        public bool Find()
        {
            return true;
        }

        public bool Replace()
        {
            return true;
        }
        public bool Forward()
        {
            return true;
        }

        public bool Backward()
        {
            return true;
        }

        public bool Modified { get; private set; }

        /// <summary>
        /// The close decision is made by DocumentOperator with this presenter as the document.
        /// </summary>
        public bool AboutToClose()
        {
            return DocumentOperator.DocumentAboutToClose(this);
        }
        #endregion
        #region 公用方法
        public void SetValue(object objHeader, object objContent)
        {
        }

        public void CloseEditors()
        {
        }
        #endregion

        #region 自定义事件
        public void OnViewLoad(object sender, EventArgs e)
        {
            // This registration is paired with the removal in OnViewDestroyed.
            var dfm= ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            dfm.AddViewShowRefresh(this);
            // The first read also sets _isControllerExistFile, which the check below depends on.
            Controller.CraftManager.CraftFollow.ReadFollowCraftCfgFromFile();
            // If the controller has no settings file, defaults are written and read back after a
            // short pause.
            if (!Controller.CraftManager.CraftFollow._isControllerExistFile)
            {
                Controller.CraftManager.CraftFollow.WriteFollowCraftCfgToFile(false);
                Thread.Sleep(200);
                Controller.CraftManager.CraftFollow.ReadFollowCraftCfgFromFile();
            }
        }
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            var dfm = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            dfm.RemoveViewShowRefresh(this);
        }

        /// <summary>
        /// Starts at construction time, so a refresh arriving, for example, 4 seconds after the
        /// presenter is created gives a span of 4 &lt; 6 and is ignored.
        /// </summary>
        private  DateTime _lastTime = DateTime.Now;
        /// <summary>
        /// Throttled to once every 6 seconds; waits off the UI thread for the connection to finish,
        /// at most about 101 polls of 200 ms, roughly 20 seconds, then loads settings.
        /// </summary>
        public async void OnViewRefresh(object sender, EventArgs e)
        {
            // The sender must be a boxed uint, or the unboxing throws before any work starts.
            var refreshType = (uint)sender;
            var count = 0;
            var span = DateTime.Now - _lastTime;
            if (span.TotalSeconds < 6)
                return;
            // The timestamp is taken before the wait, so the 6-second window counts from the start
            // of this refresh, not from its end.
            _lastTime = DateTime.Now;
            await Task.Run(() =>
            {
                try
                {
                    while (true)
                    {
                        if (count > 100)
                        {
                            break;
                        }
                        Thread.Sleep(200);
                        // While the connection is unfinished, the settings are not read and the
                        // poll counter grows.
                        if (!RobotController.GetConnectFinish(Controller.PathCode))
                        {
                            count++;
                            continue;
                        }
                        Controller.CraftManager.CraftFollow.ReadFollowCraftCfgFromFile();
                        break;
                    }
                }
                catch (Exception ex)
                {
                    // A failure is only logged; the connection check below still runs after the
                    // wait.
                    Logger.LogException(ex);
                }


            });
            // Showing the main page is posted to the view's synchronization context because this
            // continuation may not run on the UI thread.
            if (MController.GetInstance().GetConnection().GetConnectionStatus() ==
                MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED && !_isConnectLast)
            {
                // The flag is set before posting, so later refreshes skip showing the page until a
                // status change clears it.
                _isConnectLast = true;
                View.SyncContext.Post(state => {
                    View.ShowMainPage();
                }, null);
            }
        }
        public void OnConnectionStatusChange(object sender, EventArgs e)
        {
            // The sender must be a boxed MControllerConnectionStatus.
            var connStatus = (MControllerConnectionStatus) sender;
            if (connStatus == MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
            {
                // A new connected status clears the flag, so the next refresh that sees the
                // connection shows the main page again.
                _isConnectLast = false;
            }
        }
        #endregion


        #region 权限信息
        public bool Authority 
        {
            get
            {
                // Evaluated on every read, so the answer follows the current state of the tracking
                // settings.
                return Controller.CraftManager.CraftFollow.CheckAuthority();
            }
        }

        #endregion
    }
}
