/*
 * Lists the safety I/O custom actions in a grid and lets the operator add, edit, execute, delete,
 * import, export, enable them, and set the in-position timeout. The parent view's presenter
 * (Baseview.PresenterSpe) loads the actions into EntaranceDt, which the grid is bound to. Changes
 * go to the controller through the MController singleton's custom-action interface. After a change
 * that alters the list, the presenter's GetData is called and then UpdateDataToView reloads the
 * page. Add and edit set DetailViewMode and DetailViewFocusIndex on the parent before
 * PageSwitch(1), so the detail page reads them when it opens.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 自定义I/O动作入口分页(基础包)
    /// </summary>
    public partial class CustomActionSettingSubview_Entrance : UserControl
    {
        /// <summary>
        /// Parent view that supplies the presenter, the shared grid and editor styling, and the
        /// page switching; it is set once in the constructor.
        /// </summary>
        public CustomActionSettingView Baseview;
        /// <summary>
        /// 标记控制器列表CheckEdit是否被Click
        /// </summary>
        private bool checkClick;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CustomActionSettingSubview_Entrance(CustomActionSettingView view)
        {
            // The AddNew button's Click is wired in InitializeComponent; the other handlers are
            // attached below.
            InitializeComponent();
            Dock = DockStyle.Fill;
            Baseview = view;
            Baseview.SetGridViewAttrs(gridView_CustomAction);
            // Numeric mask with format "D" limits the timeout box to whole numbers, which
            // SimpleButton_Time_Click later parses with Convert.ToInt32.
            Baseview.SetTextEditAttrs(textEdit_TimeOut, DevExpress.XtraEditors.Mask.MaskType.Numeric, "D");
            textEdit_TimeOut.Validating += Baseview.PresenterSpe.TextEdit_Validating_TimeOut;
            gridView_CustomAction.MouseUp += GridView_CustomAction_MouseUp;
            simpleButton_Import.Click += SimpleButton_Import_Click;
            simpleButton_Export.Click += SimpleButton_Export_Click;
            simpleButton_Time.Click += SimpleButton_Time_Click;
            // MouseDown only raises checkClick. CheckedChanged then uses that flag to tell a
            // user's mouse toggle apart from Checked being set in code.
            checkEdit_Activate.MouseDown += CheckEdit_Activate_Click;
            checkEdit_Activate.CheckedChanged += CheckEdit_Activate_CheckedChanged;
        }

        public void UpdateDataToView()
        {
            // Sets offline defaults first, so a disconnected controller shows 3000 ms and an
            // unchecked box.
            textEdit_TimeOut.Text = "3000";
            // Clearing checkClick before assigning Checked makes CheckedChanged return early, so
            // loading the page never sends an enable command to the controller.
            checkClick = false;
            checkEdit_Activate.Checked = false;
            Baseview.PresenterSpe.LoadData_Page1();
            gridControl_CustomAction.DataSource = Baseview.PresenterSpe.EntaranceDt;//将数据模型赋值到界面
            //表格绑定数据
            var status = MController.GetInstance().GetConnection().GetConnectionStatus();
            // Only a connected controller overrides the defaults with its stored timeout and
            // enable state.
            if (status == MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
            {
                textEdit_TimeOut.Text = Baseview.PresenterSpe.CustomActions.ExecTimeout.ToString();
                checkEdit_Activate.Checked = Baseview.PresenterSpe.CustomActions.ActionEnable;
            }
            // Needs a "DataObject" column in EntaranceDt; the column is hidden from the user.
            gridView_CustomAction.Columns["DataObject"].Visible = false;
        }

        private void GridView_CustomAction_MouseUp(object sender, MouseEventArgs e)
        {
            // The context menu is rebuilt from scratch on every right click. Old links and items
            // are cleared first, so items do not pile up across clicks.
            if (e.Button == MouseButtons.Right)
            {
                GridView view = ((GridView)sender);
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo(e.Location);
                popupMenu.LinksPersistInfo.Clear();
                barManager.Items.Clear();
                barManager.BeginInit();
                popupMenu.BeginInit();
                UpdateContent(hitInfo);
                // Example: three items added by UpdateContent give a MaxItemId of 2.
                barManager.MaxItemId = barManager.Items.Count - 1;
                barManager.EndInit();
                popupMenu.EndInit();
                // ShowPopup is still called when UpdateContent added nothing, for example after a
                // right click outside a data row.
                popupMenu.ShowPopup(Control.MousePosition);
            }
        }

        private void UpdateContent(DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo)
        {
            // A hit on a header, an empty area or a group row leaves the menu with no links.
            if (!hitInfo.InDataRow) return;//只有定位到行数据上才更新右键选项内容
            //生成菜单
            var bar_Excute = new DevExpress.XtraBars.BarButtonItem()
            {
                Caption = DTOTools.GTR("执行"),
                Name = "BarButtonItem_Excute",
                Enabled = true
            };
            var bar_Edit = new DevExpress.XtraBars.BarButtonItem()
            {
                Caption = DTOTools.GTR("编辑"),
                Name = "BarButtonItem_Edit",
                Enabled = true
            };
            var bar_Del = new DevExpress.XtraBars.BarButtonItem()
            {
                Caption = DTOTools.GTR("删除"),
                Name = "BarButtonItem_Delete",
                Enabled = true
            };

            //菜单项绑定事件
            bar_Excute.ItemClick += BarButtonItem_Excute_ItemClick;
            bar_Edit.ItemClick += BarButtonItem_Edit_ItemClick;
            bar_Del.ItemClick += BarButtonItem_Delete_ItemClick;

            //绑定菜单
            popupMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(bar_Excute));
            popupMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(bar_Edit));
            popupMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(bar_Del));
            barManager.Items.Add(bar_Excute);
            barManager.Items.Add(bar_Edit);
            barManager.Items.Add(bar_Del);
        }

        #region 响应事件
        /// <summary>
        /// The limit of 16 matches the note shown under the grid. DetailViewFocusIndex is 1-based
        /// and points to the slot after the last item, for example 4 when 3 actions exist.
        /// </summary>
        private void simpleButton_AddNew_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置-外设配置-安全I/O") + ":" + DTOTools.GTR("新增"));
            if (!Baseview.PresenterSpe.CheckRights()) return;
            //限制数量
            if (Baseview.PresenterSpe.CustomActions.Items.Count >= 16)//限制16个
            {
                Logger.PrintWarning(DTOTools.GTR("新增安全I/O动作失败! 安全I/O动作已达到最大数量"));
                return;
            }
            // Mode 0 tells the detail page to create a new action.
            Baseview.DetailViewMode = 0;//模式
            Baseview.DetailViewFocusIndex = (uint)Baseview.PresenterSpe.CustomActions.Items.Count + 1;//聚焦行
            Baseview.PageSwitch(1);
        }

        /// <summary>
        /// FocusedRowHandle is used directly as an index into CustomActions.Items, so the grid rows
        /// must stay in the same order as Items. The number shown to the user is the handle plus
        /// one.
        /// </summary>
        private void BarButtonItem_Excute_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int FocusedRowHandle = gridView_CustomAction.FocusedRowHandle;
            DialogResult result = XtraMessageBox.Show(DTOTools.GTR("是否执行安全I/O动作 {0}?").Replace("{0}", (FocusedRowHandle + 1).ToString()),
                DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Here the confirmation comes before the operation log and the rights check.
            if (result != DialogResult.Yes) return;
            //执行动作
            Logger.LogOperation(DTOTools.GTR("控制器参数设置-外设配置-安全I/O") + ":" + DTOTools.GTR("执行"));
            if (!Baseview.PresenterSpe.CheckRights()) return;
            MController.GetInstance().GetCustomAction().
                CustomActionExec(Baseview.PresenterSpe.CustomActions.Items[FocusedRowHandle].ItemNo);
        }

        private void BarButtonItem_Edit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置-外设配置-安全I/O") + ":" + DTOTools.GTR("编辑"));
            if (!Baseview.PresenterSpe.CheckRights()) return;
            // Mode 1 tells the detail page to edit the focused row. Row handle 0 becomes index 1.
            Baseview.DetailViewMode = 1;//模式
            Baseview.DetailViewFocusIndex = (uint)gridView_CustomAction.FocusedRowHandle + 1;//聚焦行
            Baseview.PageSwitch(1);//跳转界面
        }

        private void BarButtonItem_Delete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置-外设配置-安全I/O") + ":" + DTOTools.GTR("删除"));
            // Deleting checks rights before asking for confirmation, the reverse of execute.
            if (!Baseview.PresenterSpe.CheckRights()) return;
            DialogResult result = XtraMessageBox.Show(this,
                DTOTools.GTR("是否删除安全I/O动作 {0}?").Replace("{0}", (gridView_CustomAction.FocusedRowHandle + 1).ToString()),
                DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result != DialogResult.Yes) return;
            //删除动作
            int FocusedRowHandle = gridView_CustomAction.FocusedRowHandle;
            // The controller deletes by the action's ItemNo, not by its grid position. The list is
            // then fetched again and the page redrawn, so the row numbers shown afterwards follow
            // the new list.
            MController.GetInstance().GetCustomAction().
                CustomActionDelete(Baseview.PresenterSpe.CustomActions.Items[FocusedRowHandle].ItemNo);
            //重新获取新数据
            Baseview.PresenterSpe.GetData();
            //更新界面
            UpdateDataToView();
        }

        private void SimpleButton_Import_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置-外设配置-安全I/O") + ":" + DTOTools.GTR("导入"));
            if (!Baseview.PresenterSpe.CheckRights()) return;
            string fileFullPath = string.Empty;
            string strCurDir = RcProject.GetDefaultProjectDir();
            
            // The file dialog comes from the main-view presenter service rather than a WinForms
            // dialog. Its folder (CurDiertory) and FileName are combined into the full path.
            var vm = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            using (var openFileDlg = vm.CreateOpenFileDlg())
            {
                openFileDlg.Caption = DTOTools.GTR("导入配置文件");
                openFileDlg.ButtonOpenText = DTOTools.GTR("确定");
                openFileDlg.FileFilters = new List<string>
                {
                    DTOTools.GTR("配置文件")
                    + string.Format("({0})", ".json")
                };
                openFileDlg.DefaultDirectory = strCurDir;
                if (openFileDlg.ShowDialog() != DialogResult.OK) return;
                // A blank file name after OK is treated like cancel.
                if (string.IsNullOrWhiteSpace(openFileDlg.FileName)) return;
                //获取工程路径和全路径
                string filePath = Path.Combine(openFileDlg.CurDiertory, openFileDlg.FileName);
                fileFullPath = filePath;
                //执行导入动作
                int flag = MController.GetInstance().GetCustomAction().
                    MCustomActionImportByRoute(fileFullPath);
                // A nonzero return means the import failed. The page is then left as it was, and
                // only a successful import reloads it.
                if (flag!=0)
                {
                    Logger.PrintMessage(DTOTools.GTR("安全I/O导入失败"));
                    return;
                }
                else
                    Logger.PrintMessage(DTOTools.GTR("安全I/O导入成功"));
                //重新获取新数据
                Baseview.PresenterSpe.GetData();
                //更新界面
                UpdateDataToView();
            }
        }

        private void SimpleButton_Export_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置-外设配置-安全I/O") + ":" + DTOTools.GTR("导出"));
            if (!Baseview.PresenterSpe.CheckRights()) return;
            string fileFullPath = string.Empty;
            string strCurDir = RcProject.GetDefaultProjectDir();

            var vm = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            // A save dialog, even though the variable is named openFileDlg. The default name is
            // "CustomActionConfig" under the project directory.
            using (var openFileDlg = vm.CreateSaveFileDlg())
            {
                openFileDlg.Caption = DTOTools.GTR("导出配置文件");
                openFileDlg.ButtonOpenText = DTOTools.GTR("确定");
                openFileDlg.FileFilters = new List<string>
                {
                    DTOTools.GTR("配置文件")
                    + string.Format("({0})", ".json")
                };
                openFileDlg.DefaultDirectory = strCurDir;
                openFileDlg.FileName = "CustomActionConfig";
                if (openFileDlg.ShowDialog() != DialogResult.OK) return;
                if (string.IsNullOrWhiteSpace(openFileDlg.FileName)) return;
                //获取工程路径和全路径
                string filePath = Path.Combine(openFileDlg.CurDiertory, openFileDlg.FileName);
                fileFullPath = filePath;
                //执行导出动作
                int flag = MController.GetInstance().GetCustomAction().
                    MCustomActionExportByRoute(fileFullPath);
                // Export does not change the controller's actions, so the grid is not reloaded
                // either way.
                if (flag != 0)
                {
                    Logger.PrintMessage(DTOTools.GTR("安全I/O导出失败"));
                    return;
                }
                else
                    Logger.PrintMessage(DTOTools.GTR("安全I/O导出成功"));
            }
        }

        //启用动作
        private void CheckEdit_Activate_Click(object sender, EventArgs e)
        {
            checkClick = true;
        }
        private void CheckEdit_Activate_CheckedChanged(object sender, EventArgs e)
        {
            // Returns unless the change came right after a mouse press on the checkbox. This also
            // covers the page load, which sets Checked in code.
            if (!checkClick) return;
            // The flag is cleared before any revert below. The revert raises CheckedChanged again,
            // and that second call returns at the check above, so it cannot loop.
            checkClick = false;
            //调用函数
            Logger.LogOperation(DTOTools.GTR("控制器参数设置-外设配置-安全I/O-启用安全I/O动作") + ":" + DTOTools.GTR("切换"));
            bool action = checkEdit_Activate.Checked;
            if (!Baseview.PresenterSpe.CheckRights())
            {
                // Without rights, or when the controller rejects the command, the box is flipped
                // back so it matches the controller's state.
                checkEdit_Activate.Checked = !action; return;
            }
            //执行
            bool flag = MController.GetInstance().GetCustomAction().
                    CustomActionEnable(action);
            if (!flag)
                checkEdit_Activate.Checked = !action;
        }

        private void SimpleButton_Time_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置-外设配置-安全I/O-到位判断超时时间") + ":" + DTOTools.GTR("保存"));
            if (!Baseview.PresenterSpe.CheckRights()) return;
            // The mask and the presenter's Validating handler are what keep this text an integer.
            int action = Convert.ToInt32(textEdit_TimeOut.Text);
            bool flag = MController.GetInstance().GetCustomAction().
                    CustomActionExecTimeout(action);
            // Only success is reported. A false return leaves the box as typed, without a message.
            if (flag)
                Logger.PrintMessage(DTOTools.GTR("到位判断超时时间保存成功"));
        }
        #endregion
    }
}
