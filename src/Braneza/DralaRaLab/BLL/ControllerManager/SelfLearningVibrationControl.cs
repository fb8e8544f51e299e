/*
 * Handles the controller's self-learning vibration-suppression data from the host side. It can
 * back the data file up to a local path, load a local file into the controller, upgrade the file
 * by pulling it and pushing it back, restore factory defaults, and clear the data at the current
 * position. Every operation first confirms the controller connection, and all but Backup ask for
 * Yes/No confirmation. Each operation then sends one or two Command.SetData calls addressed by the
 * path GetPathCode builds. A zero return means success; other codes are logged, and only UpLoad
 * translates them through the message table.
 */
using MelraLia;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 自学习振动抑制
    /// </summary>
    public class SelfLearningVibrationControl
    {

        /// <summary>
        /// Name and extension of the self-learning data file; UpLoad's temporary copy uses the same
        /// name and extension written out as one literal.
        /// </summary>
        public const string FileExt     = ".dat";
        public const string FileName    = "SelfLearningData";
        /// <summary>
        /// Used for all connection, mode and authority checks and as the root of the command path
        /// code.
        /// </summary>
        private Controller _controller;
        /// <summary>
        /// Maps nonzero SetData return codes to translated messages for UpLoad's error log. Keys 1
        /// to 15 mirror ERR_CODE, while -2 (file model differs from the connected controller) has
        /// no enum member. Codes not in the table are logged as raw numbers instead.
        /// </summary>
        private Dictionary<int, string> _errInfoDict = new Dictionary<int, string>
        {
            {1, DTOTools.GTR("参数为空")},
            {2, DTOTools.GTR("读取文件失败")},
            {3, DTOTools.GTR("写文件失败")},
            {4, DTOTools.GTR("未找到文件信息结束关键字")},
            {5, DTOTools.GTR("解析为JSON对象失败")},
            {6, DTOTools.GTR("JSON对象转为结构体数据失败")},
            {7, DTOTools.GTR("数据转换到JSON对象失败")},
            {8, DTOTools.GTR("CRC校验错误，请检查文件校验码与数据区是否被恶意修改，或文件编码格式是否被外部工具修改")},
            {9, DTOTools.GTR("FTP登录失败")},
            {10, DTOTools.GTR("FTP获取文件失败")},
            {11, DTOTools.GTR("FTP发送文件失败")},
            {12, DTOTools.GTR("文件版本不匹配")},
            {13, DTOTools.GTR("文件格式不兼容")},
            {14, DTOTools.GTR("文件信息有缺失")},
            {15, DTOTools.GTR("读取数据失败")},
            {-2, DTOTools.GTR("数据文件机型与当前连接机型不匹配")},
        };

        /// <summary>
        /// 错误码
        /// </summary>
        private enum ERR_CODE
        {
            /// <summary>
            /// Only OK is compared against in this class; the other members give names to the codes
            /// keyed in _errInfoDict.
            /// </summary>
            OK                          = 0,
            ERR_PARAM_NULL              = 1,
            ERR_READ_FILE               = 2,
            ERR_WRITE_FILE              = 3,
            ERR_NOT_FOUND_ENDFILEINFO   = 4,
            ERR_STR_TO_JSONOBJ          = 5,
            ERR_JSONOBJ_TO_DATA         = 6,
            ERR_DATA_TO_JSONOBJ         = 7,
            ERR_FILE_CRC_CHECK          = 8,
            ERR_FTP_LOGIN               = 9,
            ERR_FTP_GETFILE             = 10,
            ERR_FTP_PUTFILE             = 11,
            ERR_VERSION_DISMATCH        = 12,
            ERR_CONTENT_DISMATCH        = 13,
            ERR_FILEINFO_DEFECT         = 14,
            ERR_READDATA_FILE           = 15,
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public SelfLearningVibrationControl(Controller controller)
        {
            // Callers must pass a non-null controller, since every public method dereferences it
            // before doing anything else.
            _controller = controller;
        }

        /// <summary>
        /// 备份
        /// </summary>
        /// <param name="localPath">本地文件路径</param>
        /// <returns>成功标识</returns>
        public bool Backup(string localPath)
        {           
            // Fails before any transfer when ConfirmConnected, run with its temp-mode and
            // auto-mode checks, does not confirm the controller.
            if (!_controller.ConfirmConnected(checkTempMode: true, checkAutoMode: true))
                return false;

            var pathCode = GetPathCode();
            // The backup command writes the controller's data file to localPath, which Upgrade
            // also relies on; any nonzero code gives false without logging here.
            var ret = Command.SetData(pathCode, CmdID.BACKUP_SELFLEARNING_DATAFILE, localPath, null);
            return ret == (int)ERR_CODE.OK;
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="localPath">本地文件路径</param>
        /// <returns>成功/失败</returns>
        public bool UpLoad(string localPath)
        {
            // Resolved before the try block so the catch can close the waiting form; the
            // null-conditional calls below tolerate a missing service.
            IMainViewPresenterService iViewP = ServiceLocator.Instance().GetService<IMainViewPresenterService>();

            try
            {
                if (!_controller.ConfirmConnected(checkTempMode: true, checkAutoMode: true))
                    return false;

                // Declining the overwrite prompt returns false with nothing copied or sent.
                if (MessageBox.Show(DTOTools.GTR("请确认是否加载学习数据？选择“是”会导致原有的学习数据被覆盖，选择“否”终止当前操作"),
                        DTOTools.GTR("提示"), MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return false;
                }

                // The user's file is copied to tmp\SelfLearningData.dat under the current working
                // directory, and only that copy is passed to the format check and the upload
                // command, never localPath itself.
                string backupDir = "tmp";
                string backupFile= "SelfLearningData.dat";
                string filePath = Path.Combine(Environment.CurrentDirectory, backupDir, backupFile);
                string directory = Path.GetDirectoryName(filePath);
                // The tmp folder is created on first use because FileInfo.CopyTo throws when the
                // target directory is missing.
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                FileInfo fileInfo = new FileInfo(localPath);
                if (fileInfo.Exists)
                {
                    // overwrite: true replaces a copy left behind by an earlier load.
                    fileInfo.CopyTo(filePath, overwrite: true);
                }
                else
                {
                    // A missing source file fails without a log message, before the waiting form
                    // is shown.
                    return false;
                }
                
                // 转化为新的文件格式，更新版本
                iViewP?.ShowWaitingForm(DTOTools.GTR("正在加载数据，请稍候"));
                // newFile starts false and is passed by ref; it only chooses whether the
                // old-version notice is logged after a successful send.
                bool newFile = false;
                MSelfLearningVibrationControlFile.IsNewFormatFile(filePath, ref newFile);
                int ret = Command.SetData(GetPathCode(), CmdID.UPLOAD_SELFLEARNING_DATAFILE, filePath, null);

                if (ret != (int)ERR_CODE.OK)
                {
                    // Known codes are logged with their table text, e.g. a return of 8 logs the
                    // CRC check message.
                    if (_errInfoDict.ContainsKey(ret))
                    {
                        Logger.PrintError(string.Format(DTOTools.GTR("数据加载命令下发失败, {0}"), _errInfoDict[ret]));
                    }
                    else
                    {
                        // Unknown codes are inserted by replacing {0} in the translated text, so a
                        // return of 20 logs the failure message ending in (20).
                        Logger.PrintError(DTOTools.GTR("数据加载命令下发失败({0})")
                            .Replace("{0}", ret.ToString()));
                    }
                    
                    iViewP?.CloseWaitingForm();
                    return false;
                }
                if (!newFile)
                {
                    Logger.PrintTranslatedMessage("数据加载成功，当前加载为旧版本，已经更新至最新版本");
                }
                Logger.PrintTranslatedMessage("数据加载命令下发成功");
                iViewP?.CloseWaitingForm();
                return true;
            }
            catch (Exception ex)
            {
                // An exception from the copy, the dialog or the command closes the waiting form
                // and is logged, and the method returns false instead of throwing.
                iViewP?.CloseWaitingForm();
                Logger.PrintError(DTOTools.GTR("数据加载命令下发失败，发生异常"));
                Logger.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// 用于数据文件读取失败时升级使用
        /// </summary>
        /// <param name="localPath">本地文件路径</param>
        /// <returns>成功/失败</returns>
        public bool Upgrade(string localPath)
        {
            if (!_controller.ConfirmConnected(checkTempMode: true, checkAutoMode: true))
                return false;

            if (MessageBox.Show(DTOTools.GTR("请确认是否升级学习数据？选择“是”会将原有的学习数据进行升级并覆盖，选择“否”终止当前操作"),
                    DTOTools.GTR("提示"), MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return false;
            }

            // localPath acts as a scratch file; its folder is created so the controller's file can
            // be received there.
            string directory = Path.GetDirectoryName(localPath);
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
            IMainViewPresenterService iViewP = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            iViewP?.ShowWaitingForm(DTOTools.GTR("正在升级数据，请稍候"));

            // 控制器获取数据文件
            int ret = Command.SetData(GetPathCode(), CmdID.BACKUP_SELFLEARNING_DATAFILE, localPath, null);
            // If the pull fails, nothing is sent back and no file is deleted.
            if (ret != (int) ERR_CODE.OK)
            {
                Logger.PrintError(DTOTools.GTR("数据升级命令下发失败，从控制器获取数据文件失败({0})")
                    .Replace("{0}", ret.ToString()));
                iViewP?.CloseWaitingForm();
                return false;
            }

            // 上位机发送数据文件供控制器读取
            ret = Command.SetData(GetPathCode(), CmdID.UPLOAD_SELFLEARNING_DATAFILE, localPath, null);
            // On a push failure the pulled file is left at localPath.
            if (ret != (int) ERR_CODE.OK)
            {
                Logger.PrintError(DTOTools.GTR("数据升级命令下发失败，更新控制器数据文件失败({0})")
                    .Replace("{0}", ret.ToString()));
                iViewP?.CloseWaitingForm();
                return false;
            }

            // 删除临时创建的升级文件
            if (File.Exists(localPath))
            {
                // Deletion happens only after both commands have returned OK.
                File.Delete(localPath);
            }
            Logger.PrintTranslatedMessage("数据加载命令下发成功");
            iViewP?.CloseWaitingForm();
            return true;
        }


        /// <summary>
        /// 恢复默认值
        /// </summary>
        /// <returns>成功/失败</returns>
        public bool Restore()
        {
            if (!_controller.ConfirmConnected(checkTempMode: true, checkAutoMode: true))
                return false;

            if (MessageBox.Show(DTOTools.GTR("所有历史学习数据都将恢复成出厂默认值，如果要抑制振动，则需要重新进行学习。请确认是否清除所有的学习数据？"),
                    DTOTools.GTR("提示"), MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return false;
            }

            // Sends the value true rather than a file; the success message states the defaults
            // take effect only after a controller restart.
            int ret = Command.SetData(GetPathCode(), CmdID.RESTORE_DEFAULT_SETTINGS, true);
            if (ret != (int)ERR_CODE.OK)
            {
                Logger.PrintError(DTOTools.GTR("数据恢复默认命令下发失败({0})")
                    .Replace("{0}", ret.ToString()));
                return false;
            }

            Logger.PrintTranslatedMessage("数据恢复默认命令下发成功，重启控制器后生效");
            return true;
        }

        /// <summary>
        /// 清除当前位置数据
        /// </summary>
        public bool ClearCurPos()
        {
            if (!_controller.ConfirmConnected(checkTempMode: true, checkAutoMode: true))
                return false;

            // CheckPermission repeats the connection check and also rejects the RUN_MODE_REAPPEAR
            // run mode and an enabled servo. This makes clearing the only operation here that is
            // gated on run mode and servo state.
            if (!CheckPermission())
                return false;

            if (MessageBox.Show(DTOTools.GTR("请确认是否清除当前位置的学习数据？"),
                    DTOTools.GTR("提示"), MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return false;
            }

            int ret = Command.SetData(GetPathCode(), CmdID.CLEAR_DATA_CURRENT_POSITION, true);
            if (ret != (int)ERR_CODE.OK)
            {
                Logger.PrintError(DTOTools.GTR("清除当前位置的学习数据命令下发失败({0})")
                    .Replace("{0}", ret.ToString()));
                return false;
            }

            Logger.PrintTranslatedMessage("清除当前位置的学习数据命令下发成功");
            return true;
        }

        /// <summary>
        /// 获取自学习数据的路径code
        /// </summary>
        private string GetPathCode()
        {
            // Descends from the controller's own path code through CONTROLLER, SYSPARAM and
            // SELFLEARNING, each step using the previous result as the parent. The path is rebuilt
            // on every call, so it always follows _controller.PathCode.
            string ctrlPath = Command.GetItemPathCode(_controller.PathCode, PathCode.CONTROLLER);
            string sysParamPath = Command.GetItemPathCode(ctrlPath, PathCode.SYSPARAM);
            return Command.GetItemPathCode(sysParamPath, PathCode.SELFLEARNING);

        }

        /// <summary>
        /// 检查权限，设置/读取控制器参数前都需要检查
        /// </summary>
        public bool CheckAuthority()
        {
            // Both checks must pass: factory user mode first, then teach-pendant control
            // authority. Each is called with showTips: false, and this method logs nothing itself.
            if (!_controller.ConfirmUserAuthority( M_EUSER_MODE.USER_FACTORY, showTips: false))
                return false;
            if (!_controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, showTips: false))
                return false;
            return true;
        }


        /// <summary>
        /// 检查权限，执行指令前都需要检查
        /// </summary>
        public bool CheckPermission()
        {
            //判断控制器是否在线
            if (!_controller.ConfirmConnected(checkTempMode: true, checkAutoMode: true))
                return false;

            // When ConfirmRunMode reports RUN_MODE_REAPPEAR, the operation is refused with a log
            // message.
            if (_controller.ConfirmRunMode(M_RunMode.RUN_MODE_REAPPEAR, false))
            {
                Logger.PrintTranslatedMessage("运行模式不符，操作无效");
                return false;
            }

            //判断控制器的伺服抱闸状态，伺服必须为OFF状态。
            if (!_controller.ConfirmEnable(false, true))
                return false;

            return true;
        }

    }
}
