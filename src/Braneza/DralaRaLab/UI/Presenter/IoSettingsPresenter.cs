/*
 * Binds the current robot's I/O mapping parameters to the view and handles the view's commands:
 * save, refresh, range update and restore, mapping reset, and export and import of the mapping to
 * a .dat file. Every command asks Controller.RobotCollect.CurrentRobot for the I/O settings object
 * at call time, so it works on whichever robot is current then. Refresh unbinds the view, reloads
 * the single collection and binds it again; import and reset reload the grid afterwards. Of these
 * commands, only import calls CheckPermision, which checks controller state, user mode and control
 * authority in order before the file dialog opens.
 */
using System;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System.IO;
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// IO映射逻辑类
    /// </summary>
    public class IoSettingsPresenter : SimpleParamPresenter<IIoSettingsView>
    {
        #region Fields  

        public Controller Controller { get; set; }
        #endregion

        #region Constructors 

        public IoSettingsPresenter(IIoSettingsView view) : base(view)
        {
        }
        #endregion

        #region methods

        /// <summary>
        /// IOview界面的保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void SaveData(object sender, EventArgs e)
        {
            foreach (var item in ParameterCollect)
                item.SetParameter();
            Logger.LogTranslatedOperation("控制器参数配置->外设配置->总线配置->I/O映射关系设置->保存");
        }
        
        /// <summary>
        /// IOview界面的刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void RefreshData(object sender, EventArgs e)
        {
            // The view is unbound before the collection is cleared and rebuilt. It is bound to
            // Parameters again only after LoadParamToDataTable has filled it.
            View.RefreshIODataSource(null);
            ClearParameters();
            var pparam = GetIoSettingParameter();
            ParameterCollect.Add(pparam);
            LoadParamToDataTable();
            View.RefreshIODataSource(Parameters);
            Logger.LogTranslatedOperation("控制器参数配置->外设配置->总线配置->I/O映射关系设置->刷新");
        }

        /// <summary>
        /// 获取当前机器人的端口配置
        /// </summary>
        /// <returns></returns>
        public ParameterCollection GetIoSettingParameter()
        {
            // Returns null when the robot has no I/O settings object, and RefreshData still adds
            // that result to the collection.
            ParameterCollection retValue = null;
            var current = Controller.RobotCollect.CurrentRobot;
            IoSettingsParam param = current.GetIoSettingsParam();
            if (null != param)
                param.GetParameter();
            retValue = param;
            return retValue;
        }
        
        /// <summary>
        /// "更新端口"菜单被点击事件响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnUpdateParamterRange(object sender, EventArgs e)
        {
            var current = Controller.RobotCollect.CurrentRobot;
            // Unlike import and reset, this handler does not call RefreshGrid afterwards.
            current.GetIoSettingsParam().UpdateParameterRange();
        }
        
        /// <summary>
        /// 点击参数行鼠标右键显示参数描述信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnRefreshDescription(object sender, EventArgs e)
        {
            // The sender must be the Parameter of the clicked row; its description is passed to
            // the view.
            string description = (sender as Parameter).Description;
            View.DescripTion = description;
        }
        
        /// <summary>
        /// "恢复初始值"菜单被点击的事件响应函数"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnRestoreParamterRange(object sender, EventArgs e)
        {
            var current = Controller.RobotCollect.CurrentRobot;
            current.GetIoSettingsParam().RestoreParameterRange();
        }
        
        /// <summary>
        /// IO映射文件导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnExportIoMappingCfgFile(object sender, EventArgs e)
        {
            IMainViewPresenterService service = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            using (IInoFileDlg dlg = service.CreateSaveFileDlg())
            {                
                dlg.Caption = "导出配置文件".GTR();
                dlg.ButtonOpenText = "确定".GTR();
                dlg.EditBoxLabelName = "文件名".GTR();
                // Proposes the default I/O map file name, which the user can change before
                // confirming.
                dlg.FileName = FieldBusFilePathResource.IoMapFileName;
                dlg.FileFilters = new System.Collections.Generic.List<string>(){"配置文件(.dat)".GTR()};
                // Any result other than OK leaves without exporting, and the using block still
                // disposes the dialog. Export has no try block, so errors from writing the file
                // reach the caller.
                if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;                    
                // The target path joins the chosen directory and file name; for example, directory
                // "cfg" and name "io.dat" give "cfg\io.dat".
                string strolcfile = Path.Combine(dlg.CurDiertory, dlg.FileName);
                var current = Controller.RobotCollect.CurrentRobot;
                current.GetIoSettingsParam().ExportIoMappingToFile(strolcfile);
            }
        }

        /// <summary>
        /// Runs four checks in order and stops at the first one that fails. The running and
        /// debugging checks only receive showMsg. A failed user-mode or control-authority check
        /// also shows a message box here, whatever the value of showMsg.
        /// </summary>
        public bool CheckPermision(bool showMsg = true)
        {
            if (!Controller.ConfirmIsRunning(false, showMsg))
            {
                return false;
            }
            if (!Controller.ConfirmDebugging(false, showMsg))
            {
                return false;
            }
            // Editing requires USER_EDIT user mode.
            if (!Controller.ConfirmUserAuthority(M_EUSER_MODE.USER_EDIT, showMsg))
            {
                DevMessageboxHelper.Show("用户权不符，操作无效".GTR());
                return false;
            }
            // Control authority must be AUTHORITY_TEACHPAD.
            if (!Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, showMsg))
            {
                DevMessageboxHelper.Show("控制权不符，操作无效".GTR());
                return false;
            }
            return true;
        }

        /// <summary>
        /// IO映射文件导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnImportIoMappingCfgFile(object sender, EventArgs e)
        {
            // Checked before the dialog opens, with messages shown, so a refused import never asks
            // for a file.
            if (!CheckPermision()) return;
            IMainViewPresenterService service = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            using (IInoFileDlg dlg = service.CreateOpenFileDlg())
            {
                // Errors from the dialog, the import or the grid reload are logged and not shown
                // to the user; the dialog is still disposed.
                try
                {
                    dlg.Caption = "导入配置文件".GTR();
                    dlg.ButtonOpenText = "导入".GTR();
                    dlg.FileFilters = new System.Collections.Generic.List<string>(){ "配置文件(.dat)".GTR() };
                    if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;                    
                    string strolcfile = Path.Combine(dlg.CurDiertory, dlg.FileName);
                    var current = Controller.RobotCollect.CurrentRobot;
                    current.GetIoSettingsParam().ImportIoMappingFromFile(strolcfile);
                    // The grid is reloaded and its groups expanded so that the imported mapping is
                    // displayed.
                    RefreshGrid();
                    View.ExpandAllGroupsInGridView();
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            }
        }

        /// <summary>
        /// 重置IO映射区域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnResetIoMapping(object sender, EventArgs e)
        {
            // An Unknow result from the view is passed straight on as the reset type. Any other
            // zone type first triggers a reset with Unknow and then a reset with the chosen type,
            // so a chosen zone always means two reset calls.
            MemoryZoneType memoryZoneType = View.GetResetType();
            if (memoryZoneType != MemoryZoneType.Unknow)
            {
                Controller.RobotCollect.CurrentRobot.GetIoSettingsParam().ResetIoMapping(MemoryZoneType.Unknow);
            }
            var current = Controller.RobotCollect.CurrentRobot;
            current.GetIoSettingsParam().ResetIoMapping(memoryZoneType);
            RefreshGrid();
            View.ExpandAllGroupsInGridView();
        }
        #endregion

    }
}
