/*
 * Handles the main form's ribbon, backstage and dock-panel buttons, and hosts the helpers that the
 * presenter and plugins call on the form. Most button handlers do no work themselves: they raise
 * the matching event through EventTrigger.TriggerEvent, and the subscribers act on it. Some
 * handlers first show a dock panel. The remaining members post UI changes to SyncContext, wrap any
 * control in a new XtraForm frame, and open the manuals, tracking at most one viewer process each
 * for three of them. The process fields are set in OpenManual and cleared by the Exited handlers
 * and by FormClosing, so a null field means no tracked viewer is running. On closing, the form
 * checks permissions, saves the layout and stops controller processes before raising
 * ApplicationClosing.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Braneza.DralaRaLab.UI.View.Properties;
using DevExpress.XtraBars.Docking;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Framework;
using ScintillaControlPlugin;
using Braneza.DralaRaLab.DTO.Core;
using DralaRa.Business;
using DevExpress.XtraGrid.Views.WinExplorer;
using DevExpress.XtraEditors.Repository;
using DralaRa.Model;
using DevExpress.XtraLayout;
using Braneza.DralaRaLab.BLL.ControllerManager;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Ribbon;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.PluginManager;
using MelraLia;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class FrameMain : DevExpress.XtraBars.Ribbon.RibbonForm, IMainView, IView, IPopupMsgDlg, IPluginService, IService
    {
        public void UpdateCurRobPointFile(string name)
        {
            // The caption change is posted to SyncContext rather than made inline, so this method
            // can be called from any thread and returns before the label changes. Exceptions
            // thrown inside the posted callback are logged here because no caller is left to catch
            // them.
            SyncContext.Post(state =>
            {
                try
                {
                    // For example, name "Cell1" gives the caption "[Cell1]". The item is made
                    // visible on every call and is never hidden in this code.
                    barBtnCurRobPointFileName.Caption = $"[{name}]";
                    barBtnCurRobPointFileName.Visibility = BarItemVisibility.Always;
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            }, null);
        }

        /// <summary>
        /// These handlers pass this form as sender together with the original click arguments. The
        /// debugging, building and running logic lives entirely in the event subscribers.
        /// </summary>
        private void barButtonRobotManualMove_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(RobotManualMoveClicked, this, e);
        }
        private void barButtonShowSimulator_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(SimulatorButtonClicked, this, e);
        }
        private void barButtonBuild_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(BuildButtonClicked, this, e);
        }
        private void barButtonDownload_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(DownloadButtonClicked, this, e);
        }
        private void barButtonTasksBackToStart_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(DebugButtonTasksBackToStartClicked, this, e);
        }
        private void barButtonStart_ItemPress(object sender, ItemClickEventArgs e)
        {
            // Start is wired to ItemPress and a separate MouseUp, so subscribers get press and
            // release as two events and can act for as long as the button is held.
            EventTrigger.TriggerEvent(DebugStartButtonPressed, this, e);
        }

        private void barButtonStart_MouseUp(object sender, MouseEventArgs e)
        {
            // The release event carries null arguments, so its subscribers must not read them.
            EventTrigger.TriggerEvent(DebugStartButtonReleased, this, null);
        }
        private void barButtonStop_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(DebugStopButtonClicked, this, e);
        }
        private void barButtonStepInto_ItemPress(object sender, ItemClickEventArgs e)
        {
            // On a virtual controller the press is refused with a printed message and no press
            // event is raised. The MouseUp handler below still raises its release event in that
            // case.
            if (RobotController.IsVritualController)
                Logger.PrintMessage("当前版本虚拟控制器暂不支持此功能！");
            else
                EventTrigger.TriggerEvent(DebugStepIntoButtonPressed, this, e);
        }

        private void barButtonStepInto_MouseUp(object sender, MouseEventArgs e)
        {
            EventTrigger.TriggerEvent(DebugStepIntoButtonReleased, this, null);
        }
        private void barButtonRunStart_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(RunStartButtonClicked, this, e);
        }
        private void barButtonRunStop_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(RunStopButtonClicked, this, e);
        }
        private void barButtonShowWorkStation_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The panel is shown directly here. The TriggerEvent call that follows passes null in
            // place of a named event, and every show-panel handler below follows the same pattern.
            dockPanelWorkStation.Show();
            EventTrigger.TriggerEvent<ItemClickEventArgs>(null, this, e);
        }

        private void barButtonControlPanel_ItemClick(object sender, ItemClickEventArgs e)
        {
            dockPanelRobotController.Show();
            EventTrigger.TriggerEvent<ItemClickEventArgs>(null, this, e);
        }
        private void barButtonShowCheckResult_ItemClick(object sender, ItemClickEventArgs e)
        {
            dockPanelCheckResult.Show();
            EventTrigger.TriggerEvent<ItemClickEventArgs>(null, this, e);
        }

        private void barButtonShowOutput_ItemClick(object sender, ItemClickEventArgs e)
        {
            dockPanelOutput.Show();
            EventTrigger.TriggerEvent<ItemClickEventArgs>(null, this, e);
        }
        private void barBtnShowVarMonitor_ItemClick(object sender, ItemClickEventArgs e)
        {
            dockPanelVarMonitor.Show();
            EventTrigger.TriggerEvent<ItemClickEventArgs>(null, this, e);
        }
        private void barBtnShowWarnLog_ItemClick(object sender, ItemClickEventArgs e)
        {
            dockPanelWarnLog.Show();
            EventTrigger.TriggerEvent<ItemClickEventArgs>(null, this, e);
        }

        private void barBtnShowOperationLog_ItemClick(object sender, ItemClickEventArgs e)
        {
            dockPanelOperationLog.Show();
            EventTrigger.TriggerEvent<ItemClickEventArgs>(null, this, e);
        }
        /// <summary>
        /// 历史报警按钮点击处理事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dockPanelWarnLog_CustomButtonClick(object sender, DevExpress.XtraBars.Docking2010.ButtonEventArgs e)
        {
            // Header buttons are told apart only by their position. Index 0 refreshes the log,
            // index 1 clears it, and any other button does nothing, so reordering
            // CustomHeaderButtons changes which action runs.
            if (e.Button == dockPanelWarnLog.CustomHeaderButtons[0])//刷新历史报警
            {
                Logger.LogTranslatedOperation("刷新历史报警");
                RefreshWarmLog = true;
            }
            else if (e.Button == dockPanelWarnLog.CustomHeaderButtons[1])//清除历史报警
            {

                // Clearing needs teach-pad authority on the active controller. When that check
                // fails, the handler returns without asking the user.
                if (!ControllerManager.GetActiveController().ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, true)) return;
                DialogResult result = MessageBox.Show(UITools.GTR("是否清除历史报警？"), UITools.GTR("清除报警"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.Yes)
                {
                    Logger.LogTranslatedOperation("清除历史报警");
                    // The log is cleared first. The waiting form then stays up for the one-second
                    // sleep, after which the log is reread through RefreshWarmLog and the waiting
                    // form is closed.
                    ServiceLocator.Instance().GetService<IWarnLogService>().ClearLog();
                    FormsManage.CreateWaitingForm(UITools.GTR("清除历史报警"), UITools.GTR("正在进行中..."));
                    Thread.Sleep(1000);
                    RefreshWarmLog = true;
                    FormsManage.CloseWaitingForm();
                }
            }
        }
        /// <summary>
        /// 刷新报警内容
        /// </summary>
        public bool RefreshWarmLog
        {
            // This property is write-only and acts as a trigger. Assigning true rereads the error
            // record file and refreshes the view unless the read returns -1. Assigning false does
            // nothing.
            set
            {
                if (value)
                {
                    int result = ServiceLocator.Instance().GetService<IWarnLogService>().ReadErrorRecordFile();
                    if (result != -1)
                    {
                        ServiceLocator.Instance().GetService<IWarnLogService>().ViewShowRefresh();
                    }
                }
            }
        }

        public void ShowRibbonPage(string pageName)
        {
            // The page lookup runs on the calling thread. An unknown name returns at once, and
            // nothing is posted.
            var p = ribbonControl.Pages.GetPageByName(pageName);
            if (p == null)
                return;
            SyncContext.Post(state =>
            {
                // The backstage content is hidden before the page is selected, so this call also
                // leaves the application menu. This is why the backstage handlers below call
                // ShowRibbonPage after their action.
                ribbonControl.HideApplicationButtonContentControl();
                ribbonControl.SelectedPage = p;
            }, null);
            
        }

        /// <summary>
        /// 判断chm是否打开
        /// </summary>
        /// <param name="fullFilePath">chm文件全路径</param>
        /// <returns>true：已经打开，false：没有被打开</returns>
        private bool IsChmOpen(string fullFilePath)
        {
            // A file counts as "open" when it exists but cannot be opened with FileShare.None. Any
            // exception, including denied access, makes the method return true, and a missing file
            // gives false.
            try
            {
                //try to open the file
                //=检查文件是否加载进内存
                if (!File.Exists(fullFilePath))
                {
                    return false;
                }
                using (FileStream thefileStram = new FileStream(fullFilePath, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    thefileStram.Close();
                }
            }
            catch
            {
                return true;
            }
            return false;
        }

        public bool SetHelpProvider(string fileName, string keyWord = null)
        {
            try
            {
                // A null or empty name, or a file that cannot be opened exclusively, returns false
                // without showing anything.
                if ((string.IsNullOrEmpty(fileName)) || IsChmOpen(fileName))
                {
                    return false;
                }
                // Only the file-name part is compared, so the directory does not matter. Help is
                // shown only for the program, remote IO and remote Ethernet manuals. Any other
                // name shows nothing, yet the method still returns true at the end.
                if (Path.GetFileName(fileName) == MainViewPresenter.ProgramManualName || Path.GetFileName(fileName) == MainViewPresenter.RemoteIOManualName || Path.GetFileName(fileName) == MainViewPresenter.RemoteEthernetManualName)
                {
                    if (!string.IsNullOrWhiteSpace(keyWord))
                    {
                        // With a keyword, the manual opens on its keyword index at that entry.
                        // Without one, the manual opens at its default page.
                        Help.ShowHelp(this, fileName, HelpNavigator.KeywordIndex, keyWord);
                        return true;
                    }
                    else
                    {
                        Help.ShowHelp(this, fileName);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception from showing help is logged and reported to the caller as false.
                Logger.LogException(ex);
                return false;
            }
            return true;


        }
        /// <summary>
        /// 使用手册进程退出
        /// </summary>
        private void process_UserManualExited(object sender, EventArgs e)
        {
            // These Exited handlers run only because OpenManual sets EnableRaisingEvents. Clearing
            // the field makes the next click start a new viewer instead of restoring the window of
            // a process that has exited.
            _manualDocProcess = null;
        }
        //远程IO手册退出
        private void process_ReIOManualExited(object sender, EventArgs e)
        {
            _manualRemoteIOProcess = null;
        }
        private void process_ReEtherNetManualExited(object sender, EventArgs e)
        {
            _manualRemoteEtherProcess = null;
        }
        /// <summary>
        /// 显示日志日历界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dockPanelOperationLog_CustomButtonClick(object sender, DevExpress.XtraBars.Docking2010.ButtonEventArgs e)
        {
            // Every header button on this panel opens the calendar view, whichever button was
            // pressed. The panel is passed as sender.
            ServiceLocator.Instance().GetService<IOperationLogService>().ShowCalendarView(sender);
        }

        /// <summary>
        /// The document editing buttons forward to their events with this form as sender. The
        /// active editor's subscriber performs the paste, cut, undo and similar actions.
        /// </summary>
        private void barButtonPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(DocumentPasteButtonClicked, this, e);
        }

        private void barButtonCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(DocumentCutButtonClicked, this, e);
        }

        private void barButtonCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(DocumentCopyButtonClicked, this, e);
        }

        private void barButtonUndo_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(DocumentUndoButtonClicked, this, e);
        }

        private void barButtonRedo_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(DocumentRedoButtonClicked, this, e);
        }

        private void barButtonUnComment_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(DocumentUnCommentButtonClicked, this, e);
        }

        private void barButtonComment_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(DocumentCommentButtonClicked, this, e);
        }

        private void barButtonCheck_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The button named Check raises the find event, not a check event.
            EventTrigger.TriggerEvent(DocumentFindButtonClicked, this, e);
        }

        private void barButtonReplace_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(DocumentReplaceButtonClicked, this, e);
        }

        public IntPtr GetViewHandle()
        {
            // Reading Handle creates the window handle if the form does not have one yet.
            return this.Handle;
        }

        public IMenuController GetMenuController()
        {
            return MenuController;
        }

        public void ShowFindResults()
        {
            // Reuses the ribbon handler with null arguments, so showing the find results opens the
            // check-result panel in the same way as the button does.
            barButtonShowCheckResult_ItemClick(this, null);
        }
        public object GetMainForm()
        {
            return this;
        }
        public void ShowForm(object form, string caption, int width, int height, bool isModal = false, bool isTop = false)
        {
            // Only a Control can be hosted in a frame. Any other object is ignored silently.
            Control c = form as Control;
            if (c == null) return;
            // A zero size means "fit the control": 15 px are added for the border and 40 px for
            // the title bar. For example, a 400×300 control with width and height of 0 gives a
            // 415×340 frame.
            if (width == 0) width = c.Width + 15;
            if (height == 0) height = c.Height + 40;
            try
            {
                XtraForm newFrame = new XtraForm { Size = new Size(width, height), Text = caption };
                // The frame's Name is set to the caption so that OnSubFormClosed can report which
                // frame closed. Two frames with the same caption are therefore reported
                // identically.
                newFrame.Name = caption;
                newFrame.StartPosition = FormStartPosition.CenterScreen;
                newFrame.Icon = Resources.Logo;

                XtraForm sender = newFrame;
                try
                {

                    if (caption == DTOTools.GTR("控制器参数设置"))
                    {
                        sender.MinimumSize = new Size(width, height);
                    }
                    // The first size is the smallest, grown to fit the control (with border room as
                    // above); Mono docks no child of an auto-sized form, so the frame is not one.
                    sender.MinimumSize = new Size(Math.Max(width, c.Width + 15), Math.Max(height, c.Height + 40));
                    sender.Controls.Add(c);
                    c.Dock = DockStyle.Fill;
                    c.Margin = new Padding(0, 0, 0, 0);
                    // The Closed handler is attached before the frame is shown, so modal frames
                    // also raise FormClosedEvent.
                    sender.Closed += OnSubFormClosed;
                    sender.TopMost = isTop;
                    // A modal frame blocks here in ShowDialog and is disposed as soon as it
                    // closes. A modeless frame stays alive after this method returns.
                    if (isModal)
                    {
                        sender.ShowDialog();
                        sender.Dispose();
                        sender.Close();
                        sender = null;
                    }
                    else
                    {
                        sender.Show();
                    }
                }
                catch (Exception e)
                {
                    // When setup or showing fails, the frame is disposed. If the control had
                    // already been added to it, the control is disposed along with the frame.
                    sender.Dispose();
                    sender = null;
                    Logger.LogException(e);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        void OnSubFormClosed(object sender, EventArgs e)
        {
            // ShowForm attaches this handler only to XtraForm frames, so the cast succeeds there.
            // The handler detaches itself, then raises FormClosedEvent with the frame's Name (the
            // caption) as sender.
            XtraForm form = sender as XtraForm;
            form.Closed -= OnSubFormClosed;
            EventTrigger.TriggerEvent(FormClosedEvent, form.Name, EventArgs.Empty);
        }

        /// <summary>
        /// 根据传入的名称切换到对应的视图页面
        /// </summary>
        /// <param name="viewName">视图名称</param>
        public void SwitchBottomDockView(string viewName)
        {
            // A panel matches when it is a DockPanel with exactly one child whose Name equals
            // viewName. Panels with no child or several children are skipped. If several panels
            // match, the last one wins, and with no match the active panel stays unchanged.
            foreach (Control ctrl in panelContainerBottom.Controls)
            {
                if (ctrl.Controls.Count == 1)
                {
                    DockPanel dockPanel = ctrl as DockPanel;
                    if (dockPanel == null)
                    {
                        continue;
                    }
                    Control subCtrl = ctrl.Controls[0];
                    if (subCtrl.Name == viewName)
                        panelContainerBottom.ActiveChild = dockPanel;
                }
            }
        }

        #region 关闭窗体处理
        /// <summary>
        /// 窗体关闭时处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrameMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Two permission checks run in order, and either one failing cancels the close before
            // anything is shut down.
            if (!ExitPermission())//权限认证
            {
                e.Cancel = true;
                return;
            }
            //再次检查退出的权限
            if (!_presenter.CheckClosingPermission())
            {
                e.Cancel = true;
                return;
            }
            // Only the user-manual viewer is killed here. A failed kill is logged, and the field
            // is cleared either way.
            if (_manualDocProcess != null)
            {
                try
                {
                    _manualDocProcess.Kill();
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
                _manualDocProcess = null;
            }

            // The layout is saved before the controller shutdown runs.
            LayoutSave();
            // With a virtual controller, the form disconnects from it and closes its process.
            // Otherwise, leftover controller programs are stopped by name.
            if (RobotController.CurrentVirtualController != null)
            {
                VirtualController vc = RobotController.CurrentVirtualController as VirtualController;
                vc?.Disconnecte(vc);
                vc?.CloseItemProcess(vc);

            }
            else
            {
                CheckVirtualControllerService();
            }
            // Cancel is reset so that the close goes ahead even if it was marked cancelled before
            // this handler ran. ApplicationClosing is then raised as the last step.
            if (e.Cancel)
            {
                e.Cancel = false;
            }
            EventTrigger.TriggerEvent(ApplicationClosing, this, EventArgs.Empty);
        }

        /// <summary>
        /// 检查虚拟控制器服务器
        /// </summary>
        private void CheckVirtualControllerService()
        {
            using (AutoResetEvent resetEvent = new AutoResetEvent(false))
            {
                // The names are given without extension because GetProcessesByName matches process
                // names that way.
                string[] programNames = new string[] { "dsp_Scara", "dsp_ScaraR", "dsp_Six", "controller" };//关闭.exe程序名称
                CloseExeByName(programNames, resetEvent);
                // CloseExeByName sets the event once it has gone through every name. The wait is
                // capped at 3000 ms.
                resetEvent.WaitOne(3000);
            }
        }

        /// <summary>
        /// 根据名称关闭
        /// </summary>
        /// <param name="exeNames"></param>
        /// <param name="resetEvent"></param>
        private void CloseExeByName(string[] exeNames, AutoResetEvent resetEvent)
        {
            // Each name is handled on its own. A name with no running process is skipped.
            for (int i = 0; i < exeNames.Length; i++)
            {
                Process[] p = Process.GetProcessesByName(exeNames[i]);
                if (p.Length == 0)
                {
                }
                else
                {
                    int count = 1;
                    // The retry loop runs the whole process list at most twice. count starts at 1;
                    // the first failure passes 1 < 2, so count becomes 2 and the loop waits 100 ms
                    // and retries. A second failure fails 2 < 2 and breaks. A pass without
                    // exceptions breaks at once.
                    while (true)
                    {
                        try
                        {
                            foreach (Process process in p)
                            {
                                // Only processes whose executable path starts with this
                                // application's startup folder are killed, subfolders included.
                                // Programs with the same name elsewhere are left running.
                                if (!process.MainModule.FileName.StartsWith(Application.StartupPath))
                                {
                                    continue;
                                }
                                ProcessStartInfo startInfo = new ProcessStartInfo();
                                startInfo.UseShellExecute = true;
                                startInfo.Verb = "runas";
                                process.StartInfo = startInfo;
                                process.Kill();
                                process.WaitForExit();
                            }
                        }
                        catch (Exception)
                        {
                            if (count++ < 2)
                            {
                                Task.Delay(100).Wait();
                                continue;
                            }
                        }
                        break;
                    }
                }
            }
            // The event is set after all names are processed, including names whose retries
            // failed.
            resetEvent.Set();
        }
        #endregion

        private void barButtonFormat_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(DocumentFormatButtonClicked, this, e);
        }

        private void barButtonVersion_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(VersionInfoButtonClicked, this, e);
        }

        private void OpenManual(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The manual folder is CurrentDirectory\Manuals\<current language code>, and the
                // requested manual is looked up in that folder.
                var language = MController.GetInstance().GetLanguage().GetLanguage();
                string path = Path.Combine(Environment.CurrentDirectory, "Manuals", language.Current.Code);
                // sender carries the manual's file name, not the clicked item. If it is not a
                // string, fileName is null, the Replace call throws, and the exception is logged.
                string fileName = sender as string;
                // Any process whose main window title equals the file name without ".chm" is
                // killed, e.g. "Guide.chm" closes a window titled "Guide". The three viewers tracked
                // below are kept, so that a second click brings them back to the front.
                var txtName = fileName.Replace(".chm", "");


                var processArr = Process.GetProcesses();
                if (processArr.Length > 0)
                {
                    foreach (var process in processArr)
                    {
                        if (process.MainWindowTitle == txtName && process.Id != (_manualDocProcess?.Id ?? -1)
                            && process.Id != (_manualRemoteIOProcess?.Id ?? -1) && process.Id != (_manualRemoteEtherProcess?.Id ?? -1))
                            process.Kill();
                    }
                }


                // Each of the three tracked manuals follows the same pattern. With no tracked
                // process, a new one is started with its Exited handler attached; otherwise the
                // existing window is brought back. Any other file name gets its old windows closed
                // above, but nothing is opened.
                var filePath = Path.Combine(path, fileName);
                if (fileName == MainViewPresenter.UserManualName)
                {
                    if (_manualDocProcess == null)
                    {
                        _manualDocProcess = new Process();
                        _manualDocProcess.StartInfo.FileName = filePath;
                        _manualDocProcess.EnableRaisingEvents = true;
                        _manualDocProcess.Exited += new EventHandler(process_UserManualExited);
                        _manualDocProcess.Start();
                    }
                    //单例模式，只能激活已启动的进程.若已经启动过，又最小化过，则恢复最小化前大小
                    else
                    {
                        WinApi.ShowWindowAsync(_manualDocProcess.MainWindowHandle, WinApi.SwRestore);
                        WinApi.SetForegroundWindow(_manualDocProcess.MainWindowHandle);
                    }
                }
                else if (fileName == MainViewPresenter.RemoteIOManualName)
                {
                    if (_manualRemoteIOProcess == null)
                    {
                        _manualRemoteIOProcess = new Process();
                        _manualRemoteIOProcess.StartInfo.FileName = filePath;
                        _manualRemoteIOProcess.EnableRaisingEvents = true;
                        _manualRemoteIOProcess.Exited += new EventHandler(process_ReIOManualExited);
                        _manualRemoteIOProcess.Start();
                    }
                    //单例模式，只能激活已启动的进程.若已经启动过，又最小化过，则恢复最小化前大小
                    else
                    {
                        WinApi.ShowWindowAsync(_manualRemoteIOProcess.MainWindowHandle, WinApi.SwRestore);
                        WinApi.SetForegroundWindow(_manualRemoteIOProcess.MainWindowHandle);
                    }
                }
                else if (fileName == MainViewPresenter.RemoteEthernetManualName)
                {
                    if (_manualRemoteEtherProcess == null)
                    {
                        _manualRemoteEtherProcess = new Process();
                        _manualRemoteEtherProcess.StartInfo.FileName = filePath;
                        _manualRemoteEtherProcess.EnableRaisingEvents = true;
                        _manualRemoteEtherProcess.Exited += new EventHandler(process_ReEtherNetManualExited);
                        _manualRemoteEtherProcess.Start();
                    }
                    //单例模式，只能激活已启动的进程.若已经启动过，又最小化过，则恢复最小化前大小
                    else
                    {
                        WinApi.ShowWindowAsync(_manualRemoteEtherProcess.MainWindowHandle, WinApi.SwRestore);
                        WinApi.SetForegroundWindow(_manualRemoteEtherProcess.MainWindowHandle);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void ItemClick_InoRobLabDoc(object sender, ItemClickEventArgs e)
        {
            // The user, remote IO and remote Ethernet manuals are opened directly. The program
            // manual is instead raised as ManualDocmentOpenClicked with its file name as sender.
            OpenManual(MainViewPresenter.UserManualName, e);
        }

        private void ItemClick_InoRobLabProgramDoc(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(ManualDocmentOpenClicked, MainViewPresenter.ProgramManualName, e);
        }
        private void ItemClick_RemoteControlDoc(object sender, ItemClickEventArgs e)
        {
            OpenManual(MainViewPresenter.RemoteIOManualName, e);
        }
        private void ItemClick_RemoteEthernetControlDoc(object sender, ItemClickEventArgs e)
        {
            OpenManual(MainViewPresenter.RemoteEthernetManualName, e);
        }

        private void barBtnUserLogin_ItemClick(object sender, ItemClickEventArgs e)
        {
            // These handlers raise their events with a null sender, unlike the debugging and
            // editing handlers above, which pass this form.
            EventTrigger.TriggerEvent(ShowUserLoginFrameClick, null, e);
        }

        private void barBtnStartPage_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(ShowStartPageClick, null, e);
        }
        private void barButtonItemNewProject_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(NewSolutionEvent, null, e);
        }

        private void barButtonItemOpenProject_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(OpenSolutionEvent, null, e);
        }

        private void barButtonItemProjectSaveAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(SolutionSaveAsEvent, null, e);
        }

        private void barButtonItemSaveProject_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(SaveSolutionEvent, null, e);
        }        

        private void barButtonDeleteAllBreakPoint_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(DeleteBreakPointsEvent, null, e);
        }

        private void barButtonDisableBreakPoints_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(DisableBreakPointsEvent, null, e);
        }

        private void barButtonEnableBreakPoints_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(EnableBreakPointsEvent, null, e);
        }

        private void barBtnItemProjectManage_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(OpenProjectManageEvent, null, e);
        }

        private void barBtnItemTaskManage_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(OpenTaskManageEvent, null, e);
        }
        private void barBtnItemCommManage_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The communication manager opens only when a connection exists and reports CONNECTED.
            // Otherwise a translated message is printed and no event is raised.
            if (MController.GetInstance().GetConnection() == null || MController.GetInstance().GetConnection().GetConnectionStatus() != MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
            {
                Logger.PrintTranslatedMessage("控制器尚未连接，本次操作无效");
            }
            else
                EventTrigger.TriggerEvent(OpenCommManageEvent, null, e);
        }
        private void barBtnItemScope_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(OpenScopeEvent, null, e);
        }
        private void barButtonPHM_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(BarButtonPHMClicked, this, e);
        }

        private void barBtnItemDataSample_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(OpenDataSampleEvent, null, e);
        }

        private void barBtnItemRealTimeMonitor_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(OpenRealTimeMonitorEvent, null, e);
        }

        private void barBtnItemServoBurn_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(OpenServoBurnEvent, null, e);
        }

        private void backstageViewButtonItemNew_ItemClick(object sender, BackstageViewItemEventArgs e)
        {
            // Each backstage action runs first, and then the view returns to the start page.
            EventTrigger.TriggerEvent(NewSolutionEvent, null, e);
            ShowRibbonPage("ribbonPageStart");
        }

        private void backstageViewButtonItemImport_ItemClick(object sender, BackstageViewItemEventArgs e)
        {
            // Import does not go through an event. It calls LoadFromRc directly on the active
            // controller's default project.
            ControllerManager.GetActiveController().GetDefaultRcProject().LoadFromRc();
            ShowRibbonPage("ribbonPageStart");
        }

        private void backstageViewButtonItemSave_ItemClick(object sender, BackstageViewItemEventArgs e)
        {
            EventTrigger.TriggerEvent(SaveSolutionEvent, null, e);
            ShowRibbonPage("ribbonPageStart");
        }

        private void backstageViewButtonItemSaveAs_ItemClick(object sender, BackstageViewItemEventArgs e)
        {
            EventTrigger.TriggerEvent(SolutionSaveAsEvent, null, e);
            ShowRibbonPage("ribbonPageStart");
        }

        private void backstageViewButtonItemReturn_ItemClick(object sender, BackstageViewItemEventArgs e)
        {
            ShowRibbonPage("ribbonPageStart");
        }

        private void recentPinItemOpen_ItemClick(object sender, RecentItemEventArgs e)
        {
            EventTrigger.TriggerEvent(OpenSolutionEvent, null, e);
            ShowRibbonPage("ribbonPageStart");
        }

        private void recentPinItemUserManual_ItemClick(object sender, RecentItemEventArgs e)
        {
            // The manual items only hide the backstage and leave the selected page unchanged.
            // OpenManual is called with null click arguments.
            OpenManual(MainViewPresenter.UserManualName, null);
            ribbonControl.HideApplicationButtonContentControl();
        }

        private void recentPinItemProgramManual_ItemClick(object sender, RecentItemEventArgs e)
        {
            EventTrigger.TriggerEvent(ManualDocmentOpenClicked, MainViewPresenter.ProgramManualName, e);
            ribbonControl.HideApplicationButtonContentControl();
        }
    }
}
