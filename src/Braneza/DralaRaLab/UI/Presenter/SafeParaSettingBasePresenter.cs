/*
 * Base presenter for safety parameter pages that fixes the order of the refresh and save steps and
 * leaves each step to a subclass through the Jigsaw virtual methods, which return 0 by default.
 * RefreshData runs JigsawPreRead, JigsawRead and JigsawLoad, stopping at the first nonzero code.
 * SaveData runs CheckAccess, then JigsaWrite, asks the user to confirm, and then runs JigsawSave.
 * Results are reported as error text from the safety parameter manager, with ParaCaption naming
 * the page.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class SafeParaSettingBasePresenter<T> : SimpleParamPresenter<T> where T:IView
    {
        /// <summary>
        /// Shown in logs, in the waiting form and in result text; subclasses overwrite it in their
        /// constructors after this default is set.
        /// </summary>
        public string ParaCaption;

        public SafeParaSettingBasePresenter(T iView) : base(iView)
        {
            ParaCaption = DTOTools.GTR("安全参数监控");
        }

        public override void RefreshData(object sender, EventArgs e)//双击故障和警告IO事件触发下刷新，移除FormManager中弹出框
        {
            try
            {
                Logger.LogOperation(DTOTools.GTR("控制器参数设置-功能安全设置")+"-"+DTOTools.GTR(ParaCaption)+":" +DTOTools.GTR( "刷新"));
                int nRes = -1;
                // The waiting form is shown only when the pre-read succeeds, but CloseWaitingForm
                // below is called in every case.
                nRes = JigsawPreRead();
                if (nRes == 0)
                {
                    FormsManage.CreateWaitingForm(DTOTools.GTR("读取{0}配置中").Replace("{0}",ParaCaption), DTOTools.GTR("{0}参数正在传输, 请稍后").Replace("{0}", ParaCaption));

                    //1、进度条提示：读警告和故障映射配置
                    nRes = JigsawRead();

                    //2、进度条提示：加载数据
                    if (nRes == 0)
                    {
                        nRes = JigsawLoad();
                    }
                }

                //3、提示
                FormsManage.CloseWaitingForm();
                // nRes is the code from whichever step stopped, or 0 when all three succeeded.
                PrintRefreshRes(nRes);
            }
            catch (System.Exception exception)
            {
                // On an exception no result is printed; the exception is only logged.
                FormsManage.CloseWaitingForm();
                Logger.LogException(exception);
            }
        }
        /// <summary>
        /// 定制读的前装操作，比如是否涉及其他
        /// </summary>
        /// <returns></returns>
        public virtual int JigsawPreRead() { return 0; }
        /// <summary>
        /// 定制读操作
        /// </summary>
        /// <returns></returns>
        public virtual int JigsawRead() { return 0; }
        /// <summary>
        /// 定制加载操作
        /// </summary>
        /// <returns></returns>
        public virtual int JigsawLoad() { return 0; }
        public override void SaveData(object sender, EventArgs e)
        {
            try
            {
                Logger.LogOperation(DTOTools.GTR("控制器参数设置-功能安全设置")+"-"+DTOTools.GTR(ParaCaption)+":" +DTOTools.GTR( "保存"));
                int nRes = -1;
                // Access is checked first, so nothing is copied into the manager when the
                // operation is refused.
                if (!CheckAccess())
                    return;

                //1、写数据
                nRes = JigsaWrite();
                // A failed write returns with no save message from here; the subclass's own
                // warnings are the only report.
                if (nRes != 0) return;

                //2、保存动作 
               System.Windows.Forms.DialogResult result =DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("确认保存功能安全参数?") ,DTOTools.GTR("提示"),   System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                // Declining leaves the values that JigsaWrite already handed to the manager in
                // place, but unsaved.
                if (result != System.Windows.Forms.DialogResult.Yes) return;

                FormsManage.CreateWaitingForm(DTOTools.GTR("保存{0}配置中").Replace("{0}",ParaCaption), DTOTools.GTR("{0}参数正在传输, 请稍后").Replace("{0}",ParaCaption));

                //3、save to file
                nRes = JigsawSave();   

                // The waiting form is closed before the result is printed; on an exception the
                // catch closes it instead.
                FormsManage.CloseWaitingForm();
                //4、提示
                PrintSaveRes(nRes);
            }
            catch (System.Exception exception)
            {
                Logger.LogException(exception);
                FormsManage.CloseWaitingForm();
            }
        }
        /// <summary>
        /// 定制写操作
        /// </summary>
        /// <returns></returns>
        public virtual int JigsaWrite() { return 0; }
        /// <summary>
        /// 定制保存操作
        /// </summary>
        /// <returns></returns>
        public virtual int JigsawSave() { return 0; }
        public void PrintRefreshRes(int res)
        {
            // A 0 result prints nothing; any other code prints the manager's text for that code,
            // with third argument 0 here and 1 in PrintSaveRes.
            switch (res)
            {
                case 0:
                    {
                        return;
                    }
                default:
                    {

                        Logger.PrintError(MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MGetErrorText(ParaCaption, res, 0));
                        break;
                    }
            }
        }

        public void PrintSaveRes(int res)
        {
            // Unlike a refresh, a successful save also prints the manager's text, as a message
            // instead of an error.
            switch (res)
            {
                case 0:
                    Logger.PrintMessage(MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MGetErrorText(ParaCaption, res, 1));
                    break;
                default:
                    Logger.PrintError(MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MGetErrorText(ParaCaption, res, 1));
                    break;
            }
        }

        /// <summary>
        /// 操作先决
        /// </summary>
        /// <returns></returns>
        public bool CheckAccess()
        {
            // Relies on the ordering of M_EUSER_MODE: any mode below USER_EDIT is refused. The
            // checks run in order, and the first failure warns and returns false.
            MelraLia.M_EUSER_MODE eMode = ControllerManager.GetActiveController().UserAuthority.Authority;
            if (eMode < M_EUSER_MODE.USER_EDIT)
            {
                Logger.PrintTranslatedWarning("当前用户不包含此项操作权限!");
                return false;
            }

            // These checks ask MController directly, not the Controller object that other
            // presenters use.
            var cntlRight = MelraLia.MController.GetInstance().GetControlAuthority();
            if (cntlRight != M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
            {
                Logger.PrintTranslatedWarning("控制权不在应用软件端,不允许修改");
                return false;
            }

            var runMode = MelraLia.MController.GetInstance().GetRunMode().GetMode();
            // Only RUN_MODE_REAPPEAR is refused; every other run mode passes this check.
            if (M_RunMode.RUN_MODE_REAPPEAR == runMode)
            {
                Logger.PrintTranslatedWarning("自动模式下，操作无效");
                return false;
            }


            if (ControllerManager.GetActiveController().IsDebugging)
            {
                Logger.PrintTranslatedWarning("调试状态下，操作无效");
                return false;
            }

            var runState = MelraLia.MController.GetInstance().GetRunStatus();
            if (MControllerRunStatus.CONTROLLER_RUN_STATUS_START == runState)
            {
                Logger.PrintTranslatedWarning("程序运行中，无法进行此操作！");
                return false;
            }

            // Settings cannot be changed while the enable status is on.
            if (MelraLia.MController.GetInstance().GetEnable().GetStatus())
            {
                Logger.PrintTranslatedWarning("使能中禁止设置");
                return false;
            }

            return true;
        }
        /// <summary>
        /// 输入窗口
        /// </summary>
        public virtual void WriteData()// 主要用于为了UI可编辑处理
        {
        }
    }
}
