/*
 * Backs up, loads, upgrades, restores and clears self-learning vibration suppression data, and
 * shows or hides the related ribbon entries. Every data action goes through the
 * SelfLearningVibrationControl created in OnViewLoad, so the view must load before any of them is
 * called. Each action checks permission first, except ClearCurPos. Backup and load ask for a path
 * through the main view's dialogs and, on success, store it as the default file path in the IDE
 * config. Exceptions from these actions are logged and not rethrown, and SaveData and RefreshData
 * do nothing.
 */
using DevExpress.XtraBars;
using DevExpress.XtraSplashScreen;

using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 自学习振动抑制设置界面
    /// </summary>
    public class SelfLearningVibrationControlPresenter : SimpleParamPresenter<ISelfLearningVibrationControlView>, IViewShowRefresh
    {
        /// <summary>
        /// Created in OnViewLoad from the Controller set at that time. All data actions and both
        /// permission checks go through it.
        /// </summary>
        private SelfLearningVibrationControl _operator;
        public Controller Controller { get; set; }

        public SelfLearningVibrationControlPresenter(ISelfLearningVibrationControlView view) : base(view)
        { }

        public override void SaveData(object sender, EventArgs e)
        { }

        public override void RefreshData(object sender, EventArgs e)
        { }

        /// <summary>
        /// Shows or hides two items together: the item at index 1 of the debug page and the
        /// clear-data button. RibbonItemVisible reports true only when both are visible, and false
        /// when the service is missing.
        /// </summary>
        public void SetShowToMenu(bool ischecked)
        {
            IMainViewPresenterService svc = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            if (svc != null)
            {
                svc.ShowRibbonItem(nameof(BarName.ribbonPageDebugOther), 1, ischecked);
                svc.ShowRibbonItem("barBtnItemClearSelfLearningData", 0, ischecked);
            }
        }
        /// <summary>
        /// 判断菜单项是否可见
        /// </summary>
        public bool RibbonItemVisible
        {
            get
            {
                IMainViewPresenterService svc = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
                if (svc != null)
                {
                    if (svc.RibbonItemVisible(nameof(BarName.ribbonPageDebugOther), 1)
                        && svc.RibbonItemVisible("barBtnItemClearSelfLearningData", 0))
                        return true;
                    else return false;
                }
                else return false;
            }
        }

        public void Backup()
        {
            Logger.LogTranslatedOperation("自学习振动抑制->数据备份");
            if (!CheckPermission())
                return;

            // Backup, unlike Upload, also needs a connected controller before it asks for a
            // folder.
            if (!Controller.ConfirmConnected(true, true))
                return;
            string projectName= Controller.GetActiveProjectInRc();
            string fileName = "SelfLearningData";
            if (!string.IsNullOrWhiteSpace(projectName))
                fileName = fileName + "_" + projectName;
            // The suggested name is SelfLearningData, then the active project name when there is
            // one, then the local time as year, month, day, hour and minute. The parts are joined
            // by underscores.
            fileName = fileName + "_"  +DateTime.Now.ToString("yyyyMMddHHmm");
            string defaultDir = IdeConfig.GetDefaultFileDir();
            IMainViewPresenterService svc = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            using (IInoFileDlg dlg = svc.CreateSaveFileDlg())
            {
                try
                {
                    dlg.Caption = "自学习振动抑制数据备份".GTR();
                    dlg.DefaultDirectory = defaultDir;
                    // The dialog picks a folder. The file name typed in its edit box is joined to
                    // that folder to form the backup path.
                    dlg.FolderOnly = true;
                    dlg.ButtonOpenText = "确定".GTR();
                    dlg.EditBoxLabelName = "文件名".GTR();
                    dlg.FileName = fileName;
                    dlg.FileFilters = new List<string> { "数据文件(.dat)".GTR() };
                    if (dlg.ShowDialog() != DialogResult.OK) return;

                    string filePath = Path.Combine(dlg.CurDiertory, dlg.FileName);
                    if (_operator.Backup(filePath))
                    {
                        CommFunClass.ShowDialogOK("自学习振动抑制数据备份成功".GTR(), MessageBoxIcon.Asterisk);
                        //记录默认的文件路径到配置中
                        IdeConfig.Data.DefaultFilePath = filePath;
                        IdeConfig.Save();
                    }
                    else
                    {
                        CommFunClass.ShowError("自学习振动抑制数据备份失败".GTR());
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            }
        }

        public void Upload()
        {
            Logger.LogTranslatedOperation("自学习振动抑制->数据加载");
            if (!CheckPermission())
                return;

            string defaultDir = IdeConfig.GetDefaultFileDir();
            IMainViewPresenterService svc = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            using (IInoFileDlg dlg = svc.CreateOpenFileDlg())
            {
                try
                {
                    dlg.Caption = "自学习振动抑制数据加载".GTR();
                    dlg.ButtonOpenText = "加载".GTR();
                    dlg.FileFilters = new List<string> { "数据文件({0})".GTR().Replace("{0}", ".dat") };

                    dlg.DefaultDirectory = defaultDir;
                    if (dlg.ShowDialog() != DialogResult.OK) return;
                    // 没有选择数据文件
                    if (string.IsNullOrWhiteSpace(dlg.FileName))
                    {
                        // An OK with an empty name only prints a hint and loads nothing.
                        Logger.PrintMessage("请选择数据文件(以\"{0}\"为扩展名)".GTR().Replace("{0}", ".dat"));
                        return;
                    }

                    string filePath = Path.Combine(dlg.CurDiertory, dlg.FileName);
                    // A failed load returns before the default path is updated.
                    if (!_operator.UpLoad(filePath))
                        return;
                    //记录默认加载的文件路径到配置中
                    IdeConfig.Data.DefaultFilePath = filePath;
                    IdeConfig.Save();
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            }
        }

        public void Upgrade()
        {
            try
            {
                Logger.LogTranslatedOperation("自学习振动抑制->数据升级");
                if (!CheckPermission())
                    return;
                string dir = "tmp";
                string file = "SelfLearningData.dat";
                // The data file comes from a fixed tmp folder under the process's current
                // directory, not from a user choice.
                string path = Path.Combine(Environment.CurrentDirectory, dir, file);
                _operator.Upgrade(path);
            }
            catch (Exception ex)
            {
                
                Logger.LogException(ex);
            }
        }

        public void Restore()
        {
            try
            {
                // The permission check comes before the operation log here, so a refused restore
                // is not recorded.
                if (!CheckPermission())
                    return;
                Logger.LogTranslatedOperation("自学习振动抑制->数据恢复默认");
                _operator.Restore();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public void ClearCurPos()
        {
            try
            {
                // No permission check is made before clearing, and the operation is logged only
                // when ClearCurPos did not throw.
                _operator.ClearCurPos();
                Logger.LogTranslatedOperation("自学习振动抑制->数据清除");
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

         
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
            _operator = new SelfLearningVibrationControl(Controller);
            // The check state mirrors whether both ribbon items are currently visible.
            base.View.SetCheckState(RibbonItemVisible);
            // This registration is undone by RemoveShowRefresh in OnViewDestroyed.
            AddShowRefresh(this);
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            RemoveShowRefresh(this);
        }

        public bool CheckAuthority()
        {
            return _operator.CheckAuthority();
        }


        public bool CheckPermission()
        {
            return _operator.CheckPermission();
        }

    }
}
