/*
 * Runs the login dialog against the active controller's user authority. OnViewLoad takes the
 * controller from the view, copies its current authority into CurUser and the view, and registers
 * for show/refresh; OnViewDestroyed unregisters. A login has two paths. With the factory user name
 * and the offline factory password, it turns on offline factory mode when at least one
 * MacConfigList entry is also in MacLocalList. Otherwise UserAuthority.Login decides, and CurUser
 * is read back after every login or logout.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using Braneza.DralaRaLab.BLL.Framework;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class UserLoginPresenter : Presenter<IUserLoginView>, IViewShowRefresh
    {
        public M_EUSER_MODE CurUser { get; private set; } = M_EUSER_MODE.USER_EDIT;
        public Controller Controller { get; private set; }

        public UserLoginPresenter(IUserLoginView view)
            : base(view)
        {
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
            // Controller is assigned only here, so OnLogin, OnLogout and OnModifyPassword need
            // OnViewLoad to have run first.
            Controller = View.Controller;
            CurUser = Controller.UserAuthority.Authority;
            View.UserSelected = CurUser;
            View.UpdateUserLoginState();
            AddShowRefresh(this);
        }

        public void OnLogin(object sender, EventArgs e)
        {
            //如果是厂家登录界面，则先判断是否输入了"厂家密码"
            if (View.UserMode == UserAuthority.UserNameDict[M_EUSER_MODE.USER_FACTORY])
            {
                // If the password does not match, control falls through to the normal
                // UserAuthority.Login with View.UserSelected.
                if (View.PassWord == RobotParamCommonData.OffineFactoryPassword)
                {
                    // 开启厂家权限
                    // 1. 检查配置
                    if (RobotParamCommonData.MacConfigList == null || RobotParamCommonData.MacConfigList.Count == 0)
                    {
                        Logger.LogTranslatedMessage("缺少配置，无权访问jxk");
                        View.CloseFrame();
                        return;
                    }
                    if (RobotParamCommonData.MacLocalList == null || RobotParamCommonData.MacLocalList.Count == 0)
                    {
                        Logger.LogTranslatedMessage("本机缺少配置，无权访问jxk");
                        View.CloseFrame();
                        return;
                    }
                    // Passes when any configured entry is also in the local list; for example
                    // config {A, B} and local {B} passes, while local {C} closes the frame with a
                    // log message.
                    if (!RobotParamCommonData.MacConfigList.Exists(p => RobotParamCommonData.MacLocalList.Contains(p)))
                    {
                        Logger.LogTranslatedMessage("无权访问jxk");
                        View.CloseFrame();
                        return;
                    }
                    // Factory mode is turned on here without UserAuthority.Login, so
                    // Controller.UserAuthority.Authority and CurUser stay as they were.
                    RobotParamCommonData.IsOffineFactoryOn = true;
                    IMainViewPresenterService mainViewPresenterService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
                    mainViewPresenterService?.SetUserModeImg(UserAuthority.UserNameDict[M_EUSER_MODE.USER_FACTORY]);
                    View.SetRobotLibButtonVisible(true);
                    View.CloseFrame();
                    return;
                }
            }
            bool result = Controller.UserAuthority.Login(View.UserSelected, View.PassWord);
            // Read back even when Login returns false, so the view always shows the controller's
            // current authority.
            CurUser = Controller.UserAuthority.Authority;
            View.UpdateUserLoginState();
            if (result)
            {
                // A successful normal login turns offline factory mode off and hides the robot
                // library button that the factory path shows.
                RobotParamCommonData.IsOffineFactoryOn = false;
                View.SetRobotLibButtonVisible(false);
                View.CloseFrame();
            }
        }

        public void OnLogout(object sender, EventArgs e)
        {
            Controller.UserAuthority.Logout();
            CurUser = Controller.UserAuthority.Authority;
            View.UpdateUserLoginState();
        }

        public void OnModifyPassword(object sender, EventArgs e)
        {
            // Only the manager authority may change passwords; any other authority gets a warning
            // and nothing is sent.
            if (Controller.UserAuthority.Authority != M_EUSER_MODE.USER_MANAGE)
            {
                Braneza.DralaRaLab.BLL.Log.Logger.PrintTranslatedWarning("请先登录至管理员权限再修改密码！");
                return;
            }
            // Only lengths are checked here: both the new and the confirmation password must be
            // exactly 6 characters, so "12345" is rejected before ModifyPassword is called.
            if (View.NewPassWord.Length != 6 ||
                View.ValidPassWord.Length != 6)
            {
                Braneza.DralaRaLab.BLL.Log.Logger.PrintTranslatedWarning("请输入六位数字密码！");
                return;
            }
            Controller.UserAuthority.ModifyPassword(View.UserSelected, View.OldPassWord, View.NewPassWord, View.ValidPassWord);
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            RemoveShowRefresh(this);
        }

        public void OnFindOldPassword(object sender, EventArgs e)
        {
            // Passed by ref so FindOldPassword can hand back the recovered password; it is shown
            // only when the call returns 0.
            String CurUserPassword = "111111";
            M_EUSER_MODE userType = View.UserSelected;

            // Return codes other than -1, -14, -11 and 0 match no case and give no message.
            switch (MController.GetInstance().FindOldPassword(userType, View.backupPassword, ref CurUserPassword))
            {
                case -1://控制器未连接
                    {
                        Logger.PrintTranslatedMessage("设备不在线！");
                        break;
                    }
                case -14://当前权限不允许找回密码
                    {
                        Logger.PrintTranslatedMessage("当前权限不允许找回密码！");
                        break;
                    }
                case -11://备用密码错误
                    {
                        Logger.PrintTranslatedMessage("备用密码错误！");
                        break;
                    }
                case 0:
                    {
                        Logger.PrintTranslatedMessage("找回旧密码成功！");
                        View.ShowOldPassword(CurUserPassword);
                        break;
                    }
            }
        }
    }
}
