/*
 * Checks and changes a user's permission level against one controller's system configuration.
 * Login and WithdrawalPermission both send the mode and password to the controller. ModifyPassword
 * reads the stored password, validates the inputs, then writes the new one. The current level
 * lives in Authority, whose setter also updates the main view's mode label. WithdrawalAuthority
 * holds a separate result that never touches Authority or the view.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;
using static Braneza.DralaRaLab.BLL.Core.Command;


namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class UserAuthority
    {
        /// <summary>
        /// Display name to mode. UserNameDict below is the reverse. Both hold only the same three
        /// modes, so USER_UNKNOW has no display name.
        /// </summary>
        public static readonly Dictionary<string, MelraLia.M_EUSER_MODE> UserDict = new Dictionary<string, MelraLia.M_EUSER_MODE>()
        {
            { "用户权限".GTR(),MelraLia.M_EUSER_MODE.USER_CUSTOMER},
            { "管理员权限".GTR(),MelraLia.M_EUSER_MODE.USER_MANAGE},
            { "厂家权限".GTR(),MelraLia.M_EUSER_MODE.USER_FACTORY},
        };
        public static readonly Dictionary<MelraLia.M_EUSER_MODE, string> UserNameDict = new Dictionary<MelraLia.M_EUSER_MODE, string>()
        {
            { MelraLia.M_EUSER_MODE.USER_CUSTOMER, "用户权限".GTR()},
            { MelraLia.M_EUSER_MODE.USER_MANAGE, "管理员权限".GTR()},
            { MelraLia.M_EUSER_MODE.USER_FACTORY, "厂家权限".GTR()},
        };

        private readonly string _sysConfigPathCode;

        /// <summary>
        /// Customer level until a login succeeds.
        /// </summary>
        private MelraLia.M_EUSER_MODE _authority = MelraLia.M_EUSER_MODE.USER_CUSTOMER;

        private Controller Controller { get; set; }

        public UserAuthority(Controller controller)
        {
            Controller = controller;
            // Computed once from the controller's PathCode and the SYS_CONFIG item type. Every
            // command and data call in this class targets this path.
            _sysConfigPathCode = GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
        }

        public MelraLia.M_EUSER_MODE Authority
        {
            get => _authority;
            set
            { 
                // The field is written before the presenter update, so the new mode holds even if
                // that update throws. For example, assigning USER_UNKNOW makes UserNameDict throw
                // KeyNotFoundException, which the catch swallows.
                _authority = value;
                try
                {
                    var mainPresenter = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
                    if (mainPresenter != null) mainPresenter.ShowUserModeStr = UserNameDict[value];
                }
                catch (Exception)
                {
                    // ignored
                }
            }
        }

        public bool Login(MelraLia.M_EUSER_MODE authority, string password)
        {
            MelraLia.M_USER_PWD userPassword = new MelraLia.M_USER_PWD
            {
                eUserMode = authority,
                Pwd = password
            };
            // Any nonzero result counts as a failed login.
            var send = SendCommand(_sysConfigPathCode, 8193, userPassword);
            if (send != 0)
            {
                Logger.PrintMessage("登录失败，用户模式切换到了{0}".GTR().Replace("{0}",UserNameDict[MelraLia.M_EUSER_MODE.USER_CUSTOMER]));
                // A failed login does not keep the previous mode; it drops to customer level.
                Authority = MelraLia.M_EUSER_MODE.USER_CUSTOMER;
                return false;
            }
            // Set before logging and refreshing, so the message shows the new name and the view
            // refresh sees the new mode.
            Authority = authority;
            Logger.PrintMessage("用户模式切换到了{0}".GTR().Replace("{0}", UserNameDict[Authority]));
            var mainview = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            mainview.ViewShowRefresh(Controller, 1u);
            return true;
        }

        public bool Logout()
        {
            // 改为用户级别的登陆 密码 为 000000
            Login(MelraLia.M_EUSER_MODE.USER_CUSTOMER, "000000");
            // Returns true whatever the Login result was.
            return true;
        }

        /// <summary>
        /// 修改用户登陆密码
        /// </summary>
        /// <param name="authority">用户级别</param>
        /// <param name="oldPassword">原密码</param>
        /// <param name="newPassword">新密码</param>
        /// <param name="validPassword">确认密码</param>
        /// <returns></returns>
        public bool ModifyPassword(MelraLia.M_EUSER_MODE authority,string oldPassword, string newPassword, string validPassword)
        {
            // Checked before contacting the controller, so an unchanged password costs no read.
            // Old "abc" with new "abc" returns false here.
            if (oldPassword == newPassword)
            {
                Logger.PrintTranslatedMessage("密码未改变，修改密码操作无效");
                return false;
            }

            MelraLia.M_USER_PWD user_Pwd = new MelraLia.M_USER_PWD();
            // Placeholder that GetData replaces through ref. It is cast to M_USER_PWD once the
            // read succeeds.
            object userPwd = new object();
            user_Pwd.eUserMode = authority;
            // user_Pwd carries only the mode, which selects whose stored record is read.
            int errCode1 = GetData(_sysConfigPathCode, (uint)ePathCodeSuffix.SCPS_USERINFO, ref userPwd, user_Pwd);
            if (errCode1 != 0)
            {
                Logger.PrintTranslatedMessage("验证旧密码失败");
                return false;
            }
            else
            {
                MelraLia.M_USER_PWD user_Pwd_Valid = (MelraLia.M_USER_PWD)userPwd;
                if (user_Pwd_Valid.Pwd != oldPassword)
                {
                    Logger.PrintTranslatedMessage("验证旧密码失败");
                    return false;
                }
                if (newPassword != validPassword)
                {
                    Logger.PrintTranslatedMessage("新密码与确认密码不一致");
                    return false;
                }
                // Checked after the confirmation match. With new and confirm both "", the check
                // above passes and the password is rejected here.
                if (newPassword == "")
                {
                    Logger.PrintTranslatedMessage("新密码不能为空");
                    return false;
                }

                user_Pwd.eUserMode = authority;
                user_Pwd.Pwd = newPassword;
                // Written only after every check passes, with the same mode that was read.
                int errCode2 = SetData(_sysConfigPathCode, (uint)ePathCodeSuffix.SCPS_USERINFO, user_Pwd);
                if (errCode2 != 0)
                {
                    Logger.PrintTranslatedMessage("设置用户密码操作失败");
                    return false;
                }
                Logger.PrintMessage("{0}，".Replace("{0}", UserNameDict[authority]).GTR() + "修改密码成功".GTR());
                return true;
            }
        }
        /// <summary>
        /// Separate from Authority. It starts as USER_UNKNOW and records the level granted by
        /// WithdrawalPermission.
        /// </summary>
        private MelraLia.M_EUSER_MODE withdrawalAuthority = MelraLia.M_EUSER_MODE.USER_UNKNOW;
        public MelraLia.M_EUSER_MODE WithdrawalAuthority
        {
            get => withdrawalAuthority;
            set => withdrawalAuthority = value;
        }

        public bool WithdrawalPermission(MelraLia.M_EUSER_MODE authority, string password)
        {
            MelraLia.M_USER_PWD user_Pwd = new MelraLia.M_USER_PWD()
            {
                eUserMode = authority,
                Pwd = password
            };

            // Same command as Login, but the outcome only sets WithdrawalAuthority. A failure
            // resets it to USER_UNKNOW, and neither the view nor Authority changes.
            int errCode = SendCommand(_sysConfigPathCode, 8193, user_Pwd);
            if (errCode != 0)
            {
                WithdrawalAuthority = MelraLia.M_EUSER_MODE.USER_UNKNOW;
                return false;
            }
            WithdrawalAuthority = authority;
            return true;
        }
    }
}
