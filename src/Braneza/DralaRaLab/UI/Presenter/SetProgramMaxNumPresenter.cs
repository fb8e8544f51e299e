/*
 * Reads and sets the maximum number of program files through the MController singleton. SaveData
 * needs a Controller and manage-level user authority, warns when 256 is chosen, then sends the
 * value and shows it. RefreshData reads the count and shows it.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 设置程序个数类
    /// </summary>
    public class SetProgramMaxNumPresenter : SimpleParamPresenter<ISetProgramMaxNumView>
    {
        private ISetProgramMaxNumView _view;

        public Controller Controller { get; set; }

        public SetProgramMaxNumPresenter(ISetProgramMaxNumView view) : base(view)
        {
            _view = view;
        }

        private string GetPathCode()
        {
            if ( Controller == null)
            {
                return null;
            }
            return Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
        }
        public override void SaveData(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数配置->系统设置->程序数量设置->保存"));
            if (Controller == null)
                return;
            if (!CheckOperationPromission())
                return;
            ushort num = _view.GetProgramMaxNum();
            // 256 is the only value that raises the warning about slow sync and compile. The write
            // still goes ahead after the user closes the message.
            if(num == 256)
            {
                XtraMessageBox.Show(DTOTools.GTR("程序文件数量扩展为256个后，请谨慎添加程序文件，过多的程序文件或过大的工程会导致同步和编译缓慢的情况"), DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }    
            // The view is set to num straight after this call, without looking at its result.
            MController.GetInstance().SetProgramFilesMaxCount(num);
            _view.SetProgramMaxNum(num);
        }

        public override void RefreshData(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数配置->系统设置->程序数量设置->刷新"));
            // If the read leaves num unchanged, 24 is what the view shows; the read's return value
            // is not looked at.
            ushort num = 24;
            MController.GetInstance().GetProgramFilesMaxCount(ref num);
            _view.SetProgramMaxNum(num);
        }

        /// <summary>
        /// 判断设置程序数量的操作权限
        /// </summary>
        /// <returns>bool</returns>
        private bool CheckOperationPromission()
        {
            // Only manage-level user authority is required here. Connection, control authority and
            // run mode are not checked, unlike in the run-line reset permission check.
            if ( !Controller.ConfirmUserAuthority(M_EUSER_MODE.USER_MANAGE))
                return false;
            return true;
        }
    }
}
