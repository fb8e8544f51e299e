/*
 * Wires plugins into the main ribbon window and handles exiting through the tray icon. Adding a
 * plugin records it by name, builds a launch button on the plugin page and a manual button on the
 * about page, and registers its document type. Unloading reverses this while reporting staged
 * progress through the plugin manager's wait view; for controller plugins it first tears down
 * controller data on a worker task. Buttons carry their PluginParamsItem in Tag, and later lookups
 * match that item by Id. Settings in the app configuration decide whether closing hides the window
 * to the tray and whether exiting needs a password.
 */
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using SyvaTia.IBusiness;
using SyvaTia.Model;
using ScintillaNET;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using ToolTip = System.Windows.Forms.ToolTip;
using PluginManager = Braneza.DralaRaLab.BLL.PluginManager;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class FrameMain : DevExpress.XtraBars.Ribbon.RibbonForm, IMainView, IView, IPopupMsgDlg, IPluginService, IService
    {
        #region 方法
        /// <summary>
        /// 把插件界面添加到视图上
        /// </summary>
        /// <param name="pluginParams"></param>
        public void AddPluginToViewBy(PluginParamsItem pluginParams)
        {
            try
            {
                // The item is recorded under its name before any UI work, so a plugin with the
                // same name replaces the earlier entry instead of adding a second one.
                RecordPluginInfo(pluginParams.Name, pluginParams);

                // Ribbon controls must be built on the UI thread. Invoke is synchronous, so both
                // buttons exist before the document type is registered below.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        CreatePluginMenu(pluginParams, ribbonPagePlugin);
                        CreatePluginManual(pluginParams, ribbonPageAbout);
                    }));
                }
                else
                {
                    CreatePluginMenu(pluginParams, ribbonPagePlugin);
                    CreatePluginManual(pluginParams, ribbonPageAbout);
                }
                // This registration is keyed by plugin Id, and the type comes from the plugin
                // manager.
                AddDocumentTypeBy(pluginParams);
            }
            catch (Exception ex)
            {
                // On any failure the plugin's folder under the plugin file path, named by its Id,
                // is deleted and the message is logged. The exception is not rethrown, so the
                // caller sees a normal return.
                PluginManager.PluginManager.GetInstance().DeletePluginDirectoryBy(PluginManager.PluginManager.GetInstance().GetPluginFilePath() + "\\" + pluginParams.Id);
                Logger.PrintError(ex.Message);
            }
        }

        public async Task UnLoadPluginFromViewBy(PluginParamsItem pluginParams)
        {
            try
            {
                // Each progress step waits this many milliseconds so the wait view stays readable.
                // A controller plugin therefore takes at least three seconds here, and any other
                // plugin at least two.
                int nDelayTime = 1000;
                int nProcess = 50;

                // Only plugins whose role is exactly "Mfrs" get the controller teardown. Every
                // other role skips straight to the 70% step.
                if (pluginParams.PluginRole == "Mfrs")
                {
                    PluginManager.PluginManager.GetInstance().GetWaitService().UpdateWaittingViewDescription($"{nProcess}%-{Language.GTR("开始卸载控制器插件")}");
                    await Task.Delay(nDelayTime);

                    // The controller notification, the config copy, the data refresh and the
                    // removal run in this order on a worker thread, so the UI stays responsive.
                    // The await holds the rest of the method until all four have finished.
                    await Task.Run(() =>
                    {
                        PluginManager.PluginManager.GetInstance().NotifyControllerPluginUninstall(pluginParams.Id);
                        PluginManager.PluginManager.GetInstance().CopyPluginConfigFileToController(false, pluginParams);
                        //控制器插件卸载通知控制器删除各个Module，所以单独在控制器类中可以直接刷新数据
                        PluginManager.PluginManager.GetInstance().RefreshControllerPluginData(pluginParams);
                        PluginManager.PluginManager.GetInstance().RemoveMfrsPlugin(pluginParams);
                    });

                    // Alarm codes and interpreter commands are unregistered only after the worker
                    // task has finished, and back on the calling context.
                    PluginManager.PluginManager.GetInstance().PluginAlarmCodeUnRegist(pluginParams);
                    PluginManager.PluginManager.GetInstance().PluginCmdUnRegist(pluginParams);

                    //当项目管理界面打开并且处于编译状态的时候，需要进行编译以更新指令数据
                    if (ServiceLocator.Instance().ContainsService<ICodeEditorView>())
                    {
                        // A rebuild is started only when a code editor view is registered and
                        // resolves to a non-null instance.
                        var eidtView = ServiceLocator.Instance().GetService<ICodeEditorView>();
                        if (eidtView != null)
                            OnBuildSolution();
                    }

                    // Module deletion is queued to the synchronization context and is not awaited.
                    // It therefore runs later, after the view updates below have been queued or
                    // have already run.
                    SyncContext.Post((obj) =>
                    {
                        PluginManager.PluginManager.GetInstance().DeleteModelModule(pluginParams);
                        PluginManager.PluginManager.GetInstance().DeleteManagerModule(pluginParams);
                    }, null);
                }

                nProcess = 70;
                PluginManager.PluginManager.GetInstance().GetWaitService().UpdateWaittingViewDescription($"{nProcess}%-{Language.GTR("开始卸载软件平台插件")}");
                await Task.Delay(nDelayTime);

                nProcess = 85;
                PluginManager.PluginManager.GetInstance().GetWaitService().UpdateWaittingViewDescription($"{nProcess}%-{Language.GTR("更新视图数据")}");
                await Task.Delay(nDelayTime);

                // Both the plugin page and the about page are scanned, because AddPluginToViewBy
                // put a button for the same Id on each. Closing the plugin's document and
                // recomputing the default group's visibility happen in the same UI-thread pass.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        UpdateViewDataBy(pluginParams, ribbonPagePlugin);
                        //在卸载插件的时候把关于界面文档一起移除
                        UpdateViewDataBy(pluginParams, ribbonPageAbout);
                        PluginDocumentView.GetInstance().ClosePluginDocument(pluginParams.Id);

                        UpdatePluginGroupStatus();
                    }));
                }
                else
                {
                    UpdateViewDataBy(pluginParams, ribbonPagePlugin);
                    //在卸载插件的时候把关于界面文档一起移除
                    UpdateViewDataBy(pluginParams, ribbonPageAbout);
                    PluginDocumentView.GetInstance().ClosePluginDocument(pluginParams.Id);

                    UpdatePluginGroupStatus();
                }

                // The document type is removed by ViewName here, whereas AddDocumentTypeBy
                // registers it by Id.
                DocumentControlFactory.Instance().RemoveDocumentType(pluginParams.ViewName);
                // Unregistration is posted as an async lambda, so it finishes after this method
                // has returned. Any exception it throws is outside this try block.
                SyncContext.Post(async (obj) =>
                {
                    //重启后生效，则需要重新加载插件数据，可能会导致与其他的界面冲突
                    await PluginManager.PluginManager.GetInstance().UnRegisterPluginInfo(pluginParams);
                }, null);
            }
            catch (Exception ex)
            {
                PluginManager.PluginManager.GetInstance().GetLogHelper().PrintMessage(ex.Message);
            }
            finally
            {
                // The wait view is closed whether the unload succeeded or threw, since its
                // exception was caught and logged above.
                PluginManager.PluginManager.GetInstance().GetWaitService().CloseWaittingView();
            }
        }

        /// <summary>
        /// Unloads a plugin that has no controller side. The buttons and documents are removed
        /// first, then the progress messages are shown at 40% and 55%, each followed by a
        /// one-second delay.
        /// </summary>
        public async Task UnLoadPCPluginFromViewBy(PluginParamsItem pluginParams)
        {
            try
            {
                int nDelayTime = 1000;
                int nProcess = 40;

                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        UpdateViewDataBy(pluginParams, ribbonPagePlugin);
                        //在卸载插件的时候把关于界面文档一起移除
                        UpdateViewDataBy(pluginParams, ribbonPageAbout);
                        PluginDocumentView.GetInstance().ClosePluginDocument(pluginParams.Id);

                        UpdatePluginGroupStatus();
                    }));
                }
                else
                {
                    UpdateViewDataBy(pluginParams, ribbonPagePlugin);
                    //在卸载插件的时候把关于界面文档一起移除
                    UpdateViewDataBy(pluginParams, ribbonPageAbout);
                    PluginDocumentView.GetInstance().ClosePluginDocument(pluginParams.Id);

                    UpdatePluginGroupStatus();
                }

                PluginManager.PluginManager.GetInstance().GetWaitService().UpdateWaittingViewDescription($"{nProcess}%-{Language.GTR("更新视图数据")}");
                await Task.Delay(nDelayTime);

                DocumentControlFactory.Instance().RemoveDocumentType(pluginParams.ViewName);

                nProcess = 55;
                PluginManager.PluginManager.GetInstance().GetWaitService().UpdateWaittingViewDescription($"{nProcess}%-{Language.GTR("更新配置文件数据")}");
                await Task.Delay(nDelayTime);

                // This is posted in the same way as in UnLoadPluginFromViewBy, so unregistration
                // completes after this method returns.
                SyncContext.Post(async (obj) =>
                {
                    //重启后生效，则需要重新加载插件数据，可能会导致与其他的界面冲突
                    await PluginManager.PluginManager.GetInstance().UnRegisterPluginInfo(pluginParams);
                }, null);
            }
            catch (Exception ex)
            {
                PluginManager.PluginManager.GetInstance().GetLogHelper().PrintMessage(ex.Message);
            }
        }

        private static void AddDocumentTypeBy(PluginParamsItem pluginParams)
        {
            DocumentControlFactory.Instance().AddDocumentType(pluginParams.Id, PluginManager.PluginManager.GetInstance().GetTypeBy(pluginParams));
        }

        /// <summary>
        /// The Tag holds the whole PluginParamsItem, and the Name holds its Id. UpdateViewDataBy
        /// and OnPluginViwShow rely on the Tag to find this button again. Errors are logged and not
        /// rethrown.
        /// </summary>
        private void CreatePluginMenu(PluginParamsItem pluginParams, DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage)
        {
            try
            {
                DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup;
                // A plugin that asks for its own page group gets a new group titled with
                // GroupText. Every other plugin shares defaultPageGroup, which is retitled
                // "Plugins" on each call.
                if (pluginParams.IsPageGroup)
                {
                    ribbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
                    ribbonPageGroup.Text = pluginParams.GroupText;
                }
                else
                {
                    //避免重复建立GroupPage
                    ribbonPageGroup = defaultPageGroup;
                    ribbonPageGroup.Text = "Plugins";
                }

                ribbonPage.Groups.Add(ribbonPageGroup);
                ribbonPageGroup.Visible = true;

                DevExpress.XtraBars.BarButtonItem barButtonItem = new DevExpress.XtraBars.BarButtonItem();
                barButtonItem.Caption = Language.GTR(pluginParams.Name);
                // The icon file is StorePath\Image\<OptionPanelIco>.png. If the file is absent,
                // the button simply has no large image.
                string strImagePath = $@"{pluginParams.StorePath}\Image\{pluginParams.OptionPanelIco}.png";
                if (File.Exists(strImagePath))
                {
                    // The image is copied into a new Bitmap, so the file stream and the decoded
                    // image can both be disposed. GDI+ otherwise needs the stream to stay open for
                    // the image's lifetime. FileShare.ReadWrite lets the file be opened even while
                    // another handle has it open for writing.
                    using (FileStream fs = new FileStream(strImagePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (Image img = Image.FromStream(fs))
                        barButtonItem.ImageOptions.LargeImage = new Bitmap(img);
                }

                barButtonItem.Tag = pluginParams;
                barButtonItem.Name = pluginParams.Id;
                barButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOpenPluginClick);
                ribbonPageGroup.ItemLinks.Add(barButtonItem);
            }
            catch (Exception ex)
            {
                LogHelper.GetInstance.LogException(ex);
            }
        }

        /// <summary>
        /// The manual button goes into the about page's group named "ribbonPageManualDoc". Unlike
        /// the menu button, its caption is the plugin name without translation, and it uses a fixed
        /// icon.
        /// </summary>
        private void CreatePluginManual(PluginParamsItem pluginParams, DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage)
        {
            try
            {
                DevExpress.XtraBars.BarButtonItem barButtonItem = new DevExpress.XtraBars.BarButtonItem();
                barButtonItem.Caption = pluginParams.Name;
                barButtonItem.ImageOptions.LargeImage = Properties.Resources.软件说明文档;

                barButtonItem.Tag = pluginParams;
                barButtonItem.Name = pluginParams.Id;
                barButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnPluginManualClick);
                ribbonPage.GetGroupByName("ribbonPageManualDoc").ItemLinks.Add(barButtonItem);
            }
            catch (Exception ex)
            {
                LogHelper.GetInstance.LogException(ex);
            }
        }

        private void btnPluginManualClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(OpenPluginManualEvent, sender, e);
        }

        /// <summary>
        /// Restarting starts a fresh copy of the executable and then kills the current process.
        /// Kill ends it at once, so form-closing handlers such as the exit password check do not
        /// run.
        /// </summary>
        public void RestartApplication()
        {
            DialogResult result = PluginManager.PluginManager.GetInstance().PopupYesNoDialog(UITools.GTR("设置保存成功，下次启动时生效，是否马上重启软件？"));
            if (result == DialogResult.Yes)
            {
                System.Diagnostics.Process.Start(Application.ExecutablePath);
                Process.GetCurrentProcess().Kill();
            }
            Logger.PrintMessage(UITools.GTR("插件管理-->设置保存成功，下次启动时生效"));
        }

        /// <summary>
        /// Because this is async void, callers cannot await it, and an exception thrown after the
        /// first await is raised on the synchronization context instead of reaching the caller.
        /// </summary>
        public async void UpdatePlguinData(PluginParamsItem pluginParams)
        {
            // The unload is awaited. AddPluginToViewBy runs only after the unload has finished.
            await UnLoadPluginFromViewBy(pluginParams);
            AddPluginToViewBy(pluginParams);
        }

        /// <summary>
        /// Builds the fixed "plugin management" button in its own group on the plugin page. It has
        /// no Tag, so the Id lookups in UpdateViewDataBy and OnPluginViwShow skip it.
        /// </summary>
        private void CreatePluginManager()
        {
            try
            {
                DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup;
                ribbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
                ribbonPageGroup.Text = UITools.GTR("插件");

                ribbonPagePlugin.Groups.Add(ribbonPageGroup);
                DevExpress.XtraBars.BarButtonItem barButtonItem = new DevExpress.XtraBars.BarButtonItem();
                barButtonItem.Caption = UITools.GTR("插件管理");
                barButtonItem.ImageOptions.LargeImage = Properties.Resources.PluginManager;

                barButtonItem.Name = "rpg_PluginManager";
                barButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOpenPluginManagerClick);
                ribbonPageGroup.ItemLinks.Add(barButtonItem);
            }
            catch (Exception ex)
            {
                LogHelper.GetInstance.LogException(ex);
            }
        }

        private void btnOpenPluginManagerClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(OpenPluginManagerEvent, sender, e);
        }

        private void btnOpenPluginClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EventTrigger.TriggerEvent(OpenPluginEvent, sender, e);
        }

        /// <summary>
        /// 更新视图上得插件
        /// </summary>
        /// <param name="pluginParams"></param>
        private void UpdateViewDataBy(PluginParamsItem pluginParams, DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage)
        {
            try
            {
                // For each group, the inner loop stops at the first link whose Tag has the same
                // Id. That link's large image and its item are disposed before the link is
                // removed, and the break also keeps the loop from going on over the collection it
                // just changed.
                foreach (DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup in ribbonPage.Groups)
                {
                    foreach (DevExpress.XtraBars.BarItemLink barItemLink in ribbonPageGroup.ItemLinks)
                    {
                        // A link whose item has no Tag casts to null and is skipped. The cast
                        // throws if a Tag holds another type, and the catch below then logs that
                        // exception.
                        PluginParamsItem porjectItem = ((PluginParamsItem)barItemLink.Item.Tag);
                        if (porjectItem != null)
                        {
                            if (porjectItem.Id == pluginParams.Id)
                            {
                                barItemLink.Item.ImageOptions.LargeImage?.Dispose();
                                barItemLink.Item.ImageOptions.LargeImage = null;

                                barItemLink.Item.Dispose();
                                ribbonPageGroup.ItemLinks.Remove(barItemLink);

                                break;
                            }
                        }
                    }

                    // A group left with no links is disposed and removed from the page passed in,
                    // unless it is a shared group that is reused later. The outer break then stops
                    // the scan after the first emptied group.
                    if (ribbonPageGroup.ItemLinks.Count == 0 && ribbonPageGroup != defaultPageGroup)
                    {
                        ribbonPageGroup.Dispose();
                        ribbonPage.Groups.Remove(ribbonPageGroup);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.GetInstance.PrintMessage(ex.Message);
            }
        }

        /// <summary>
        /// Shows or hides every link on the plugin page whose Tag has the given Id. Links on the
        /// about page are not touched.
        /// </summary>
        private void OnPluginViwShow(PluginParamsItem pluginParams, bool val)
        {
            try
            {
                foreach (DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup in ribbonPagePlugin.Groups)
                {
                    foreach (DevExpress.XtraBars.BarItemLink barItemLink in ribbonPageGroup.ItemLinks)
                    {
                        PluginParamsItem porjectItem = (PluginParamsItem)barItemLink.Item.Tag;
                        if (porjectItem != null)
                            if (porjectItem.Id == pluginParams.Id)
                            {
                                barItemLink.Visible = val;
                            }

                                // Default group visibility is recomputed once for each link
                                // examined, not only once after the loops, so it always reflects
                                // the links changed so far.
                                UpdatePluginGroupStatus();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.GetInstance.PrintMessage(ex.Message);
            }
        }

        /// <summary>
        /// The shared default group is visible only if at least one of its links is visible. For
        /// example, three links that are all hidden give a hidden group, and one visible link is
        /// enough to show it. Groups created for plugins with their own page group are not
        /// considered.
        /// </summary>
        private void UpdatePluginGroupStatus()
        {
            bool val = false;
            foreach (DevExpress.XtraBars.BarItemLink barItemLink in defaultPageGroup.ItemLinks)
            {
                if (barItemLink.Visible)
                    val = true;
            }

            defaultPageGroup.Visible = val;
        }

        #region 插件的添加解绑记录
        /// <summary>
        /// CurrentPluginCount maps plugin name to its PluginParamsItem. Removing a name that is
        /// absent does nothing.
        /// </summary>
        public void RemovePluginBy(string pluginName)
        {
            if(CurrentPluginCount.ContainsKey(pluginName))
                CurrentPluginCount.Remove(pluginName);
        }

        /// <summary>
        /// Insert or replace: a second record under the same name overwrites the first.
        /// </summary>
        public void RecordPluginInfo(string pluginName, PluginParamsItem item)
        {
            if (CurrentPluginCount.ContainsKey(pluginName))
            {
                CurrentPluginCount[pluginName] = item;
            }
            else
            {
                CurrentPluginCount.Add(pluginName, item);
            }
        }

        /// <summary>
        /// Returns null when no plugin is recorded under that name.
        /// </summary>
        public PluginParamsItem GetPluginInfo(string pluginName)
        {
            if (CurrentPluginCount.ContainsKey(pluginName))
            {
                return CurrentPluginCount[pluginName];
            }
            return null;
        }
        #endregion
        /// <summary>
        /// The four registration methods below key their data by plugin Id. Each logs any exception
        /// and does not rethrow it, so a bad config file does not stop the caller.
        /// </summary>
        public void PluginCmdRegist(string pluginId, string configPath)
        {
            try
            {
                InterpreterConfig.Instance().AddByParseFromPluginInterpreterConfig(pluginId, configPath);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.Message);
            }
        }

        public void PluginCmdUnRegist(string pluginId)
        {
            try
            {
                InterpreterConfig.Instance().RemoveByParseFromPluginInterpreterConfig(pluginId);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.Message);
            }
        }

        public void PluginAlarmCodeRegist(string pluginId, string configPath)
        {
            try
            {
                ErrCodeInfoHelper.ParseDataFromPluginConfig(pluginId, configPath);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.Message);
            }
        }

        public void PluginAlarmCodeUnRegist(string pluginId)
        {
            try
            {
                ErrCodeInfoHelper.RemovePluginErrorCode(pluginId);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.Message);
            }
        }
        #endregion

        #region 插件管理
        /// <summary>
        /// 代码层面需要刷新编译
        /// </summary>
        public void OnBuildSolution()
        {
            // The build is triggered by calling the build button's click handler with null sender
            // and arguments, and only while a code editor view service exists.
            if (ServiceLocator.Instance().ContainsService<ICodeEditorView>())
            {
                var eidtView = ServiceLocator.Instance().GetService<ICodeEditorView>();
                if (eidtView != null)
                    barButtonBuild_ItemClick(null, null);
            }
        }
        #endregion

        /// <summary>
        /// 点击语言设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonLanguage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the language settings view as a floating document, 500 by 260.
            _presenter.OpenOnlyOneDocumentFloat("LanguageView", UITools.GTR("语言设置"), 500, 260);
        }

        #region IService
        public void StartUp()
        {
        }

        public void TearDown()
        {
        }
        #endregion

        #region 退出
        /// <summary>
        /// The context menu starts empty. ExitStrategyConfig adds the Exit item only if this menu
        /// is already assigned, so this method must run first.
        /// </summary>
        private void InitExitWidgets()
        {
            notifyIcon.Visible = true;
            notifyIcon.DoubleClick += NotifyIcon_DoubleClick;
            ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
            notifyIcon.ContextMenuStrip = contextMenuStrip;
        }

        #region 插件退出设置
        public void ExitStrategyConfig()
        {
            // Convert.ToBoolean treats a missing setting (null) as false, but throws on text other
            // than "true" or "false". That exception is not caught here.
            bool exitPallet = Convert.ToBoolean(ConfigurationManager.AppSettings["ExitPallet"]);
            bool exitAsk = Convert.ToBoolean(ConfigurationManager.AppSettings["ExitAuthorityAsk"]);

            // In tray mode an Exit menu item is added and the normal closing handler is swapped
            // for one that only hides the window. Removing the old handler first keeps it from
            // also running on close.
            if (exitPallet)
            {
                if (notifyIcon.ContextMenuStrip != null)
                    notifyIcon.ContextMenuStrip.Items.Add(UITools.GTR("退出"), null, OnExitClick);
                this.FormClosing -= FrameMain_FormClosing;
                this.FormClosing += FrameMain_FormClosing_Pre;
            }

            // Stored for ExitPermission, which asks for a password only when this flag is true.
            exitAuthorityAsk = exitAsk;
        }

        private bool ExitPermission()
        {
            if (!this.exitAuthorityAsk)
            {
                return true;
            }
            else
            {
                // Users of the factory or manage authority of the active controller may exit
                // without a password.
                if (ControllerManager.GetActiveController().UserAuthority.Authority == MelraLia.M_EUSER_MODE.USER_FACTORY ||
                    ControllerManager.GetActiveController().UserAuthority.Authority == MelraLia.M_EUSER_MODE.USER_MANAGE)
                {
                    return true;
                }
                else
                {
                    using (InputCheck form = new InputCheck())
                    {
                        form.Caption = UITools.GTR("输入密码");
                        form.Info = UITools.GTR("请输入管理员权限以上密码以退出");
                        form.ErrText = UITools.GTR("密码错误, 请再次输入");
                        form.DelayTexts = new List<string>() { UITools.GTR("验证密码中"), UITools.GTR("正在验证密码中, 请稍后") };
                        form.StartPosition = FormStartPosition.CenterScreen;

                        // The editor takes at most six digits, shown masked. Any shorter input,
                        // including an empty one, is still passed to the check rule.
                        form.TextEditInit(edit =>
                        {
                            edit.Properties.Mask.EditMask = "[0-9]{0,6}";
                            edit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                            edit.Properties.MaxLength = 6;
                            edit.Properties.PasswordChar = '*';
                        });
                        form.CheckRule = str =>
                        {
                            // The rule returns 0 to accept and -1 to reject. Only the two
                            // passwords set in the configuration are accepted.
                            int ret = -1;

                            //机器人权限密码/电信项目软件密码
                            if (str == ConfigurationManager.AppSettings["AdminPassword"] || str == ConfigurationManager.AppSettings["ProjectExitPassword"])
                            {
                                ret = 0;
                            }

                            return ret;
                        };

                        // Exit is allowed only when the dialog returns OK. Any other result, such
                        // as cancelling, denies it.
                        var dr = form.ShowDialog();
                        if (dr == DialogResult.OK)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only a user-initiated close is turned into hiding to the tray. Closes for other reasons,
        /// including the Application.Exit call in OnExitClick, proceed normally.
        /// </summary>
        private void FrameMain_FormClosing_Pre(object sender, FormClosingEventArgs e)
    {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.Hide();
                notifyIcon.Visible = true;
                e.Cancel = true;
                return;
            }
        }

        private void OnExitClick(object sender, EventArgs e)
        {
            notifyIcon.Visible = true;
            // A synthetic user-closing event is passed straight to the original closing handler,
            // which is no longer subscribed in tray mode, so its checks still run. The application
            // exits only if that handler leaves Cancel false.
            FormClosingEventArgs exitEvent = new FormClosingEventArgs(CloseReason.UserClosing, false);
            this.FrameMain_FormClosing(this, exitEvent);
            if (!exitEvent.Cancel)
                Application.Exit();
        }

        /// <summary>
        /// Double-clicking the tray icon brings the hidden window back, maximized.
        /// </summary>
        private void NotifyIcon_DoubleClick(object sender, EventArgs e)
        {
            notifyIcon.Visible = true;
            this.WindowState = FormWindowState.Maximized;
            this.Show();
        }
        #endregion
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, when there is one, before the base form
            // releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
