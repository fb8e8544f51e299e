/*
 * Runs the module-activation page. It loads each module's activation state from the active
 * controller into checkbox items. From the items the user checks, it exports a configuration file.
 * It also imports an activation license file and produces a reverse-activation file. OnViewLoad
 * must run first: it binds the presenter to the active controller and builds the ModuleActivate
 * service, and until then every service call is skipped and its result stays -1, which each
 * handler treats as failure. Each operation first checks connection, the encryption chip (not for
 * reverse activation), automatic run mode and debugging, in that order, and stops with a logged
 * message at the first check that fails. File paths come from dialogs created through the main
 * view's presenter service, and a null path means the user cancelled or the name was rejected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class ModuleActivatePresenter : Presenter<IModuleActivateView>, IFloatFormInterface
    {
        #region    
        /// <summary>
        /// Set only in OnViewLoad and stays null if no controller was active then; OnViewDestroyed
        /// uses it to detach this presenter again.
        /// </summary>
        public Controller ControllerAtPresenter { get; set; }
        /// <summary>
        /// Boxed into each CheckedListBoxItem's Value; the export handler unboxes it to read the
        /// module id and the status that decides whether the item is written into the file.
        /// </summary>
        public struct CheckBoxVal
        {
            public int id;
            public int status;  /* -1: 未激活控制器;   0: 功能未激活;  1: 成功激活;  2: 激活功能但不能激活; -2: 功能状态未知 */
        }
        public const int BigWidth = 655;
        public const int BigHeight = 420;
        public const string FileExt = ".ino";
        public const string DefaultConfigFileName = "newconfig";
        /// <summary>
        /// RunMode() value for which export, import and reverse activation are all refused.
        /// </summary>
        private const int RC_RUN_MODE_AUTO = 2;
        /// <summary>
        /// Same value as the -1 state on status; used as a switch case in LoadModuleActivateStatus,
        /// where such a module is listed unchecked with the flag false.
        /// </summary>
        private const int ControllerNotActivatedStatus = -1;
        #endregion

        #region Service
        /// <summary>
        /// Null until OnViewLoad builds it; every instance call below null-checks it and otherwise
        /// keeps ret at -1.
        /// </summary>
        public ModuleActivate ModuleActivateService = null;
        #endregion
        
        public ModuleActivatePresenter(IModuleActivateView view) : base(view) { }

        /// <summary>
        /// [ViewLoad事件处理] 模块激活初始化Service
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnViewLoad(object sender,EventArgs e)
        {
            // Without an active controller the service is never built, so later import and export
            // calls fall through to their failure messages.
            ControllerAtPresenter = ControllerManager.GetActiveController();
            if (ControllerAtPresenter == null)
            {
                Logger.PrintTranslatedError("模块激活页面初始化失败");
                return;
            }
            // Lets the controller reach this presenter; OnViewDestroyed clears the reference so a
            // closed page is not kept.
            ControllerAtPresenter.ModuleActivatePresenter = this;

            //初始化ModuleActivate功能实例
            ModuleActivateService = new ModuleActivate();
            // Stays -1 unless BuildService runs, so a missing service and a failed build log the
            // same initialisation error; the page stays open either way.
            int ret = -1;

            if (ModuleActivateService != null)
                ret = ModuleActivateService.BuildService();

            if (ret != (int)ModuleActivateErr.Success)
            {
                Logger.PrintTranslatedError("模块激活页面初始化失败");
            }
        }
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            if (ControllerAtPresenter != null)
                ControllerAtPresenter.ModuleActivatePresenter = null;
        }
        /// <summary>
        /// [ModuleAcivateView显示事件处理]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnVisibleChanged(object sender, EventArgs e)
        {
        }
        #region 外接接口IFloatFormInterface实现
        public void RefreshNodes()
        {
        }
        public void FocusNode(uint nodeType)
        {
        }
        public void BringToTop()
        {
        }
        public uint CurFocusedNode { get; }
        #endregion


        #region Close关闭
        public void Close()
        {
            View.Close();
        }
        #endregion

        #region Export To File
        /// <summary>
        /// 模块激活 -> Export To File
        /// </summary>
        public void OnExportConfigFile(object sender, EventArgs e)
        {
            // 连接产品并且处于非自动模式
            if (!ControllerManager.GetActiveController().IsConnected())
            {
                Logger.PrintTranslatedMessage("未连接控制器不允许导出配置文件.");
                System.Windows.Forms.MessageBox.Show(DTOTools.GTR("未连接控制器不允许导出配置文件."));
                return;
            }

            //Log, 获取加密芯片
            string error_str = string.Empty;
            // Static check that needs no service instance; the message box shows error_str exactly
            // as the call filled it.
            if (!ModuleActivate.IsEncryptChipExisting(ref error_str))
            {
                Logger.PrintTranslatedMessage(error_str);
                System.Windows.Forms.MessageBox.Show(error_str);
                return;
            }

            // Checked only after the connection and chip checks, so an unconnected controller is
            // reported first.
            if (ControllerManager.GetActiveController().RunMode() == RC_RUN_MODE_AUTO)
            {
                Logger.PrintTranslatedMessage("自动模式不允许导出配置文件.");
                System.Windows.Forms.MessageBox.Show(DTOTools.GTR("自动模式不允许导出配置文件."));
                return;
            }

            if (ControllerManager.GetActiveController().IsDebugging)
            {
                Logger.PrintTranslatedMessage("调试模式下不允许导出配置文件.");
                System.Windows.Forms.MessageBox.Show(DTOTools.GTR("调试模式下不允许导出配置文件."));
                return;
            }

            // Null on cancel or a rejected name; SetConfigFileFullName has already reported any
            // reason, so returning silently is enough.
            string config_path = SetConfigFileFullName();
            if (config_path == null)
            {
                return;
            }

            // The view passes its item array as sender rather than a control; any other sender
            // type throws InvalidCastException here.
            DevExpress.XtraEditors.Controls.CheckedListBoxItem[] checked_items = (CheckedListBoxItem[])sender;

            // Maps module id to the status written into the export file.
            Dictionary<int, int> dicActivateItems = new Dictionary<int, int>(0);
            string tmp_fun_string = string.Empty;
            int selected_count = 0;

            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem checkedListBoxItem in checked_items)
            {
                // Formatted the same way the load methods format ids for their name lookup, so the
                // Description test below only passes when the item's shown name still matches its
                // id.
                tmp_fun_string = StringHelper.HexStr(((CheckBoxVal)(checkedListBoxItem.Value)).id, 4);
                // Enabled, checked items in the to-be-activated state are the user's new
                // selections, and only these count toward selected_count.
                if (checkedListBoxItem.Enabled &&
                    checkedListBoxItem.CheckState == CheckState.Checked &&
                    (((CheckBoxVal)(checkedListBoxItem.Value)).status == (int)ObjectModuleActivateStatus.EOmActivateFunction) &&
                    checkedListBoxItem.Description == ModuleActivateInfoHelper.GetName(tmp_fun_string))
                {
                    dicActivateItems.Add(((CheckBoxVal)(checkedListBoxItem.Value)).id, (int)ObjectModuleActivateStatus.EOmActivateFunction);
                    selected_count++;
                }
                // Disabled, checked, already-activated items go into the file with the success
                // status but are not a selection. The two conditions differ on Enabled, so an item
                // is added at most once. Example: two active modules checked and nothing new
                // selected gives a count of 2 but selected_count 0, so the check below refuses the
                // export.
                if (!checkedListBoxItem.Enabled &&
                    checkedListBoxItem.CheckState == CheckState.Checked &&
                    (((CheckBoxVal)(checkedListBoxItem.Value)).status == (int)ObjectModuleActivateStatus.EOmActivateSuccess) &&
                    checkedListBoxItem.Description == ModuleActivateInfoHelper.GetName(tmp_fun_string))
                {
                    dicActivateItems.Add(((CheckBoxVal)(checkedListBoxItem.Value)).id, (int)ObjectModuleActivateStatus.EOmActivateSuccess);
                }
            }
            // Export needs at least one new selection; already-active modules alone are not
            // enough.
            if (dicActivateItems.Count() == 0 || selected_count == 0)
            {
                Logger.PrintTranslatedMessage("未选择任何待激活功能模块.");
                System.Windows.Forms.MessageBox.Show(DTOTools.GTR("未选择任何待激活功能模块."));
                return;
            }

            int ret = -1;
            if (ModuleActivateService != null)
                ret = ModuleActivateService.Prepare_export_activate_file(config_path, dicActivateItems);

            // Logged after the attempt, whatever its result.
            Logger.LogOperation(DTOTools.GTR("模块激活->导出配置文件"));

            // Success here is ModuleActivateErr.Success; a missing service leaves -1 and lands in
            // the failure branch.
            if (ret != (int)ModuleActivateErr.Success)
            {
                Logger.PrintTranslatedMessage("导出配置文件失败");
                System.Windows.Forms.MessageBox.Show(DTOTools.GTR("导出配置文件失败"));
            }
            else
            {
                Logger.PrintTranslatedMessage("导出配置文件成功");
                System.Windows.Forms.MessageBox.Show(DTOTools.GTR("导出配置文件成功"));
            }

            ((IView)View).ViewShowRefresh(null, 0u);
            // Both success and failure reach the view refresh above; only the early guards skip
            // it.
            return;
        }
        #endregion

        #region Import Activate License
        /// <summary>
        /// 模块激活 -> Import Activate License
        /// </summary>
        public void OnImportActivatelicense(object sender, EventArgs e)
        {
            // 连接产品并且处于非自动模式
            if (!ControllerManager.GetActiveController().IsConnected())
            {
                Logger.PrintTranslatedMessage("未连接控制器不允许导入激活文件.");
                System.Windows.Forms.MessageBox.Show(DTOTools.GTR("未连接控制器不允许导入激活文件."));
                return;
            }

            //Log, 获取加密芯片
            string error_str = string.Empty;
            // Same guard order as export: connection, encryption chip, run mode, debugging.
            if (!ModuleActivate.IsEncryptChipExisting(ref error_str))
            {
                Logger.PrintTranslatedMessage(error_str);
                System.Windows.Forms.MessageBox.Show(error_str);
                return;
            }

            if (ControllerManager.GetActiveController().RunMode() == RC_RUN_MODE_AUTO)
            {
                Logger.PrintTranslatedMessage("自动模式不允许导入激活文件.");
                System.Windows.Forms.MessageBox.Show(DTOTools.GTR("自动模式不允许导入激活文件."));
                return;
            }

            if (ControllerManager.GetActiveController().IsDebugging)
            {
                Logger.PrintTranslatedMessage("调试模式下不允许导入激活文件.");
                System.Windows.Forms.MessageBox.Show(DTOTools.GTR("调试模式下不允许导入激活文件."));
                return;
            }

            // Null on cancel, empty name or a name rejected by IsValidActivateLicenseName.
            string active_license_path = GetActivateLicenseFromOpenDlg();
            if (active_license_path == null)
            {
                return;
            }

            int ret = -1;
            if (ModuleActivateService != null)
                ret = ModuleActivateService.Prepare_import_activate_file(active_license_path);

            Logger.LogOperation(DTOTools.GTR("模块激活->导入激活文件"));

            // Any result other than ACTIVATE_SUCC logs its own error and returns before the wait
            // form appears. The polling, the refresh and the closing of the parameter view
            // therefore run only after a successful import. Codes not listed fall to default.
            switch ((FuncActivateErr)ret)
            {
                case FuncActivateErr.ACTIVATE_SUCC:                      //激活成功
                    break;
                case FuncActivateErr.ACTIVATE_FAIL:             //控制器无法获取模块激活信息
                    Logger.PrintTranslatedError("控制柜获取模块激活信息失败");
                    System.Windows.Forms.MessageBox.Show(DTOTools.GTR("控制柜获取模块激活信息失败"));
                    return;
                case FuncActivateErr.ACTIVATE_ERROR_FILE:               //激活文件错误
                    Logger.PrintTranslatedError("功能激活文件有误");
                    System.Windows.Forms.MessageBox.Show(DTOTools.GTR("功能激活文件有误"));
                    return;
                case FuncActivateErr.ACTIVATE_ERROR_DEVICE:                    //激活设备不对
                    Logger.PrintTranslatedError("功能激活设备有误");
                    System.Windows.Forms.MessageBox.Show(DTOTools.GTR("功能激活设备有误"));
                    return;
                case FuncActivateErr.ACTIVATE_ERROR_FUNC:                       //激活功能不对
                    Logger.PrintTranslatedError("功能激活功能有误");
                    System.Windows.Forms.MessageBox.Show(DTOTools.GTR("功能激活功能有误"));
                    return;
                case FuncActivateErr.ACTIVATE_ERROR_REPEAT:                      //重复的激活文件
                    Logger.PrintTranslatedError("功能激活文件有误: 重复的激活文件");
                    System.Windows.Forms.MessageBox.Show(DTOTools.GTR("功能激活文件有误: 重复的激活文件"));
                    return;
                case FuncActivateErr.ACTIVATE_ERROR_UNKNOWN:                   //激活功能未定义错误
                    Logger.PrintTranslatedError("功能激活功能未定义错误");
                    System.Windows.Forms.MessageBox.Show(DTOTools.GTR("功能激活功能未定义错误"));
                    return;
                default:                                                       //激活功能未知错误
                    Logger.PrintTranslatedError("功能激活功能未知错误");
                    System.Windows.Forms.MessageBox.Show(DTOTools.GTR("功能激活功能未知错误"));
                    return;
            }
            // The wait form covers the polling loop below and is closed before any message box is
            // shown.
            View.ShowWaitForm();
            int test_count = +0;
            int error_code = -1;
            // Makes up to eight reads (test_count 0 through 7), sleeping one second before each,
            // so the calling thread blocks for one to about eight seconds. A read of 0 ends the
            // loop early; if none returns 0 the loop simply ends and processing continues.
            while (test_count <= 7)
            {
                Thread.Sleep(1000);
                error_code = MelraLia.DataSerManage.Inst().MAuthActivateStatusRead();
                if (error_code == 0)
                { break; }
                test_count++;
            }
            View.CloseWaitForm();
            // Only ACTIVATE_SUCC reaches this point, so this message is shown after every
            // successful import, whatever error_code the polling ended with.
            if (ret == (int)FuncActivateErr.ACTIVATE_SUCC)
            {
                Logger.PrintTranslatedMessage("控制柜获取模块激活信息成功");
                System.Windows.Forms.MessageBox.Show(DTOTools.GTR("控制柜获取模块激活信息成功"));
            }

            // Reset so that a null service reads as a failed refresh step rather than reusing the
            // import result.
            ret = -1;
            if (ModuleActivateService != null)
                ret = ModuleActivateService.After_import_activate_file();

            // Compared against FuncActivateErr here, unlike the ModuleActivateErr check used after
            // export.
            if (ret != (int)FuncActivateErr.ACTIVATE_SUCC)
            {
                Logger.PrintTranslatedError("激活模块刷新错误");
                System.Windows.Forms.MessageBox.Show(DTOTools.GTR("激活模块刷新错误"));
            }

            // 参数页面关闭重新打开, 因为激活会改变参数
            if (ControllerAtPresenter.ParameterSettingsView != null)
                ControllerAtPresenter.ParameterSettingsView.Close();

            ((IView)View).ViewShowRefresh(null, 0u);
            return;
        }
        #endregion

        #region 设置配置路径
        /// <summary>
        /// 设置配置文件的绝对路径
        /// </summary>
        /// <returns></returns>
        private string SetConfigFileFullName()
        {
            // Starting folder for the dialog; the user may pick another, read back from
            // CurDiertory.
            string default_project_dir = RcProject.GetDefaultProjectDir();
            string default_current_file_name = DefaultConfigFileName;

            var mainPresenterService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            // The using block disposes the dialog on every exit, including the returns inside try.
            using (var fileDlg = mainPresenterService.CreateSaveFileDlg())
            {
                try
                {
                    fileDlg.Caption = DTOTools.GTR("导出配置文件");
                    fileDlg.DefaultDirectory = default_project_dir;

                    fileDlg.FolderOnly = true;
                    fileDlg.FileFilters = new List<string>() { string.Format(DTOTools.GTR("配置文件({0})"), FileExt) };
                    fileDlg.ButtonOpenText = DTOTools.GTR("导出");

                    // A letter followed by up to 25 letters, digits or underscores, so 1 to 26
                    // characters: "cfg_01" fits, "1cfg" and "my-cfg" do not.
                    fileDlg.EditMask = @"[A-Za-z][A-Za-z0-9_]{0,25}";
                    fileDlg.Info = DTOTools.GTR("※配置文件名以字母开头，且只含有字母、数字及下滑线");
                    fileDlg.FileName = default_current_file_name;
                    // Cancel returns null and is reported by no message here; callers decide
                    // whether to show one.
                    if (fileDlg.ShowDialog() != DialogResult.OK)
                        return null; //点击取消不执行下面的操作

                    if (string.IsNullOrWhiteSpace(fileDlg.FileName))
                    {
                        Logger.PrintTranslatedMessage("未选择有效导出路径.");
                        System.Windows.Forms.MessageBox.Show(DTOTools.GTR("未选择有效导出路径."));
                        return null;
                    }

                    // FileExt appears only in the filter text; this method appends nothing to the
                    // chosen name.
                    string destination = Path.Combine(fileDlg.CurDiertory, fileDlg.FileName);
                    string dest_filename = Path.GetFileName(destination);
                    string error_str = string.Empty;
                    // Second check through StringHelper; a failure here is only logged, unlike the
                    // blank-name case, which also shows a box.
                    if (!StringHelper.IsValidConfigLicenseName(dest_filename, ref error_str))
                    {
                        Logger.PrintTranslatedMessage(error_str);
                        return null;
                    }

                    return destination;


                }
                catch (Exception ex)
                {
                    // Any exception from setting up or showing the dialog is logged and becomes
                    // null, the same result callers get from a cancel.
                    Logger.LogException(ex);
                    return null;
                }
            }
        }
        /// <summary>
        /// 导入模块激活授权文件 对话框
        /// </summary>
        /// <returns></returns>
        private string GetActivateLicenseFromOpenDlg()
        {
            
            string default_project_dir = RcProject.GetDefaultProjectDir();

            var mainPresenterService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            // Unlike the save dialog, there is no try/catch, so exceptions from this dialog reach
            // the import handler.
            using (var fileDlg = mainPresenterService.CreateOpenFileDlg())
            {

                fileDlg.Caption = DTOTools.GTR("导入激活文件");
                fileDlg.ButtonOpenText = DTOTools.GTR("确定");
                fileDlg.FileFilters = new List<string>() { string.Format(DTOTools.GTR("激活文件({0})"), FileExt) };
                fileDlg.DefaultDirectory = default_project_dir;

                if (fileDlg.ShowDialog() != DialogResult.OK)
                    return null;

                if (string.IsNullOrWhiteSpace(fileDlg.FileName))
                {
                    Logger.PrintMessage(string.Format(DTOTools.GTR("请选择激活文件用于激活模块功能(激活文件以\"{0}\"为扩展名)"), FileExt));
                    System.Windows.Forms.MessageBox.Show(string.Format(DTOTools.GTR("请选择激活文件用于激活模块功能(激活文件以\"{0}\"为扩展名)"), FileExt));
                    return null;
                }

                // Joined with the folder the user ended in, not the default directory.
                string destination = Path.Combine(fileDlg.CurDiertory, fileDlg.FileName);
                string destFileName = Path.GetFileName(destination);
                string error_str = string.Empty;
                // A rejected name is logged but shows no message box, and the import then stops
                // silently.
                if (!StringHelper.IsValidActivateLicenseName(destFileName, ref error_str))
                {
                    Logger.PrintTranslatedMessage(error_str);
                    return null;
                }

                return destination;
            }
        }
        #endregion
        /// <summary>
        /// 当控制器未连接时, 获得控制器激活文件设备状态
        /// </summary>
        /// <param name="statusRec"></param>
        /// <returns></returns>
        public bool LoadModuleActivateStatusRaw(ref List<CheckedListBoxItem> statusRec)
        {
            #region Log
            // Logged on every call; the method has no failure path and always returns true.
            Logger.PrintTranslatedMessage("未连接到控制柜, 无法得知模块激活情况.");
            #endregion

            string id_string = string.Empty;
            // A struct, so each Add boxes a copy and reusing this variable across iterations does
            // not change items already in the list.
            CheckBoxVal tmp_item_val = new CheckBoxVal() { id = 0, status = (int)ObjectModuleActivateStatus.EOmActivateUnknow };
            string item_name = string.Empty;
            CheckState item_checkstate = CheckState.Unchecked;
            bool is_current_item_disabled = false;
            string item_description = string.Empty;

            // One item per ModuleActivateStatistic value, appended to statusRec without clearing
            // it; statusRec must not be null.
            foreach (object item_enum in Enum.GetValues(typeof(ModuleActivateStatistic)))
            {
                id_string = StringHelper.HexStr((int)item_enum, 4);

                item_name = ModuleActivateInfoHelper.GetName(id_string);
                // A name equal to the translated unknown label, or a null description below, means
                // the lookup has no entry for this id, so the module is logged and left out.
                if (item_name == DTOTools.GTR("未知"))
                {
                    Logger.PrintMessage(string.Format(DTOTools.GTR("上位机软件不包含此模块信息: {0}"), Enum.GetName(typeof(ModuleActivateStatistic), item_enum) ));
                    continue;
                }

                item_description = ModuleActivateInfoHelper.GetDescription(id_string);
                if (item_description == null)
                {
                    Logger.PrintMessage(string.Format(DTOTools.GTR("上位机软件不包含此模块信息: {0}"), Enum.GetName(typeof(ModuleActivateStatistic), item_enum)));
                    continue;
                }

                tmp_item_val.id = (int)item_enum;
                // Without a controller every listed module is unknown and unchecked, with the flag
                // false.
                tmp_item_val.status = (int)ObjectModuleActivateStatus.EOmActivateUnknow;
                item_checkstate = CheckState.Unchecked;
                is_current_item_disabled = false;
                statusRec.Add(new DevExpress.XtraEditors.Controls.CheckedListBoxItem(tmp_item_val, item_name, item_checkstate, is_current_item_disabled, item_description));
            }

            return true;
        }
        /// <summary>
        /// 获得控制器激活文件设备状态
        /// </summary>
        /// <param name="statusRec"></param>
        /// <returns></returns>
        public bool LoadModuleActivateStatus(ref List<CheckedListBoxItem> statusRec)
        {
            // 连接产品并且处于非自动模式
            if (!ControllerManager.GetActiveController().IsConnected())
            {
                #region Log
                // These early returns leave statusRec untouched and show no message box, unlike
                // the import and export guards.
                Logger.PrintTranslatedMessage("未连接控制器，无法得到模块激活情况.");
                #endregion
                return false;
            }

            //Log, 获取加密芯片
            string error_str = string.Empty;
            if (!ModuleActivate.IsEncryptChipExisting(ref error_str))
            {
                Logger.PrintTranslatedMessage(error_str);
                return false;
            }

            // Filled by Ask_activate_status and keyed by module id.
            Dictionary<int, int> dicStatus = new Dictionary<int, int>(0);

            int ret = -1;
            if (ModuleActivateService != null)
                ret = ModuleActivateService.Ask_activate_status(ref dicStatus);

            if (ret != (int)ModuleActivateErr.Success)
            {
                #region Log
                Logger.PrintTranslatedMessage("获取模块激活信息失败");
                #endregion
                return false;
            }
            string id_string = string.Empty;
            CheckBoxVal tmp_item_val = new CheckBoxVal() { id = 0, status = (int)ObjectModuleActivateStatus.EOmActivateUnknow };
            string item_name = string.Empty;
            CheckState item_checkstate = CheckState.Unchecked;
            bool is_current_item_disabled = false;
            string item_description = string.Empty;

            foreach (object item_enum in Enum.GetValues(typeof(ModuleActivateStatistic)))
            {
                id_string = StringHelper.HexStr((int)item_enum, 4);

                item_name = ModuleActivateInfoHelper.GetName(id_string);
                if (item_name == DTOTools.GTR("未知"))
                {
                    Logger.PrintTranslatedMessage(string.Format(DTOTools.GTR("上位机软件不包含此模块信息: {0}"), Enum.GetName(typeof(ModuleActivateStatistic), item_enum)));
                    continue;
                }

                item_description = ModuleActivateInfoHelper.GetDescription(id_string);
                if (item_description == null)
                {
                    Logger.PrintTranslatedMessage(string.Format(DTOTools.GTR("上位机软件不包含此模块信息: {0}"), Enum.GetName(typeof(ModuleActivateStatistic), item_enum)));
                    continue;
                }

                tmp_item_val.id = (int)item_enum;
                // The indexer needs an entry for every listed enum value; an id missing from
                // dicStatus throws KeyNotFoundException.
                tmp_item_val.status = dicStatus[(int)item_enum];
                // Not activated becomes unchecked with the flag true, activated becomes checked
                // with the flag false, and a controller without an activated engine becomes
                // unchecked with the flag false.
                switch (tmp_item_val.status)
                {
                    //功能没有激活
                    case (int)ObjectModuleActivateStatus.EOmActivateNot:
                        item_checkstate = CheckState.Unchecked;
                        is_current_item_disabled = true;
                        break;
                    //成功激活
                    case (int)ObjectModuleActivateStatus.EOmActivateSuccess:
                        item_checkstate = CheckState.Checked;
                        is_current_item_disabled = false;
                        break;
                    //主控未激活引擎
                    case ControllerNotActivatedStatus:
                        item_checkstate = CheckState.Unchecked;
                        is_current_item_disabled = false;
                        break;
                    // An unknown or to-be-activated state from the controller aborts with false;
                    // items added in earlier iterations stay in statusRec.
                    case (int)ObjectModuleActivateStatus.EOmActivateUnknow:
                    case (int)ObjectModuleActivateStatus.EOmActivateFunction:
                        Logger.PrintTranslatedError("控制柜获取模块激活信息错误");
                        return false;
                    // Other values log the error, but the item is still added with the check state
                    // and flag left from the previous item (Unchecked and false if it is the
                    // first).
                    default:
                        Logger.PrintTranslatedError("控制柜获取模块激活信息错误");
                        break;
                }
                statusRec.Add(new CheckedListBoxItem(tmp_item_val, item_name, item_checkstate, is_current_item_disabled, item_description));
            }
            return true;
        }
        /// <summary>
        /// 生成反激活的文件
        /// </summary>
        /// <returns></returns>
        public bool ActivateReverse()
        {
            //当前未连接
            if (!ControllerManager.GetActiveController().IsConnected())
            {
                Logger.PrintTranslatedMessage("未连接控制器不允许导出配置文件.");
                System.Windows.Forms.MessageBox.Show(DTOTools.GTR("未连接控制器不允许导出配置文件."));
                return false;
            }

            // Same guards as export except the encryption-chip check, which this method does not
            // perform.
            if (ControllerManager.GetActiveController().RunMode() == RC_RUN_MODE_AUTO)
            {
                Logger.PrintTranslatedMessage("自动模式不允许导出配置文件.");
                System.Windows.Forms.MessageBox.Show(DTOTools.GTR("自动模式不允许导出配置文件."));
                return false;
            }

            if (ControllerManager.GetActiveController().IsDebugging)
            {
                Logger.PrintTranslatedMessage("调试模式下不允许导出配置文件.");
                System.Windows.Forms.MessageBox.Show(DTOTools.GTR("调试模式下不允许导出配置文件."));
                return false;
            }

            //(1)生成反激活文件
            string generate_path = SetConfigFileFullName();
            // Null also covers a cancel, so cancelling shows this box in addition to anything
            // SetConfigFileFullName already reported.
            if (generate_path == null)
            {
                Logger.PrintTranslatedMessage("未选择文件导出路径.");
                System.Windows.Forms.MessageBox.Show(DTOTools.GTR("未选择文件导出路径."));
                return false;
            }

            // Static call, not through ModuleActivateService, so it runs even if OnViewLoad never
            // built the service; any non-zero result is failure and is only logged.
            int ret = ModuleActivate.Prepare_ModulesActivateReverse(generate_path);
            if (ret != 0)
            {
                Logger.PrintTranslatedMessage("反激活失败");
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
