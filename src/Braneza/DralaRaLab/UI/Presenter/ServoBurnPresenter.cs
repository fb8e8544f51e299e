/*
 * Drives the servo chip burning page: picking a .bin file, parsing it off the UI thread, choosing
 * chips, and starting or stopping the burn on the controller's ServoBurner. On view load the
 * presenter takes the view's controller and user mode and registers itself with AddShowRefresh,
 * and it unregisters when the view is destroyed. File parsing runs in a BackgroundWorker whose
 * completion shows the chip table and enables the controls. Burn progress, errors, aborts and
 * completion arrive through SetValue as a header and content pair, and every outcome except
 * progress re-enables the controls. Most editing members of IDocument report no action by
 * returning false.
 */
using System;
using System.IO;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.ICore;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using System.Runtime.ExceptionServices;
using Braneza.DralaRaLab.BLL;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// A document page presenter that also receives controller status pushes through
    /// IViewShowRefresh.
    /// </summary>
    public class ServoBurnPresenter : Presenter<IServoBurnView>, IDocument, IViewShowRefresh
    {
        /// <summary>
        /// 当前权限
        /// </summary>
        public MelraLia.M_EUSER_MODE CurUser { get; private set; }

        /// <summary>
        /// 当页面申请的控制器
        /// </summary>
        public Controller Controller { get; private set; }

        /// <summary>
        /// 非UI的后台任务
        /// </summary>
        private System.ComponentModel.BackgroundWorker _worker;

        /// <summary>
        /// The worker is created once per presenter and reused for every file selection; its
        /// handlers are wired here before any RunWorkerAsync call.
        /// </summary>
        public ServoBurnPresenter(IServoBurnView view) : base(view)
        {
            /** 常规后台任务初始化 */
            _worker = new System.ComponentModel.BackgroundWorker();
            _worker.WorkerReportsProgress = true;
            _worker.WorkerSupportsCancellation = true;
            _worker.DoWork += this.PresenterWorker_DoWork;
            _worker.ProgressChanged += this.PresenterWorker_ProgressChanged;
            _worker.RunWorkerCompleted += this.PresenterWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Must run before any other handler, since the burn handlers use the Controller set here.
        /// </summary>
        public void OnViewLoad(object sender, EventArgs e)
        {
            /** 初始化界面匹配的控制器 */
            this.Controller = base.View.Controller;
            // Reads the controller's user mode at load time only; later changes to it are not
            // reflected in CurUser.
            this.CurUser = this.Controller.UserAuthority.Authority;
            /** 添加刷新控制器 */
            AddShowRefresh(this);

            /**　更新页面　*/
            if (Controller != null && Controller.ServoBurner != null)
            {
                // The burner is notified only when both a controller and its ServoBurner exist.
                Controller.ServoBurner.OnViewLoadEvent();
            }
        }

        #region 界面事件

        /// <summary>
        /// 选择烧录文件
        /// </summary>
        public void OnSelectBurnFile(object sender, EventArgs e)
        {
            // Changing the file is refused while a burn is in progress.
            if (Controller != null && Controller.ServoBurner != null && Controller.ServoBurner.IsBusy)
            {
                Logger.PrintTranslatedError("烧录进行中，请烧录完成后再进行此操作");
                return;
            }

            string strFullName = "";
            //创建打开文件对话框
            IMainViewPresenterService service = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            // The dialog comes from the main view service and is disposed by the using block
            // whether or not a file is picked.
            using (IInoFileDlg openFileDlg = service.CreateOpenFileDlg())
            {
                try
                {
                    openFileDlg.Caption = DTOTools.GTR("选择烧录文件");
                    openFileDlg.ButtonOpenText = DTOTools.GTR("确定");
                    openFileDlg.FileFilters = new List<string> { DTOTools.GTR("二进制文件(.bin)") };
                    // The dialog starts on the desktop and only offers .bin files.
                    openFileDlg.DefaultDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                    if (openFileDlg.ShowDialog() != DialogResult.OK)
                        return;

                    string curDir = openFileDlg.CurDiertory;
                    string fileName = openFileDlg.FileName;
                    // The dialog exposes the directory and the file name separately, so the full
                    // path is rebuilt here.
                    strFullName = Path.Combine(curDir, fileName);

                    // A name typed for a file that does not exist is rejected before the view or
                    // worker sees it.
                    if (!File.Exists(strFullName))
                    {
                        Logger.PrintTranslatedError("指定的文件不存在");
                        return;
                    }

                    base.View.SetBurnFileText(strFullName);
                    Logger.PrintTranslatedMessage("已指定烧录文件，解析中...");

                    if (_worker != null)
                    {
                        // Parsing runs off the UI thread with the path as the argument; if the
                        // worker is still busy with a previous file, RunWorkerAsync throws and the
                        // catch below logs it.
                        _worker.RunWorkerAsync(strFullName);
                    }

                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            }
        }
        /// <summary>
        /// 任务处理 非UI
        /// </summary>
        private void PresenterWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
            // Runs on a worker thread, so it touches no view members and passes the parsed table
            // back through e.Result.
            string fn = e.Argument as string;
            DataTable dt = Controller.ServoBurner.SetBurnFile(fn);
            e.Result = dt;
        }
        /// <summary>
        /// 任务进度状态
        /// </summary>
        private void PresenterWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }
        /// <summary>
        /// 任务完成
        /// </summary>
        private void PresenterWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Result is read only when Error is null, since reading Result after a failed DoWork
            // rethrows the error; a failure is treated as a null table.
            DataTable dt = e.Error == null ? e.Result as DataTable : null;
            // A table with no rows counts the same as a failed parse, so the controls stay as they
            // were and an error is logged.
            if (dt != null && dt.Rows.Count > 0)
            {
                base.View.SetUiControlEnablity(true);
                base.View.ShowChipInfo(dt);
                Logger.PrintTranslatedMessage("烧录文件解析完成，请选择需要烧录的芯片并启动烧录");
            }
            else
            {
                Logger.PrintTranslatedError("指定的烧录文件中未发现有效的芯片信息");
            }
        }

        /// <summary>
        /// 勾选了烧录芯片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="strSeleInfo"></param>
        public void OnBurnChipSelcted(object sender, StringEventArgs strSeleInfo)
        {
            if (Controller != null && Controller.ServoBurner != null && Controller.ServoBurner.IsBusy)
            {
                Logger.PrintTranslatedError("烧录进行中，请烧录完成后再进行此操作");
                return;
            }
            // The selection string from the view is passed through unchanged to the burner.
            Controller.ServoBurner.SetBurnFileSelection(strSeleInfo.StringArg);
        }

        /// <summary>
        /// 启动烧录
        /// </summary>
        public void OnBurnStart(object sender, EventArgs e)
        {
            if (Controller != null && Controller.ServoBurner != null && Controller.ServoBurner.IsBusy)
            {
                Logger.PrintTranslatedError("烧录进行中，请烧录完成后再进行此操作");
                return;
            }

            IMessageBoxService messageBoxService = ServiceLocator.Instance().GetService<IMessageBoxService>();
            // The user must confirm the overwrite before anything is sent; answering No leaves the
            // controls enabled.
            if (!messageBoxService.ShowYesNoModal(DTOTools.GTR("芯片烧录将擦除所有电机参数,请确认已进行必要的备份。\n是否继续？"), DTOTools.GTR("警告")))
            {
                return;
            }
            // Controls are disabled first, and they are re-enabled only by an error, abort or
            // finish push, or by a stop request.
            base.View.SetUiControlEnablity(false);
            Controller.ServoBurner.Start();
        }
        /// <summary>
        /// 停止芯片烧录
        /// </summary>
        public void OnBurnStop(object sender, EventArgs e)
        {
            if (Controller != null && Controller.ServoBurner != null && Controller.ServoBurner.IsBusy)
            {
                // Stopping mid-burn needs an explicit OK; when no burn is running only an error is
                // logged.
                if (DialogResult.OK != MessageBox.Show(DTOTools.GTR("烧录尚未完成，现在停止可能造成未知异常。\n确认停止？"), DTOTools.GTR("警告"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation))
                {
                    return;
                }
                // Controls are enabled again as soon as the stop is requested, without waiting for
                // the burner to confirm it.
                base.View.SetUiControlEnablity(true);
                Controller.ServoBurner.Stop();
                Logger.PrintTranslatedMessage("已发出停止信号，请耐心等待响应");
            }
            else
            {
                Logger.PrintTranslatedError("尚未启动烧录");
            }
        }

        /// <summary>
        /// 刷新烧录进度
        /// </summary>
        /// <param name="nPercent"></param>
        private void OnRefreshBurnProgress(int nPercent)
        {
            // Only updates the progress display; the controls stay disabled.
            base.View.SetBurnProgress(nPercent);
        }

        private void OnBurnError(string strErrMsg)
        {
            // If no message box service is registered, the error text is not shown, but the
            // controls are still re-enabled.
            IMessageBoxService mbService = ServiceLocator.Instance().GetService<IMessageBoxService>();
            if (mbService != null)
            {
                mbService.ShowModal(strErrMsg);
            }
            View.SetUiControlEnablity(true);
        }

        private void OnBurnAbort()
        {
            View.SetUiControlEnablity(true);
            IMessageBoxService mbService = ServiceLocator.Instance().GetService<IMessageBoxService>();
            mbService.ShowModal(DTOTools.GTR("烧录未成功启动或被打断，请完成完整烧录"));
        }

        /// <summary>
        /// Reports the total duration in seconds through TimeSpan.TotalSeconds, for example 83.5
        /// for a burn of 1 minute 23.5 seconds.
        /// </summary>
        private void OnBurnFinish(TimeSpan ts)
        {
            View.SetUiControlEnablity(true);
            IMessageBoxService mbService = ServiceLocator.Instance().GetService<IMessageBoxService>();
            mbService.ShowModal(DTOTools.GTR("烧录成功，总计耗时{0}秒").Replace("{0}", ts.TotalSeconds.ToString()));
        }
        #endregion
        #region APIs
        /// <summary>
        /// The header must be an eUpCommitDataType and the content must match it: a string for an
        /// error, an int for a percentage and a TimeSpan for finish. Abort ignores the content, and
        /// other header values do nothing.
        /// </summary>
        public void SetValue(object objHeader, object objContent)
        {
            var type = (BLL.ControllerManager.eUpCommitDataType)objHeader;
            switch (type)
            {
                case BLL.ControllerManager.eUpCommitDataType.DATATYPE_BURNERROR:
                    OnBurnError((string)objContent);
                    break;
                case BLL.ControllerManager.eUpCommitDataType.DATATYPE_BURNPERCENT:
                    OnRefreshBurnProgress((int)objContent);
                    break;
                case BLL.ControllerManager.eUpCommitDataType.DATATYPE_BURNABORT:
                    OnBurnAbort();
                    break;
                case BLL.ControllerManager.eUpCommitDataType.DATATYPE_BURNFINISH:
                    OnBurnFinish((TimeSpan)objContent);
                    break;
            }
        }

        #endregion
        #region IDocument
        /// <summary>
        /// Nothing is edited on this page, so there are no editors to close.
        /// </summary>
        public void CloseEditors() { }
        public string Name
        {
            get { return base.View.Name; }
            set { base.View.Name = value; }
        }
        public string Text
        {
            get { return base.View.Text; }
            set { base.View.Text = value; }
        }
        public bool ReadOnly
        {
            get;
            set;
        }

        /// <summary>
        /// Closes the document registered under the view's current name; any exception is logged
        /// and reported as false.
        /// </summary>
        public bool Close()
        {
            try
            {
                DocumentManager.CloseDocument(View.Name);
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("伺服烧录页面关闭错误");
                Logger.LogException(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rename and the other editing commands below return false to signal that this page does
        /// nothing for them, except CopyAll, which returns true.
        /// </summary>
        public bool Rename(string newName)
        {
            return false;
        }

        public bool Copy()
        {
            return false;
        }

        public bool CopyAll()
        {
            return true;
        }

        public bool Cut()
        {
            return false;
        }

        public bool Paste()
        {
            return false;
        }

        public bool Save()
        {
            return false;
        }

        public bool Undo()
        {
            return false;
        }

        public bool Redo()
        {
            return false;
        }

        public bool Find()
        {
            return false;
        }

        public bool Replace()
        {
            return false;
        }

        public bool Forward()
        {
            return false;
        }

        public bool Backward()
        {
            return false;
        }

        public bool Modified { get; set; }

        /// <summary>
        /// The decision whether closing may proceed is left to DocumentOperator.
        /// </summary>
        public bool AboutToClose()
        {
            return DocumentOperator.DocumentAboutToClose(this);
        }

        #endregion IDocument

        #region IViewShowRefresh
        /// <summary>
        /// 视图销毁
        /// </summary>
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            /** 销毁与当前控制器关联的刷新资源 */
            RemoveShowRefresh(this);
        }
        #endregion
    }
}
