/*
 * Part of the main ribbon form: it wires menu, backstage, keyboard and drag-drop input to
 * presenter events, and builds and shows dialogs and the waiting form. It also drives the
 * status-bar controls for speed, mechanical units and position. Most menu handlers only raise an
 * event through EventTrigger, so the work happens in subscribers. Calls that may come from worker
 * threads either block on Invoke, as the message boxes and permission dialog do, or queue work on
 * SyncContext with Post, as the ribbon visibility and status-bar updates do. Speed changes from
 * the user and from the controller share speedUpdateLock and the isSpeedEditing flag, so a
 * track-bar drag is not overwritten by incoming controller values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.View;
using Braneza.DralaRaLab.UI.View.Modules;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraSplashScreen;
using static MelraLia.MController;
using DralaRa.Business;
using SyvaTia.Model;
using DralaRa.Model;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Data;
using Braneza.DralaRaLab.BLL.PluginManager.LinAPP;
using Braneza.DralaRaLab.BLL.PluginManager.LinAPP.UIJsonObject;
using DevExpress.XtraEditors.Mask;
using DevExpress.Data.Mask;
using DevExpress.XtraEditors.Repository;
using MelraLia;
using System.Drawing.Printing;
using Newtonsoft.Json;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class FrameMain : DevExpress.XtraBars.Ribbon.RibbonForm, IMainView
    {
        /// <summary>
        /// Both pinned-item handlers open a manual by the name the presenter exposes, passing null
        /// as the second argument. They then hide the application button content, so the backstage
        /// view closes once the manual is opened.
        /// </summary>
        private void recentPinItemRemoteControlManual_ItemClick(object sender, DevExpress.XtraBars.Ribbon.RecentItemEventArgs e)
        {
            OpenManual(MainViewPresenter.RemoteIOManualName, null);
            ribbonControl.HideApplicationButtonContentControl();
        }
        /// <summary>
        /// Same flow as the remote control manual item, using the Ethernet manual name.
        /// </summary>
        private void recentPinItemRemoteEtherNetManual_ItemClick(object sender, DevExpress.XtraBars.Ribbon.RecentItemEventArgs e)
        {
            OpenManual(MainViewPresenter.RemoteEthernetManualName, null);
            ribbonControl.HideApplicationButtonContentControl();
        }

        /// <summary>
        /// 菜单事件，进入新建文件逻辑
        /// </summary>
        private void barButtonItemNewFile_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The form only raises NewFileClicked with a null sender; subscribers hold the
            // new-file logic.
            EventTrigger.TriggerEvent(NewFileClicked, null, e);
        }

        /// <summary>
        /// 菜单事件，进入打开文件逻辑
        /// </summary>
        private void barButtonItemOpenFile_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(OpenFileClicked, null, e);
        }

        /// <summary>
        /// 菜单事件，进入保存文件逻辑
        /// </summary>
        private void barButtonItemSaveFile_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(SaveFileClicked, null, e);
        }

        /// <summary>
        /// Unlike the file menu items, Save All and Upload pass this form as the sender to their
        /// subscribers.
        /// </summary>
        private void barBtnSaveAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(SaveAllFileClicked, this, e);
        }

        private void barBtnItemUpload_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(UploadProjectFromControllerClicked, this, e);
        }

        private void barBtnRobotJointSetting_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(ShowJointSettingFrameClick, null, e);
        }

        private void barBtnRobotControl_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(ShowControlAuthorityFrameClick, null, e);
        }

        ///<summary>
        ///菜单事件，退出带电状态
        ///</summary>
        private void barButtonExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Raises the debug-exit event with a null sender; the subscriber decides how debugging
            // mode is left.
            EventTrigger.TriggerEvent(DebugExitDebuggingModeClick, null, e);
        }
        // Open application backstageview
        private void BackstageViewControlShown(object sender, EventArgs e)
        {
           
            // The refresh runs on a thread-pool task after a 100 ms pause, which gives the
            // backstage view time to display. ViewShowRefresh is then called from that background
            // thread with the presenter's controller and 0, not from the UI thread.
            System.Threading.Tasks.Task.Run(() =>
            {
                Thread.Sleep(100);
                ViewShowRefresh(_presenter.Controller, 0);                
            });

        }

        /// <summary>
        /// ctrlStatus records whether Ctrl was held on the latest key-down, and FrameMain_KeyPress
        /// reads it. Shortcut subscribers get the KeyEventArgs in the sender position and null as
        /// the event args.
        /// </summary>
        private void FrameMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                ctrlStatus = true;
            }
            else
            {
                ctrlStatus = false;
            }
            EventTrigger.TriggerEvent(this.OnShortCuts_KeyDown, e, null);

        }

        private void FrameMain_KeyUp(object sender, KeyEventArgs e)
        {
            // Any key release clears ctrlStatus, even if Ctrl is still down. For example,
            // releasing S while still holding Ctrl leaves ctrlStatus false until Ctrl is pressed
            // again.
            ctrlStatus = false;
            EventTrigger.TriggerEvent(this.OnShortCuts_KeyUp, e, null);
        }


        private void FrameMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Returns early if the tabbed-control presenter service is not registered, or if no
            // document presenter implements IProgramDocument.
            bool isDocmuntActivate = false;

            var tabbedControlViewPresenter = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();

            if (tabbedControlViewPresenter == null)
            {
                return;
            }
            else
            {
                object[] documentPresenters = tabbedControlViewPresenter.GetAllDocumentPresenters();

                List<IProgramDocument> documents = documentPresenters.OfType<IProgramDocument>().ToList();

                if (documents.Count() < 1)
                {
                    return;
                }

                // Stops at the first program document that is also an IDocument whose name the
                // tabbed presenter reports as active.
                foreach (var document in documents)
                {
                    IDocument document2 = document as IDocument;

                    if (document2 != null && tabbedControlViewPresenter.IsActivate(document2.Name))
                    {
                        isDocmuntActivate = true;
                        break;
                    }
                }

                if (ctrlStatus && isDocmuntActivate)
                {

                }
            }
        }

        /// <summary>
        /// 重置帧布局，恢复到初始状态
        /// </summary>
        private void barButtonLayoutReset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LayoutReset();
        }

        /// <summary>
        /// 展示等待界面
        /// </summary>
        public void ShowFrameWaiting(string caption)
        {
            // Delegates to the two-argument overload with an empty description.
            ShowFrameWaiting(caption, "");
        }
        /// <summary>
        /// 展示等待界面
        /// </summary>
        public void ShowFrameWaiting(string caption, string description)
        {
            FormsManage.CreateWaitingForm(caption, description);
        }
        /// <summary>
        /// 关闭等待界面
        /// </summary>
        public void CloseFrameWaiting()
        {
            FormsManage.CloseWaitingForm();
        }

        /// <summary>
        /// 创建账户输入（invoke）
        /// </summary>
        public IInputCheckDlg CreateInputCheckDlg()
        {
            // These factories only construct the dialog objects; showing them and reading their
            // results is left to the caller.
            IInputCheckDlg dlg = new InputCheck();
            return dlg;
        }
        /// <summary>
        /// 创建文件保存（invoke）
        /// </summary>
        public IInoFileDlg CreateSaveFileDlg()
        {
            IInoFileDlg dlg = new InoSaveFileDlg(false);
            return dlg;
        }
        /// <summary>
        /// 创建文件打开（invoke）
        /// </summary>
        public IInoFileDlg CreateOpenFileDlg()
        {
            IInoFileDlg dlg = new InoOpenFileDlg();
            return dlg;
        }
        /// <summary>
        /// 使主界面获取焦点
        /// </summary>
        public void FoucusFramMain(object sender, EventArgs e)
        {
            Activate();
        }


        /// <summary>
        /// Dialog message box
        /// </summary>
        /// <param name="caption">主题</param>
        /// <param name="info">内容信息</param>
        /// <param name="btNames">按钮名称</param>
        /// <returns></returns>
        private DialogResult InvMessageBox(string caption, string info, string[] btNames)
        {
            // Builds a MessageDialog with caller-supplied button captions. ShowDialog blocks until
            // the user closes it, and the result is kept across the Close call. InoMessageBox
            // reaches this method through Invoke, so it runs on the UI thread.
            MessageDialog md = new MessageDialog()
            {
                Caption = caption,
                InfoStr = info,
                ButtonNames = btNames
            };
            DialogResult ret = md.ShowDialog();
            md.Close();
            return ret;
        }

        /// <summary>
        /// MessageBox （invoke）
        /// </summary>
        public DialogResult InoMessageBox(string caption, string info, MessageBoxButtons btnType = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.Asterisk)
        {
            // Control.Invoke runs XtraMessageBox.Show on the form's UI thread and blocks the
            // calling thread until the box closes, so this overload can be called from worker
            // threads. The arguments go in text-then-caption order, which is why info precedes
            // caption here, and the boxed result is cast back to DialogResult.
            object ret = this.Invoke(new DelMessageBox(XtraMessageBox.Show), info, caption, btnType, icon);
            return (DialogResult)ret;
        }

        /// <summary>
        /// MessageBox（invoke）
        /// </summary>
        public DialogResult InoMessageBox(string caption, string info, string[] btNames)
        {
            // Same Invoke pattern for the custom-button dialog; here caption stays before info
            // because InvMessageBox takes them in that order.
            object ret = this.Invoke(new DelMessageBox2(InvMessageBox), caption, info, btNames);
            return (DialogResult)ret;
        }
        /// <summary>
        /// 调出权限回收提示框
        /// </summary>
        public void WithdrawalPermissionDialog(string title, object obj, bool isModal)
        {
            WithdrawalPermissionDialog ret = new WithdrawalPermissionDialog(title, obj);
            // Modal mode waits for the user, and Close is called right after ShowDialog returns.
            // Non-modal mode leaves the dialog open.
            if (isModal)
            {
                ret.ShowDialog();
                ret.Close();
            }
            else
            {
                ret.Show();
            }
        }
        /// <summary>
        /// 调出权限回收提示框（invoke）
        /// </summary>
        public void InvWithdrawalPermissionDialog(string title, object obj, bool isModal)
        {
            // Invoke blocks the caller until WithdrawalPermissionDialog returns. In modal mode
            // that is when the user closes the dialog; in non-modal mode it is right after Show.
            this.Invoke(new DelWithdrawalPermission(this.WithdrawalPermissionDialog), title, obj, isModal);
        }

        /// <summary>
        /// 菜单栏工具按钮隐藏与显示
        /// </summary>
        /// <param name="itemName">工具按钮名</param>
        /// <param name="flag">显示或隐藏标志</param>
        public void ShowRibbonItem(string itemName, int type, bool flag)
        {
            // Post queues the change on the form's synchronization context and returns at once, so
            // the caller does not wait and the change is applied later. type selects what itemName
            // names: 0 is a bar item, 1 a ribbon page group and 2 a ribbon page; any other value
            // changes nothing. Exceptions inside the callback are swallowed.
            SyncContext.Post(new SendOrPostCallback((state) =>
            {
                try
                {
                    if (type == 0)
                    {
                        // Every bar item with a matching name is changed, not just the first one.
                        // flag true maps to Always and false to Never.
                        List<BarItem> linkItems = this.Ribbon.Items.GetSortedList();
                        foreach (BarItem link in linkItems)
                        {
                            if (link.Name == itemName)
                            {
                                link.Visibility = flag ? BarItemVisibility.Always : BarItemVisibility.Never;
                            }
                        }
                    }
                    else if (type == 2)
                    {
                        DevExpress.XtraBars.Ribbon.RibbonPage page = this.Ribbon.Pages.GetPageByName(itemName);
                        // A page or group name that is not found is ignored.
                        if (page != null)
                            page.Visible = flag;
                    }
                    else if (type == 1)
                    {
                        DevExpress.XtraBars.Ribbon.RibbonPageGroup group = this.Ribbon.GetGroupByName(itemName);
                        if (group != null)
                            group.Visible = flag;
                    }
                }
                catch (Exception)
                {
                }
            }), null);
        }

        /// <summary>
        /// 菜单栏工具按钮隐藏与显示
        /// </summary>
        /// <param name="itemName">工具按钮名</param>
        public bool RibbonItemVisible(string itemName, int type)
        {

            // Reads synchronously on the caller's thread, unlike ShowRibbonItem, which posts. It
            // returns false for an unknown name, an unknown type or any exception. For bar items
            // only Always counts as visible, and the first item with the name decides.
            try
            {
                if (type == 0)
                {
                    List<BarItem> linkItems = this.Ribbon.Items.GetSortedList();
                    foreach (BarItem link in linkItems)
                    {
                        if (link.Name == itemName)
                        {
                            return link.Visibility == BarItemVisibility.Always;
                        }
                    }
                }
                else if (type == 2)
                {
                    DevExpress.XtraBars.Ribbon.RibbonPage page = this.Ribbon.Pages.GetPageByName(itemName);
                    if (page != null)
                        return page.Visible;
                }
                else if (type == 1)
                {
                    DevExpress.XtraBars.Ribbon.RibbonPageGroup group = this.Ribbon.GetGroupByName(itemName);
                    if (group != null)
                        return group.Visible;
                }

            }
            catch (Exception)
            {
            }

            return false;
        }

        // 窗口属性
        private void FrameMain_DragEnter(object sender, DragEventArgs e)
        {
            // Only file-drop data sets an effect; for other data the effect is left unchanged.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                e.Effect = DragDropEffects.All;
            }
        }

        private void FrameMain_DragDrop(object sender, DragEventArgs e)
        {
            // The drop args go to FileDragDrop subscribers along with the original sender.
            EventTrigger.TriggerEvent(FileDragDrop, sender, e);
        }


        private void barBtnItemClearSelfLearningData_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(ClearCurPosSelfLearnData, null, e);
        }

        private void ItemClick_CalraNexModuleActivate(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(ModuleActivateButtonClicked, this, e);
        }

        private void barButtonLocalSetting_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(LocalSettingOpenEvent, this, e);
        }

        private void barBtnItemRobotParam_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(OpenRobotParamEvent, null, e);
        }

        private void barBtnItemRobotSoftwareUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // With the software-update access check on, a connected controller whose user
            // authority is at least USER_MANAGE opens the update form at once. Otherwise the login
            // dialog must return OK first. With the check off, the update form opens directly.
            if (RobotParamCommonData.IsSoftUpdateAccessOn)
            {
                var controller = Braneza.DralaRaLab.BLL.ControllerManager.ControllerManager.GetActiveController();
                if (controller.IsConnected())
                {
                    if (controller.UserAuthority.Authority >= M_EUSER_MODE.USER_MANAGE)
                    {
                        showMainForm();
                        return;
                    } 
                }
                using (var robotParamLogin = new RobotParamUserLoginView())
                {
                    var reuslt = robotParamLogin.ShowDialog();
                    if (reuslt == DialogResult.OK)
                    {
                        showMainForm();
                    }
                  
                }
            }
            else
            {
                showMainForm();
            }
        }
        private void showMainForm()
        {
            // The update form is built with this form passed in, shown modally, and disposed by
            // the using block when it closes.
            using (MainForm updateForm = new MainForm(this))
            {
                updateForm.ShowDialog();
            }
        }

        /// <summary>
        /// 设置控制模式图标，目前仅支持传入“Manual”和“Auto”,传入其它字符串会报ReadOnly错误
        /// </summary>
        /// <param name="mode">欲保存的模式（Manual，Auto）</param>
        public void SetUserModeImg(string mode)
        {
            // Posted, so the mode image changes later on the UI context and the caller returns at
            // once.
            SyncContext.Post(new SendOrPostCallback(SetModeImage), mode);
        }

        /// <summary>
        /// 设置机器人类库
        /// </summary>
        /// <param name="visible">机器人类库是否默认可见</param>
        public void SetRobotLibButtonVisible(bool visible)
        {
            SyncContext.Post(new SendOrPostCallback(setRobotLibButtonVisible), visible);
        }

        /// <summary>
        /// Any posted value that is not a bool is ignored. The null-conditional call skips the
        /// update when no robot parameter view is found.
        /// </summary>
        private void setRobotLibButtonVisible(object value)
        {
            if (value is bool flag)
            {
                var robotParamView = UIHelper.FindRobotParam();
                robotParamView?.SetRobotLibVisible(flag);
            }
        }

        /// <summary>
        /// Each status-bar area follows the same pattern: an init method fills the controls from
        /// the controller's current data, then handlers attach to the matching controller change
        /// events when that sub-object exists. A sub-object that is null at this point never gets
        /// its handler, because the InitDataRefreshed lambda below reruns only the init methods.
        /// </summary>
        private void InitControls()
        {
            // 状态栏按钮
            ShowOrHideBarButtonItem(barBtnStatusSafetyDoor);
            ShowOrHideBarButtonItem(barBtnStatusCoordInfo);
            // 状态栏速度

            barMainSpeedTrack.EditWidth = 150;
            // The track bar spans 1 to 100, the same range speedInit and speedChangedHandler
            // accept from the controller.
            barMainSpeedTrackRepositoryItem.Minimum = 1;
            barMainSpeedTrackRepositoryItem.Maximum = 100;
            barMainSpeedTrackRepositoryItem.TickStyle = TickStyle.None;

            // Mouse down and mouse up bracket a drag: down records the starting speed and marks
            // editing, and up submits the final value once.
            barMainSpeedTrackRepositoryItem.MouseDown += BarMainSpeedTrackRepositoryItem_MouseDown;
            barMainSpeedTrackRepositoryItem.MouseUp += BarMainSpeedTrackRepositoryItem_MouseUp;
            // During a drag the text box mirrors the track bar through this handler, but nothing
            // reaches the controller until mouse up.
            barMainSpeedTrack.EditValueChanged += BarMainSpeedTrack_EditValueChanged;

            // The regular-expression mask accepts only whole numbers from 1 to 100: either 100,
            // two digits with a non-zero first digit, or a single digit 1-9. For example, 0, 05
            // and 101 are rejected. Blank input is not allowed, and no placeholder characters are
            // shown.
            barMainSpeedRepositoryItemTextEdit.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            barMainSpeedRepositoryItemTextEdit.MaskSettings.Set("mask", "([1][0][0])|([1-9][0-9])|([1-9])");
            barMainSpeedRepositoryItemTextEdit.MaskSettings.Set("allowBlankInput", false);
            barMainSpeedRepositoryItemTextEdit.MaskSettings.Set("placeholder", '\0');
            barMainSpeedRepositoryItemTextEdit.MaskSettings.Set("showPlaceholders", false);
            // Pressing Enter or leaving the box submits the typed speed through
            // speedTextLeaveSubmit.
            barMainSpeedRepositoryItemTextEdit.KeyDown += BarMainSpeedRepositoryItemTextEdit_KeyDown;
            barMainSpeedRepositoryItemTextEdit.Leave += BarMainSpeedRepositoryItemTextEdit_Leave;
            speedInit();
            if (MelraLia.MController.GetInstance().GetSpeed() != null)
                MelraLia.MController.GetInstance().GetSpeed().ValueChanged += speedChangedHandler;
            // 状态栏机械单元
            mechUnitInit();
            MelraLia.MController.GetInstance().MechUnitStatusChanged += mechUnitStatusChangedHandler;
            if (MelraLia.MController.GetInstance().GetCooperate() != null)
                MelraLia.MController.GetInstance().GetCooperate().RobotCooperateMechUnitNameChanged += robotCooperateMechUnitNameChangedHandler;
            // 状态栏工具坐标系、有效载荷
            toolWobjLoadInit();
            if (MelraLia.MController.GetInstance().GetTool() != null)
                MelraLia.MController.GetInstance().GetTool().CurrentIdChanged += toolCurrentIdChangedHandler;
            if (MelraLia.MController.GetInstance().GetWobj() != null)
                MelraLia.MController.GetInstance().GetWobj().CurrentIdChanged += wobjCurrentIdChangedHandler;
            if (MelraLia.MController.GetInstance().GetLoad() != null)
                MelraLia.MController.GetInstance().GetLoad().CurrentIdChanged += loadCurrentIdChangedHandler;
            // 状态栏机械锁定
            mechLockInit();
            if (MelraLia.MController.GetInstance().GetMechLock() != null)
                MelraLia.MController.GetInstance().GetMechLock().StatusChanged += mechLockStatusChangedHandler;
            // 状态栏当前位置
            positionInit();
            barBtnStatusCoordInfo.ItemClick += BarBtnStatusCoordInfo_ItemClick;
            if (MelraLia.MController.GetInstance().GetPosition() != null)
            {
                MelraLia.MController.GetInstance().GetPosition().PosFormatChanged += positionFormatChangedHandler;
                MelraLia.MController.GetInstance().GetPosition().CurrentPositionChanged += positionChangedHandler;
            }

            MelraLia.MController.GetInstance().ToolWobjMatchStatusChanged += toolWobjMatchStatusChangedHandler;
            MelraLia.MController.GetInstance().SafeDoorStateChanged += saveDoorStatusChangedHandler;

            // 当前坐标系
            if (MelraLia.MController.GetInstance().GetCoord() != null)
            {
                MelraLia.MController.GetInstance().GetCoord().CurrentCoordTypeChanged += robotCoordChangedHandler;
            }                
            // When the controller reports refreshed initial data, all five status-bar areas
            // reload. The event registrations above are not repeated.
            MelraLia.MController.GetInstance().InitDataRefreshed += (sender, e) =>
            {
                speedInit();
                mechUnitInit();
                toolWobjLoadInit();
                mechLockInit();
                positionInit();
            };

            // The plugin flag is copied from user settings into PluginManager; the branch below
            // reads the same setting.
            PluginManager.IsOpenPluginManage = Properties.Settings.Default.IsOpenPluginManage;
            // 判断是否启用LinAPP
            if (Properties.Settings.Default.IsOpenPluginManage)
            {
                // 创建Lin工程提供设置的依赖注入需求
                CreatePluginManager();

                PluginManager.GetInstance().CheckMode("");
            }
            else
            {
                // 不打开插件管理，页面不显示
                this.ribbonPagePlugin.Visible = false;
            }
        }

        #region 速度控制
        /// <summary>
        /// Shows the controller's speed in both the track bar and the text box on the UI context. A
        /// missing speed object, or a value outside 1 to 100, leaves both controls unchanged.
        /// speedUpdateLock is shared with speedChangedHandler, so the two writers do not
        /// interleave.
        /// </summary>
        private void speedInit()
        {
            SyncContext.Post(new System.Threading.SendOrPostCallback((state) =>
            {
                lock (speedUpdateLock)
                {
                    if (MelraLia.MController.GetInstance().GetSpeed() == null)
                        return;
                    var speed = MelraLia.MController.GetInstance().GetSpeed().GetValue();
                    if (speed <= 0 || speed > 100)
                        return;
                    barMainSpeedTrack.EditValue = speed;
                    barMainSpeed.EditValue = speed;
                }
            }), null);
        }

        private void BarMainSpeedTrackRepositoryItem_MouseDown(object sender, MouseEventArgs e)
        {
            // While isSpeedEditing is set, speedChangedHandler drops controller speed updates, so
            // they cannot move the slider during a drag. speedEditValueBeforeSubmit keeps the
            // pre-drag value for rollback.
            isSpeedEditing = true;
            speedEditValueBeforeSubmit = Convert.ToUInt16(barMainSpeed.EditValue);

        }

        private void BarMainSpeedTrackRepositoryItem_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // The value is read from the text box, which the EditValueChanged handler keeps in
                // step with the track bar. If it equals the value at mouse down, for example a
                // click that starts and ends at 50, nothing is logged or sent.
                ushort speed = Convert.ToUInt16(barMainSpeed.EditValue);
                if (speedEditValueBeforeSubmit == speed)
                    return;
                // The log text is localized through GTR, and its {0} is replaced by the new speed.
                // Logging happens before the null checks, so a change is logged even when it is
                // not applied.
                Logger.LogOperation(UITools.GTR("功能区->速度设置：{0}").Replace("{0}", speed.ToString()));
                if (MelraLia.MController.GetInstance().GetSpeed() == null)
                    return;
                // During vision calibration, or when there is no motion object, the change is
                // refused and both controls return to the value at mouse down.
                if (MelraLia.MController.GetInstance().GetMotion() == null || MelraLia.MController.GetInstance().GetMotion().GetIsVisionCalibrating())
                {
                    barMainSpeed.EditValue = speedEditValueBeforeSubmit;
                    barMainSpeedTrack.EditValue = speedEditValueBeforeSubmit;
                    return;
                }

                // A speed the controller refuses puts both controls back as well.
                if (!MelraLia.MController.GetInstance().GetSpeed().SetValue(speed))
                {
                    barMainSpeed.EditValue = speedEditValueBeforeSubmit;
                    barMainSpeedTrack.EditValue = speedEditValueBeforeSubmit;
                }
            }
            catch
            {
                // Any exception, such as a non-numeric EditValue in ToUInt16, also reverts both
                // controls. The finally block always clears isSpeedEditing, so controller updates
                // display again.
                barMainSpeed.EditValue = speedEditValueBeforeSubmit;
                barMainSpeedTrack.EditValue = speedEditValueBeforeSubmit;
            }
            finally
            {
                isSpeedEditing = false;
            }
        }

        private void BarMainSpeedTrack_EditValueChanged(object sender, EventArgs e)
        {
            barMainSpeed.EditValue = barMainSpeedTrack.EditValue;
        }


        private void BarMainSpeedRepositoryItemTextEdit_Leave(object sender, EventArgs e)
        {
            speedTextLeaveSubmit();
        }

        private void BarMainSpeedRepositoryItemTextEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter.
            if (e.KeyValue == 13)
                speedTextLeaveSubmit();
        }

        private void speedTextLeaveSubmit()
        {
            // TryParse leaves 0 on failure, so empty, non-numeric or out-of-range text ends the
            // submit with no log and no change. A typed 0 cannot get past the mask.
            ushort speed = 0;
            ushort.TryParse(barMainSpeed.EditValue.ToString(), out speed);
            if (speed == 0)
                return;
            Logger.LogOperation(UITools.GTR("功能区->速度设置：{0}").Replace("{0}", speed.ToString()));
            if (MelraLia.MController.GetInstance().GetSpeed() == null || string.IsNullOrWhiteSpace(barMainSpeed.EditValue.ToString()))
                return;

            // This rollback uses speedEditValueBeforeSubmit, which holds the value recorded at the
            // last track-bar mouse down, not a value taken when typing began.
            if(MelraLia.MController.GetInstance().GetMotion() == null || MelraLia.MController.GetInstance().GetMotion().GetIsVisionCalibrating())
            {
                barMainSpeed.EditValue = speedEditValueBeforeSubmit;
                barMainSpeedTrack.EditValue = speedEditValueBeforeSubmit;
            }
            else if (Convert.ToUInt16(barMainSpeedTrack.EditValue) != speed)
            {
                if (MelraLia.MController.GetInstance().GetSpeed().SetValue(speed))
                    barMainSpeedTrack.EditValue = speed;
                else
                    barMainSpeed.EditValue = barMainSpeedTrack.EditValue;
            }

        }

        /// <summary>
        /// 控制器上速度改变的事件处理
        /// </summary>
        private void speedChangedHandler(Object data, EventArgs nothing)
        {
            // Controller-side speed changes are posted to the UI context. They are ignored during
            // a track-bar drag, or when the value parsed from data.ToString() is outside 1 to 100;
            // a failed parse gives 0, which is also ignored.
            SyncContext.Post(new System.Threading.SendOrPostCallback((state) =>
            {
                lock (speedUpdateLock)
                {
                    if (isSpeedEditing)
                        return;

                    int speed = 0;
                    int.TryParse(data.ToString(), out speed);
                    if (speed <= 0 || speed > 100)
                        return;
                    barMainSpeedTrack.EditValue = speed;
                    barMainSpeed.EditValue = speed;
                }
            }), null);
        }
        #endregion


        #region 机械单元切换激活状态管理
        /// <summary>
        /// 机械单元初始化
        /// </summary>
        private void mechUnitInit()
        {

            // Rebuilds the mechanical unit buttons on the UI context. All four extra buttons are
            // hidden first, so a shorter unit list after a refresh leaves no old captions showing.
            // The position display is refreshed afterwards under positionUpdateLock.
            SyncContext.Post(new System.Threading.SendOrPostCallback((state) =>
            {
                lock (mechUnitStatusUpdateLock)
                {
                    // 先都初始化为不可见状态
                    barMUEx1.Visibility = BarItemVisibility.Never;
                    barMUEx2.Visibility = BarItemVisibility.Never;
                    barMUEx3.Visibility = BarItemVisibility.Never;
                    barMUEx4.Visibility = BarItemVisibility.Never;

                    // 获取最新机械单元数据
                    var mechUnits = MelraLia.MController.GetInstance().GetMechUnitList();
                    // A missing or empty list returns from the whole callback with the extra
                    // buttons hidden. The robot button is left as it was, and the position refresh
                    // below is skipped too.
                    if (mechUnits == null || mechUnits.Count == 0)
                        return;
                    // The first robot-type unit fills the robot button. Without one, the callback
                    // returns before the buttons are filled and before the position refresh.
                    var activeMechUnitR = mechUnits.Where(m => m.Type == MelraLia.MMechUnitType.MECH_UNIT_ROBOT).FirstOrDefault();
                    if (activeMechUnitR == null)
                        return;
                    // activeMechUnitName defaults to the robot unit's name and is replaced by the
                    // first unit whose status is active, if there is one. The unit list is fetched
                    // from the controller again for this lookup rather than reusing mechUnits.
                    activeMechUnitName = activeMechUnitR.Name;

                    var activeMechUnit = MelraLia.MController.GetInstance().GetMechUnitList().Where(m => m.Status == MelraLia.MMechUnitStatus.MECH_UNIT_STATUS_ACTIVE).FirstOrDefault();
                    if (activeMechUnit != null)
                        activeMechUnitName = activeMechUnit.Name;

                    // 适配不同控制器型号最大支持机械单元数量，设置控件不可见或者设置为需要显示的内容
                    barMURobot.Caption = activeMechUnitR.Name;
                    barMURobot.Visibility = BarItemVisibility.Always;
                    // The robot unit is shown by the robot button. The other units go to the four
                    // extra buttons in list order, and any unit past the fourth gets no button.
                    int slot = 0;
                    for (int i = 0; i < mechUnits.Count; i++)
                    {
                        if (mechUnits[i] == activeMechUnitR)
                        {

                        }
                        else
                        {
                            slot++;
                            var unit = mechUnits[i];
                            if (unit == null)
                                continue;
                            switch (slot)
                            {
                                case 1:
                                    barMUEx1.Caption = unit.Name;
                                    barMUEx1.Visibility = BarItemVisibility.Always;
                                    break;
                                case 2:
                                    barMUEx2.Caption = unit.Name;
                                    barMUEx2.Visibility = BarItemVisibility.Always;
                                    break;
                                case 3:
                                    barMUEx3.Caption = unit.Name;
                                    barMUEx3.Visibility = BarItemVisibility.Always;
                                    break;
                                case 4:
                                    barMUEx4.Caption = unit.Name;
                                    barMUEx4.Visibility = BarItemVisibility.Always;
                                    break;
                            }
                        }
                    }
                    // mechUnitActive receives the active unit, which is null when no unit reports
                    // active status.
                    mechUnitActive(activeMechUnit);
                }

                // The position refreshes only when a connection object exists and reports
                // connected, and a position object exists. The current format, position, active
                // unit and tool/workobject match status are then passed to refreshPosition.
                lock (positionUpdateLock)
                {
                    if (MelraLia.MController.GetInstance().GetConnection() != null
                        && MelraLia.MController.GetInstance().GetConnection().GetConnectionStatus() == MelraLia.MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED
                        && MelraLia.MController.GetInstance().GetPosition() != null)
                    {
                        var matStatus = MelraLia.MController.GetInstance().GetToolWobjMatchStatus();
                        var posType = MelraLia.MController.GetInstance().GetPosition().GetPosFormat();
                        var position = MelraLia.MController.GetInstance().GetPosition().GetCurrentPosition();
                        var unit = MelraLia.MController.GetInstance().GetActiveMechUnit();

                        refreshPosition(posType, position, unit, matStatus);
                    }
                }
            }), null);
        }
        #endregion

    }
}
