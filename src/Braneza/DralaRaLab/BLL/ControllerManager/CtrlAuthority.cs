/*
 * Manages which device holds control of the robot controller and switches it. It reads the current
 * authority from the controller's system configuration, writes new values, and keeps a local copy
 * that also drives the main view's label. SetAuthority is the manual path: it runs base checks,
 * picks a branch from the current and target authority, and for most changes calls WriteChange,
 * SaveFlieCommand, WaitCanWriteAndSaveParam and InitDataRead, then WaitChangeFinish.
 * WaitChangeFinish polls GetAuthority until the controller reports the target. The auto-only
 * remote I/O choice is written as plain remote I/O plus a sub-mode, and GetAuthority folds the two
 * back into one value. SetAuthorityAuto only updates local state and the UI, and the two static
 * tables map authorities to display names and back.
 */
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 控制权相关定义 
    /// </summary>
    public class CtrlAuthority
    {
        /// <summary>
        /// 新版本控制器Virsion号
        /// </summary>
        const int VIRSION_25 = 2;

        /// <summary>
        /// Local copy of the controller's authority; assign it through Authority rather than
        /// directly so the main view label is refreshed too.
        /// </summary>
        private MelraLia.M_CTL_AUTHORITY _authority;

        /// <summary>
        /// Set to true by SetAuthority once CheckBaseRights passes, whether or not the switch then
        /// succeeds; nothing in this class sets it back to false.
        /// </summary>
        public bool IsManualSetAuthority;

        public Controller Controller { get; set; }

        /// <summary>
        /// Only stores the controller; no controller read happens until GetAuthority or
        /// SetAuthority runs, so Authority starts at the default value of M_CTL_AUTHORITY.
        /// </summary>
        public CtrlAuthority(Controller controller)
        {
            Controller = controller;
        }

        public MelraLia.M_CTL_AUTHORITY Authority
        {
            get { return _authority; }
            // Every assignment pushes the display name to the main view presenter, including each
            // one made inside GetAuthority while WaitChangeFinish polls. A value missing from
            // CtrlAuthorityNameDict throws KeyNotFoundException, which the empty catch swallows:
            // the field is still updated but the label keeps its old text. The same catch absorbs
            // any failure from the service lookup.
            set
            {
                _authority = value;

                try
                {
                    var w =
                            ServiceLocator.Instance().GetService<IMainViewPresenterService>();

                    if (w != null)
                        w.ShowCtrlAuthorityStr = CtrlAuthorityNameDict[value];
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// 获取当前控制权
        /// </summary>
        /// <returns></returns>
        public M_CTL_AUTHORITY GetAuthority()
        {
            // GetData fills this by reference; the placeholder only satisfies the ref parameter.
            object data = new object();
            int result = Command.GetData(SysConfigPathCode(), (uint)SystemConfigParaType.CONTROL_AUTHORITY, ref data);

            // On a failed read the cached Authority is left unchanged and AUTHORITY_CTL_NULL is
            // returned, which WaitChangeFinish treats as not yet switched.
            if (result != 0)
            {
                Logger.PrintTranslatedMessage("获取当前控制权失败");

                return M_CTL_AUTHORITY.AUTHORITY_CTL_NULL;
            }

            // The boxed result is unboxed as short and then cast to the enum.
            M_CTL_AUTHORITY vAuthority = (M_CTL_AUTHORITY)((short)data);

            if (M_CTL_AUTHORITY.AUTHORITY_RMT_IO == vAuthority)      //IO模式存在区分手/自动和手动/自动两种控制权
            {
                // After a 100 ms pause the sub-mode is read through MController. ONLYAUTO turns
                // plain RMT_IO into AUTHORITY_RMT_IO_AUTO, and any other sub-mode leaves RMT_IO as
                // is. Example: the controller reports RMT_IO with sub-mode ONLYAUTO, so this
                // returns RMT_IO_AUTO. That lets WaitChangeFinish match an RMT_IO_AUTO target even
                // though SetAuthority wrote RMT_IO.
                Thread.Sleep(100);

                MRmtIoSubMode rAuthoritySubMode = MRmtIoSubMode.AUTO_AND_MANUAL;

                rAuthoritySubMode = (MRmtIoSubMode)MController.GetInstance().GetRmtIoSubMode();
                if (MRmtIoSubMode.ONLYAUTO == rAuthoritySubMode)
                {
                    vAuthority = M_CTL_AUTHORITY.AUTHORITY_RMT_IO_AUTO;
                }
            }
            // Every successful read updates the cached Authority and the view label, including
            // each poll in WaitChangeFinish.
            Authority = vAuthority;

            return vAuthority;
        }

        #region 工位预约速度
        /// <summary>
        /// 获取工位预约速度
        /// </summary>
        /// <returns></returns>
        public bool GetStationBookSpeed(ref int speed)
        {
            // Returns false without touching speed when disconnected or when the read fails, so
            // the caller's variable keeps its previous value.
            if (!Controller.IsConnected()) return false;

            object data = new object();
            int result = Command.GetData(SysConfigPathCode(),
                        M_MEMBER_ID.ID_SYS_CONFIG_REMOTE_CTRL_WORK_STATION_SPEED, ref data);

            if (result != 0)
            {
                Logger.PrintTranslatedMessage("获取工位预约速度失败");
                return false;
            }

            speed = (int)data;

            return true;
        }
        /// <summary>
        /// 设置工位预约速度
        /// </summary>
        /// <returns></returns>
        public bool SetStationBookSpeedNoSave(int speed)
        {
            // Writes through the authority-change member ID, not the config member that
            // GetStationBookSpeed reads. Nothing is saved here; SetAuthority follows this call
            // with SaveFlieCommand.
            int result = Command.SetData(SysConfigPathCode(),
                        M_MEMBER_ID.ID_CTL_AUTHORITY_SET_WORK_STATION_SPEED, speed);

            if (result != 0)
            {
                Logger.PrintTranslatedMessage("控制权切换失败，未能成功设定工位预约速度");
                return false;
            }

            Logger.PrintMessage(string.Format(DTOTools.GTR("速度设置({0})"), speed));

            return true;
        }
        #endregion

        #region 辅助函数
        /// <summary>
        /// 系统模块pathcode
        /// </summary>
        /// <returns></returns>
        private string SysConfigPathCode()
        {
            // Rebuilt from Controller.PathCode on each call, so it follows whichever controller is
            // assigned at that moment.
            return Command.GetItemPathCode(Controller.PathCode, M_ITEM.ID_SYS);
        }

        /// <summary>
        /// 检查IO配置是否正确
        /// </summary>
        /// <returns></returns>
        public bool CheckIoConfigIsOk()
        {
            // Returns true as soon as any mapped slot is found; every other path, including an
            // exception, ends in false.
            try
            {
                if (!Controller.IsConnected()) return false;

                string pathCodeSys;
                string pathCodeRack;
                string pathCodeSlave;

                // The path is built in three levels: the system item, the CLB_MCU rack under it,
                // then the ETH_A1 slave under that. Both I/O maps are read from the slave.
                pathCodeSys = Command.GetItemPathCode(Controller.PathCode, M_ITEM.ID_SYS);
                pathCodeRack = Command.GetItemPathCode(pathCodeSys, M_ITEM.CLB_MCU);
                pathCodeSlave = Command.GetItemPathCode(pathCodeRack, M_ITEM.ETH_A1);

                //获取输入I/O配置
                object data = new object();
                int result = Command.GetData(pathCodeSlave,
                    M_MEMBER_ID.ID_ETHERCAT_MASTER_PRODUCT_IO_MAP, ref data);

                if (result != 0)
                {
                    Logger.PrintTranslatedMessage("获取输入I/O配置失败");
                    return false;
                }

                // 'as' yields null when the result is not an M_IOMapInfo; the null check below
                // turns that into false.
                M_IOMapInfo nInfo = data as M_IOMapInfo;

                //获取输出I/O配置
                data = new object();
                result = Command.GetData(pathCodeSlave,
                    M_MEMBER_ID.ID_ETHERCAT_MASTER_PROGRAM_IO_MAP, ref data);

                if (result != 0)
                {
                    Logger.PrintTranslatedMessage("获取输出I/O配置失败");
                    return false;
                }

                M_IOMapInfo mInfo = data as M_IOMapInfo;

                if (null == nInfo || null == mInfo) return false;

                // Scans the first seven input slots, then the first six output slots; any entry
                // other than -1 counts as configured. Example: all inputs at -1 and output slot 2
                // holding 5 gives true; all thirteen at -1 gives false.
                for (int i = 0; i < 7; i++)
                {
                    if (nInfo.IOIndex[i] != -1)
                    {
                        return true;
                    }
                }

                for (int i = 0; i < 6; i++)
                {
                    if (mInfo.IOIndex[i] != -1)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return false;
        }

        /// <summary>
        /// 检查ModbusTCP和Modbus-RTU是否激活一个
        /// </summary>
        /// <returns></returns>
        private bool CheckModbusConfigIsOk()
        {
            // Both reads must succeed, or the method returns false before the activity test. At
            // least one of the two must then report sts equal to 1. Example: TCP sts 0 with RTU
            // sts 1 passes; both 0 logs the setup hint and returns false.
            if (!Controller.IsConnected()) return false;

            //Modbus TCP配置
            M_MODBUS_TCP_PARA modbusTcpPara = new M_MODBUS_TCP_PARA();
            int result = Controller.ModbusSlaveManager.GetModbusTcpInfo(ref modbusTcpPara);
            bool tcp_sts = (modbusTcpPara.sts == 1);

            if (result != 0)
            {
                Logger.PrintTranslatedError("获取Modbus TCP配置失败");

                return false;
            }

            //Modbus RTU配置
            M_MODBUS_RTU_PARA ModbusRtuPara = new M_MODBUS_RTU_PARA();
            result = Controller.ModbusSlaveManager.GetModbusRtuInfo(ref ModbusRtuPara);
            bool rtu_sts = (ModbusRtuPara.sts == 1);

            if (result != 0)
            {
                Logger.PrintTranslatedError("获取Modbus-RTU配置失败");

                return false;
            }

            if (!(rtu_sts || tcp_sts))
            {
                Logger.PrintTranslatedWarning("Modbus功能尚未打开，可到控制器->控制器参数配置->外设配置->Modbus设置中进行设置");

                return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// 设置控制权
        /// </summary>
        /// <param name="authority"></param>
        /// <param name="closeView"></param>
        /// <param name="speed"></param>
        /// <returns></returns>
        public bool SetAuthority(M_CTL_AUTHORITY authority,ref bool closeView,int speed=0)
        {
            // CheckBaseRights may show a dialog, stop a running program and wait up to a minute,
            // so it runs before any state is changed.
            if (!CheckBaseRights(authority)) return false;

            IsManualSetAuthority = true;

            // closeView starts as true. Only the same-remote-authority branch and the
            // forbidden-switch branch set it to false; early returns from checks leave it true.
            closeView = true;

            //当前控制权与目标控制权均为DralaRaLab，表示前后控制权不变
            if (authority == Authority && authority == M_CTL_AUTHORITY.AUTHORITY_TEACHPAD) return true;

            #region 控制权变更处理
            // Teach pad to InoRobShop or remote Ethernet. The branch checks the project, then
            // writes the authority, saves, waits on the save flag, reloads controller data and
            // polls until the controller reports the target.
            if ((Authority == M_CTL_AUTHORITY.AUTHORITY_TEACHPAD) && ((authority == M_CTL_AUTHORITY.AUTHORITY_INOROBSHOP) ||
                (authority == M_CTL_AUTHORITY.AUTHORITY_RMT_ETHERNET)))
            {
                if (!CheckAuthorityFromTeachPadToOthers()) return false;

                #region new function
                if (!Controller.ConfirmControllerProjectParsed())
                {
                    Logger.PrintTranslatedError("切换控制权失败");

                    return false;
                }

                if (!Controller.ConfirmCanWriteAndSaveParamFlag()) return false;

                if (!WriteChange(authority)) return false;

                Controller.SaveFlieCommand();

                Controller.WaitCanWriteAndSaveParam();

                MController.GetInstance().InitDataRead();

                if (!WaitChangeFinish(authority)) return false;

                closeView = true; 

                #endregion
            }
            else if ((Authority == M_CTL_AUTHORITY.AUTHORITY_TEACHPAD) && 
                (authority == M_CTL_AUTHORITY.AUTHORITY_RMT_IO || authority == M_CTL_AUTHORITY.AUTHORITY_RMT_IO_AUTO || 
                authority == M_CTL_AUTHORITY.AUTHORITY_RMT_MODBUS))
            {
                // Teach pad to a remote unit mode. Remote I/O needs the robot's I/O settings to
                // report RemoteIOThreshold, and Modbus needs TCP or RTU active. The sub-mode is
                // sent first, then the authority and station speed, then the save.
                if (!CheckAuthorityFromTeachPadToOthers()) return false;

                #region new function
                if (!Controller.ConfirmControllerProjectParsed())
                {
                    Logger.PrintTranslatedError("切换控制权失败");

                    return false;
                }

                if (authority == M_CTL_AUTHORITY.AUTHORITY_RMT_IO || authority == M_CTL_AUTHORITY.AUTHORITY_RMT_IO_AUTO)
                {
                    if (!Controller.RobotCollect.CurrentRobot.GetIoSettingsParam().RemoteIOThreshold)
                    {
                        Logger.PrintTranslatedMessage("未配置I/O映射关系，无法切换到远程I/O模式");

                        return false;
                    }
                }

                if(authority == M_CTL_AUTHORITY.AUTHORITY_RMT_MODBUS)
                {
                    if (!CheckModbusConfigIsOk())
                    {
                        Logger.PrintTranslatedMessage("Modbus-RTU或TCP应至少激活一个，无法切换到远程Modbus模式");

                        return false;
                    }
                }

                if (!Controller.ConfirmCanWriteAndSaveParamFlag()) return false;

                // RMT_IO_AUTO is written as RMT_IO; the auto-only choice travels as the sub-mode
                // sent below, and GetAuthority maps it back.
                M_CTL_AUTHORITY writeIoAuthority =
                    authority == M_CTL_AUTHORITY.AUTHORITY_RMT_IO_AUTO
                    ? M_CTL_AUTHORITY.AUTHORITY_RMT_IO : authority;

                MRmtIoSubMode authoritySubMode = MRmtIoSubMode.AUTO_AND_MANUAL;

                //单元子模式下发
                int rc_version_big = 0;
                int rc_version_mid = 0;
                int rc_version_small = 0;

                // The sub-mode is sent only when the version read returns 0 and the version is at
                // least 4.24.2. Examples: 4.24.1 fails, while 4.24.2, 4.25.0 and 5.0.0 pass. On
                // older versions or a failed read, both the write and the later readback check are
                // skipped.
                int ret = MController.GetInstance().GetRcVersionNum(ref rc_version_big,
                    ref rc_version_mid, ref rc_version_small);

                bool IsSupportIOAndAutoAvailable = (rc_version_big > 4 || (rc_version_big == 4 && rc_version_mid > 24)
                || (rc_version_big == 4 && rc_version_mid == 24 && rc_version_small >= 2));

                if ((0 == ret) && IsSupportIOAndAutoAvailable)
                {
                    int setRetrunValue = 0;

                    // A Modbus target matches neither case, so setRetrunValue stays 0 and no
                    // sub-mode is written.
                    if (M_CTL_AUTHORITY.AUTHORITY_RMT_IO == authority)
                    {
                        authoritySubMode = MRmtIoSubMode.AUTO_AND_MANUAL;
                        setRetrunValue = MController.GetInstance().GetControlAuthorityObject().MWriteRmtIoSubMode(authoritySubMode);
                    }
                    else if(M_CTL_AUTHORITY.AUTHORITY_RMT_IO_AUTO == authority)
                    {
                        authoritySubMode = MRmtIoSubMode.ONLYAUTO;
                        setRetrunValue = MController.GetInstance().GetControlAuthorityObject().MWriteRmtIoSubMode(authoritySubMode);
                    }

                    if (setRetrunValue != 0)
                    {
                        Logger.PrintTranslatedError("下发远程I/O单元子模式参数失败");

                        return false;
                    }
                }

                if (!WriteChange(writeIoAuthority)) return false;

                // The speed is written after the authority, so a single SaveFlieCommand follows
                // both writes; the 100 ms pause comes before that save.
                SetStationBookSpeedNoSave(speed);

                Thread.Sleep(100);

                Controller.SaveFlieCommand();

                //文件写入完成，下面不必再保存参数,参数写入警戒会一直等下去
                Controller.WaitCanWriteAndSaveParam();

                Thread.Sleep(500);

                MController.GetInstance().InitDataRead();

                // The target here may be RMT_IO_AUTO even though RMT_IO was written. GetAuthority
                // turns RMT_IO plus the ONLYAUTO sub-mode back into RMT_IO_AUTO, so the comparison
                // can match.
                if (!WaitChangeFinish(authority)) return false;

                // Reads the sub-mode back and fails if it differs from the one sent. For a Modbus
                // target the inner test skips this check.
                if ((0 == ret) && IsSupportIOAndAutoAvailable)
                {
                    if (M_CTL_AUTHORITY.AUTHORITY_RMT_IO == authority || M_CTL_AUTHORITY.AUTHORITY_RMT_IO_AUTO == authority)
                    {
                        MRmtIoSubMode rAuthoritySubMode = MRmtIoSubMode.AUTO_AND_MANUAL;

                        rAuthoritySubMode = (MRmtIoSubMode)MController.GetInstance().GetRmtIoSubMode();
                        if (rAuthoritySubMode != authoritySubMode)
                        {
                            Logger.PrintTranslatedError("远程I/O单元子模式未设置成功");

                            return false;
                        }
                    }
                }

                closeView = true; 
                #endregion
            }
            else if (Authority != M_CTL_AUTHORITY.AUTHORITY_TEACHPAD && 
                authority == M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
            {
                #region new function
                // Any other authority returning to the teach pad. There are no project or I/O
                // checks, only write, save, reload and wait.
                if (!Controller.ConfirmCanWriteAndSaveParamFlag()) return false;

                if (!WriteChange(authority)) return false;

                Controller.SaveFlieCommand();

                Controller.WaitCanWriteAndSaveParam();

                MController.GetInstance().InitDataRead();

                if (!WaitChangeFinish(authority)) return false;

                closeView = true; 
                #endregion
            }
            else if (Authority == authority && 
                (authority == M_CTL_AUTHORITY.AUTHORITY_RMT_IO || authority == M_CTL_AUTHORITY.AUTHORITY_RMT_IO_AUTO || 
                authority == M_CTL_AUTHORITY.AUTHORITY_RMT_MODBUS))
            {
                //inoroboshop点位离线情况下连接配方文件，工位预约速度丢失
                #region new function
                if (!Controller.ConfirmCanWriteAndSaveParamFlag()) return false;

                // Re-selecting the current remote mode only rewrites the station speed and saves
                // it. There is no WriteChange or InitDataRead, and the method returns here with
                // closeView false, skipping the UI updates below.
                SetStationBookSpeedNoSave(speed);

                Thread.Sleep(100);

                Controller.SaveFlieCommand();

                if (!WaitChangeFinish(authority)) return false;

                closeView = false;
                return true;
                #endregion
            }
            else if ((Authority == M_CTL_AUTHORITY.AUTHORITY_RMT_IO || Authority == M_CTL_AUTHORITY.AUTHORITY_RMT_IO_AUTO) && 
                (authority == M_CTL_AUTHORITY.AUTHORITY_RMT_IO || authority == M_CTL_AUTHORITY.AUTHORITY_RMT_IO_AUTO) && 
                Authority != authority)
            {
                // Switching between the two remote I/O variants changes only the sub-mode. The
                // stored authority stays RMT_IO, so no WriteChange is sent, and here the sub-mode
                // is written without the version check used in the teach-pad branch.
                if (!Controller.ConfirmControllerProjectParsed())
                {
                    Logger.PrintTranslatedError("切换控制权失败");

                    return false;
                }

                if (!Controller.ConfirmCanWriteAndSaveParamFlag()) return false;

                //单元子模式下发
                MRmtIoSubMode authoritySubMode = MRmtIoSubMode.AUTO_AND_MANUAL;
                if (authority == M_CTL_AUTHORITY.AUTHORITY_RMT_IO)
                {
                    authoritySubMode = MRmtIoSubMode.AUTO_AND_MANUAL;
                }
                else if (authority == M_CTL_AUTHORITY.AUTHORITY_RMT_IO_AUTO)
                {
                    authoritySubMode = MRmtIoSubMode.ONLYAUTO;
                }

                int setRetrunValue = MController.GetInstance().GetControlAuthorityObject().
                    MWriteRmtIoSubMode(authoritySubMode);
                if (setRetrunValue != 0)
                {
                    Logger.PrintTranslatedError("下发远程I/O单元子模式参数失败");

                    return false;
                }

                SetStationBookSpeedNoSave(speed);

                Thread.Sleep(100);

                Controller.SaveFlieCommand();

                //文件写入完成，下面不必再保存参数,参数写入警戒会一直等下去
                Controller.WaitCanWriteAndSaveParam();

                MController.GetInstance().InitDataRead();

                // GetAuthority reports the new sub-mode as RMT_IO or RMT_IO_AUTO, so this poll
                // sees the change; the readback below then compares the raw sub-mode too.
                if (!WaitChangeFinish(authority)) return false;

                //判断是否切换到目标控制权下远程I/O单元子模式
                MRmtIoSubMode rAuthoritySubMode = MRmtIoSubMode.AUTO_AND_MANUAL;

                rAuthoritySubMode = (MRmtIoSubMode)MController.GetInstance().GetRmtIoSubMode();
                if (rAuthoritySubMode != authoritySubMode)
                {
                    Logger.PrintTranslatedError("远程I/O单元子模式未设置成功");

                    return false;
                }

                closeView = true;
            }          
            else if (Authority != M_CTL_AUTHORITY.AUTHORITY_TEACHPAD && 
                authority != M_CTL_AUTHORITY.AUTHORITY_TEACHPAD && 
                Authority != authority)
            {
                // Reached for any other pair of different non-teach-pad authorities, such as
                // InoRobShop to remote Modbus. Pairs that no branch matches, such as re-selecting
                // InoRobShop or moving from the teach pad to AUTHORITY_CTL_NULL, write nothing and
                // fall through to the success path below.
                Logger.PrintTranslatedMessage("禁止非DralaRaLab控制权之间切换");

                closeView = false;
                return false;
            }
            #endregion
            // Assigned here even though WaitChangeFinish already cached it, so the fall-through
            // cases also update the local value and label.
            Authority = authority;

            Logger.PrintMessage(string.Format(DTOTools.GTR("切换控制权到 {0} 成功"), CtrlAuthorityNameDict[authority]));

            var presenter =
                ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            // The menu strategy depends on run mode: 1 picks the debug strategy, 2 the run
            // strategy, and any other value leaves the menus unchanged. A remote target gets the
            // UnCtrlAuthority strategies; the teach pad gets the ChangeToHaveCtrlAuthority ones.
            presenter.ViewShowRefresh(Controller, 2);
            var mode = Controller.RunMode();
            if (authority != M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
            {
                if (mode == 1)
                    presenter.UpdateUiShowingStrategy("DebugUnCtrlAuthorityMenuStrategy");
                else if (mode == 2)
                    presenter.UpdateUiShowingStrategy("RunUnCtrlAuthorityMenuStrategy");

                // When ConfirmNeedSync(false) returns false, the sync warning naming the new
                // holder is logged.
                if (!Controller.ConfirmNeedSync(false))
                {
                    Logger.PrintWarning(string.Format(DTOTools.GTR("控制权已切换到{0}，为保证工程一致，请同步工程"), 
                        CtrlAuthorityNameDict[authority]));
                }
            }
            else
            {
                if (mode == 1)
                {
                    presenter.UpdateUiShowingStrategy("DebugChangeToHaveCtrlAuthorityMenuStrategy");
                }
                else if (mode == 2)
                {
                    presenter.UpdateUiShowingStrategy("RunChangeToHaveCtrlAuthorityMenuStrategy");
                }
                Logger.PrintTranslatedWarning("控制权已切换到DralaRaLab，为保证工程一致，请同步工程");

                //优化，切控制权给inoroboshop后，记录当前工程数据，以便工程比较
                MController.GetInstance().InitDataRead();
                // Returning to the teach pad reloads controller data and marks every item of the
                // default project as needing sync.
                Controller.GetDefaultRcProject().SetAllItemsNeedSync();
            }

            return true;
        }

        /// <summary>
        /// 设置控制权自动切换模式
        /// 用于robocollaborator连接时自动设置控制权
        /// </summary>
        /// <param name="authority"></param>
        /// <returns></returns>
        public bool SetAuthorityAuto(M_CTL_AUTHORITY authority)
        {
            //当前控制权与目标控制权均为DralaRaLab，表示前后控制权不变
            if (authority == Authority && authority == M_CTL_AUTHORITY.AUTHORITY_TEACHPAD) return true;

            // No checks, dialogs or controller writes happen here. The value is only cached
            // locally and the UI is updated as at the end of SetAuthority; IsManualSetAuthority is
            // left untouched.
            Authority = authority;

            var presenter =
                ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            presenter.ViewShowRefresh(Controller, 2);
            var mode = Controller.RunMode();
            if (authority != M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
            {
                if (mode == 1)
                    presenter.UpdateUiShowingStrategy("DebugUnCtrlAuthorityMenuStrategy");
                else if (mode == 2)
                    presenter.UpdateUiShowingStrategy("RunUnCtrlAuthorityMenuStrategy");

                if (!Controller.ConfirmNeedSync(false))
                {
                    Logger.PrintWarning(string.Format(DTOTools.GTR("控制权已切换到{0}，为保证工程一致，请同步工程"), 
                        CtrlAuthorityNameDict[authority]));
                }
            }
            else
            {
                if (mode == 1)
                {
                    presenter.UpdateUiShowingStrategy("DebugChangeToHaveCtrlAuthorityMenuStrategy");
                }
                else if (mode == 2)
                {
                    presenter.UpdateUiShowingStrategy("RunChangeToHaveCtrlAuthorityMenuStrategy");
                }
                Logger.PrintTranslatedWarning("控制权已切换到DralaRaLab，为保证工程一致，请同步工程");

                //优化，切控制权给inoroboshop后，记录当前工程数据，以便工程比较
                MController.GetInstance().InitDataRead();
                Controller.GetDefaultRcProject().SetAllItemsNeedSync();
            }

            return true;
        }
        #region 辅助函数
        /// <summary>
        /// Maps display names to authorities and is the inverse of CtrlAuthorityNameDict, so a new
        /// authority needs an entry in both. The GTR keys are computed once, when the class's
        /// static fields are initialized.
        /// </summary>
        public readonly static Dictionary<string, M_CTL_AUTHORITY> CtrlAuthorityDict = new Dictionary<string, M_CTL_AUTHORITY>()
        {
            { "DralaRaLab", M_CTL_AUTHORITY.AUTHORITY_TEACHPAD },
            { "InoRobShop", M_CTL_AUTHORITY.AUTHORITY_INOROBSHOP },
            { "远程以太网客户端".GTR(), M_CTL_AUTHORITY.AUTHORITY_RMT_ETHERNET },
            { "远程I/O单元(自动与手动模式下均生效)".GTR(), M_CTL_AUTHORITY.AUTHORITY_RMT_IO },
            { "远程Modbus单元".GTR(), M_CTL_AUTHORITY.AUTHORITY_RMT_MODBUS },
            { "远程I/O单元(仅自动模式下生效)".GTR(), M_CTL_AUTHORITY.AUTHORITY_RMT_IO_AUTO },
            { "未知".GTR(), M_CTL_AUTHORITY.AUTHORITY_CTL_NULL }
        };

        /// <summary>
        /// Used by the Authority setter and by log messages; looking up a value not listed here
        /// throws.
        /// </summary>
        public readonly static Dictionary<MelraLia.M_CTL_AUTHORITY, string> CtrlAuthorityNameDict = new Dictionary<MelraLia.M_CTL_AUTHORITY, string>()
        {
            { MelraLia.M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, "DralaRaLab" },
            { MelraLia.M_CTL_AUTHORITY.AUTHORITY_INOROBSHOP, "InoRobShop" },
            { MelraLia.M_CTL_AUTHORITY.AUTHORITY_RMT_ETHERNET, "远程以太网客户端".GTR() },
            { MelraLia.M_CTL_AUTHORITY.AUTHORITY_RMT_IO, "远程I/O单元(自动与手动模式下均生效)".GTR() },
            { MelraLia.M_CTL_AUTHORITY.AUTHORITY_RMT_MODBUS, "远程Modbus单元".GTR() },
            { MelraLia.M_CTL_AUTHORITY.AUTHORITY_RMT_IO_AUTO, "远程I/O单元(仅自动模式下生效)".GTR() },
            { MelraLia.M_CTL_AUTHORITY.AUTHORITY_CTL_NULL, "未知".GTR() }
        };

        /// <summary>
        /// Checks run in order: connection, manage-level user rights, then controller run status. A
        /// non-zero status asks the user to stop. Declining returns false; confirming stops the
        /// program and waits for motion to end.
        /// </summary>
        private bool CheckBaseRights(MelraLia.M_CTL_AUTHORITY authority)
        {
            if (!Controller.ConfirmConnected()) return false;

            //权限检查
            if (!Controller.
                ConfirmUserAuthority(M_EUSER_MODE.USER_MANAGE)) return false;

            int status = RobotControllerStateReader.GetRobotControllerRunStatus(Controller.PathCode);

            if (0 != status)
            {
                #region 停止运行提示
                // The OK path returns true once motion stops, without the motion,
                // vision-calibration or zero-programming-mode checks done in the already-stopped
                // branch.
                if (DialogResult.OK == MessageBox.Show("请确认是否停止当前运行状态并切换控制权？".GTR(),
                        "提示".GTR(), MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    try
                    {
                        // The stop command and the debug exit go to the active controller's
                        // debugger, while motion and run mode are read from this Controller.
                        if (!ControllerManager.GetActiveController().Debugger.CmdStop())
                        {
                            // 提示停止失败后退出
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.PrintTranslatedError("调试退出失败，发生错误");
                        Logger.LogException(ex);
                        FormsManage.CloseWaitingForm();//退出等待窗体
                        return false;
                    }

                    FormsManage.CreateWaitingForm("等待轴运动停止".GTR(), "最多等待1min".GTR());

                    DateTime timer = DateTime.Now;
                    // The wait window is one minute, matching the waiting form text.
                    timer = timer.AddSeconds(60);
                    // The deadline in ticks is compared with DateTime.Now.Ticks on each 200 ms
                    // pass. Every exit path after this point closes the waiting form.
                    long timerDiff = timer.Ticks;
                    bool stopped = false;
                    // Exits when motion stops and then leaves debug mode (run mode debug or 3); if
                    // motion never stops, it returns false when the window expires.
                    while (DateTime.Now.Ticks < timerDiff)
                    {
                        if (!Controller.IsInMotion)
                        {
                            try
                            {
                                if (Controller.RunMode() == (int)MelraLia.M_EUSER_MODE.USER_EDIT || 
                                    Controller.RunMode() == 3)
                                {
                                    ControllerManager.GetActiveController().Debugger.DebugExit(true);
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.PrintTranslatedError("调试退出失败，发生错误");
                                Logger.LogException(ex);
                                FormsManage.CloseWaitingForm();//退出等待窗体
                                return false;
                            }
                            stopped = true;
                            break;
                        }
                        Thread.Sleep(200);
                    }
                    Thread.Sleep(200);

                    FormsManage.CloseWaitingForm();//退出等待窗体
                    if (!stopped)
                    {
                        Logger.PrintTranslatedMessage("运动过程中不允许此操作");
                        return false;
                    }
                    return true;
                }
                else
                {
                    Logger.PrintTranslatedMessage("请在停止状态下切换控制设备");

                    return false;
                }
                #endregion
            }
            else
            {
                #region 已经停止情况检查项
                if (Controller.IsInMotion)
                {
                    Logger.PrintTranslatedMessage("运动过程中不允许此操作");

                    return false;
                }

                //视觉标定中，不允许切换
                if (Controller.VisionCaliManager.IsInAutoRuning)
                {
                    Logger.PrintTranslatedMessage("视觉工艺正处于自动标定中，不允许切换");
                    return false;
                }

                //切换到0编程模式的限制
                UInt16 ret_value = 0;
                // This restriction applies only when the mode can be read and is enabled, and then
                // blocks only the auto-only remote I/O target. A failed read lets the switch go
                // on.
                bool result = MController.GetInstance().GetZeroProgramMode(ref ret_value);
                if (true == result)
                {
                    if (ret_value == (UInt16)M_ZERO_PROGRAM_MODE.ZERO_PROGRAM_MODE_ENABLE)
                    {
                        if (((UInt16)M_CTL_AUTHORITY.AUTHORITY_RMT_IO_AUTO) == ((UInt16)authority))
                        {
                            Logger.PrintTranslatedWarning("不支持在机器人“0”编程模式下设置远程I/O生效范围");

                            return false;
                        }
                    }
                }

                #endregion
                return true;
            }
        }

        /// <summary>
        /// Gate for leaving the teach pad. Auto run mode is refused, and an active debug session is
        /// exited with a 200 ms pause. The controller's active project must be non-empty, and the
        /// parser result must be 1 or -1; any other value refuses.
        /// </summary>
        private bool CheckAuthorityFromTeachPadToOthers()
        {
            if (Controller.RunMode() == (int)RobotControllerRunMode.Auto)
            {
                Logger.PrintTranslatedMessage("自动模式不允许此操作");
                return false;
            }

            if (Controller.IsDebugging)
            {
                ControllerManager.GetActiveController().Debugger.DebugExit(true);
                System.Threading.Thread.Sleep(200);
            }

            if (string.IsNullOrWhiteSpace(Controller.GetActiveProjectInRc()))
            {
                Logger.PrintTranslatedMessage("当前控制器激活工程为空，不允许切换");

                return false;
            }

            sbyte workConRes = Controller.GetProjectParserInfo();

            if (workConRes != 1 && workConRes != -1)
            {
                Logger.PrintTranslatedMessage("当前控制器解析工程未完成，不允许切换");
                return false;
            }

            return true;
        }
        /// <summary>
        /// Sends the authority as a short to the system config item. Nothing is saved here, so
        /// callers follow it with SaveFlieCommand and WaitChangeFinish.
        /// </summary>
        public bool WriteChange(M_CTL_AUTHORITY authority)
        {
            int ret = Command.SetData(SysConfigPathCode(),
                    M_MEMBER_ID.ID_CTL_AUTHORITY, (short)authority);

            if (ret != 0)
            {
                Logger.PrintTranslatedMessage("切换控制权失败通讯失败");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Polls the controller until it reports the target authority. The first read comes after a
        /// 1 s pause, then reads repeat every 500 ms. The 16 s limit counts from before that pause,
        /// so there are at most about 30 reads. A dropped connection returns false at once, and a
        /// failed read counts as a mismatch.
        /// </summary>
        private bool WaitChangeFinish(M_CTL_AUTHORITY authority)
        {
            DateTime timer = DateTime.Now;
            bool res = false;

            Thread.Sleep(1000);

            while (Helper.TimeDiff.ByMilliseconds(timer, DateTime.Now) < 16000)
            {
                if (!Controller.IsConnected())
                {
                    res = false;
                    break;
                }

                // Each poll also updates the cached Authority, since GetAuthority assigns it.
                M_CTL_AUTHORITY tAuthority = GetAuthority();

                if (tAuthority == authority)
                {
                    res = true;
                    break;
                }

                System.Threading.Thread.Sleep(500);
            }

            return res;
        }
        #endregion
    }
}
