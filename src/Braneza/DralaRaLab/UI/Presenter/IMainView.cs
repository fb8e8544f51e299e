/*
 * Contract for the main window, through which presenters reach shared UI services. It exposes the
 * window handle, the menu controller and the main form object. It shows forms, ribbon pages,
 * ribbon items, help and message boxes, and creates input and file dialogs. Values such as editing
 * position, user mode, control authority and safety door status are pushed in through write-only
 * properties. The synchronization context lets callers marshal work onto the window's context.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Update;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IMainView :IView
    {
        /// <summary>
        /// 获取试图句柄
        /// </summary>
        /// <returns></returns>
        IntPtr GetViewHandle();

        /// <summary>
        /// 获取主视图菜单控制器
        /// </summary>
        /// <returns></returns>
        IMenuController GetMenuController();

        /// <summary>
        /// 显示搜索结果
        /// </summary>
        void ShowFindResults();

        /// <summary>
        /// 获取主窗体
        /// </summary>
        /// <returns></returns>
        object GetMainForm();

        /// <summary>
        /// 创建窗体
        /// </summary>
        /// <param name="form"></param>
        /// <param name="caption"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="isModal"></param>
        /// <param name="isTop"></param>
        void ShowForm(object form, string caption, int width, int height, bool isModal = false, bool isTop = false);

        /// <summary>
        /// SolutionName and IsBreakPointsEnable are read-write, unlike most of the display values
        /// below, which can only be set.
        /// </summary>
        string SolutionName { get; set; }
        bool IsBreakPointsEnable { get; set; }
        
        void SwitchBottomDockView(string viewName);
        
        SynchronizationContext SyncContext { get; }
        //界面信息显示
        int[] EdittingPosInfo { set; }
        /// <summary>
        /// InsertKeyState is readable and settable, while the display values around it are
        /// write-only.
        /// </summary>
        bool InsertKeyState { get; set; }
        /// <summary>
        /// IdeWorkModeShow takes an untyped object array.
        /// </summary>
        object[] IdeWorkModeShow { set; }
        bool IsShowBreakpointFlag { set; }
        string UserModeStr { set; }

        string CtrlAuthorityStr { set; }
        string SafetyDoorStatus { set; }
        bool RefreshWarmLog { set; }

        /// <summary>
        /// 激活指定的设计窗口页
        /// </summary>
        /// <param name="pageName"></param>
        void ShowRibbonPage(string pageName);

        /// <summary>
        /// 显示帮助文件
        /// </summary>
        /// <param name="fileName">指定的帮助文件，为null则显示默认大纲</param>
        /// <param name="keyWord">进入位置的关键字</param>
        bool SetHelpProvider(string fileName,string keyWord = null);

        IInputCheckDlg CreateInputCheckDlg();

        IInoFileDlg CreateSaveFileDlg();

        IInoFileDlg CreateOpenFileDlg();
        /// <summary>
        /// Defaults to an OK button and an Asterisk icon; the overload below takes custom button
        /// names instead.
        /// </summary>
        DialogResult InoMessageBox(string caption, string info, MessageBoxButtons btnType = MessageBoxButtons.OK,
            MessageBoxIcon icon = MessageBoxIcon.Asterisk);

        DialogResult InoMessageBox(string caption, string info, string[] btNames);

        void InvWithdrawalPermissionDialog(string title, object obj, bool isModal);

        /// <summary>
        /// Ribbon items are addressed by a name and an int type; RibbonItemVisible queries the same
        /// pair that ShowRibbonItem sets.
        /// </summary>
        void ShowRibbonItem(string itemName,int type,bool flag);

        bool RibbonItemVisible(string itemName, int type);

        void SetUserModeImg(string mode);
        void SetRobotLibButtonVisible(bool visible);

        void SetViewFocus();   //设置界面焦点

        void UpdateWarmUpMachineInfo(bool isWarming, int speed); //预热机器人更新信息

        void UpdateCurRobPointFile(string name); //更新当前直角坐标系点位表文件名称
    }
}
