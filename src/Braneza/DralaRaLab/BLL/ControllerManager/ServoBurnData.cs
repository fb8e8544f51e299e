/*
 * Holds the settings of a servo burn as plain properties with no validation. These are the file
 * list, current servo index, file descriptors, local and target IPs, a run-after-burn flag and a
 * time limit. Two lookups help fill them: GetLocalIP returns the host's first IPv4 address, and
 * GetServoIpArrayFromController reads the servo address table from the controller. Both log
 * exceptions and return an empty or null result instead of throwing.
 */
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 进度类
    /// </summary>
    public class BurnProgressMonitorData
    {
        public BurnProgressMonitorData()
        {
        }
    }

    /// <summary>
    /// 烧录类
    /// </summary>
    public class ServoBurnData
    {
        /// <summary>
        /// Ten minutes, since the TimeSpan arguments are hours, minutes and seconds.
        /// </summary>
        public TimeSpan OverTime = new TimeSpan(0, 10, 0);

        private string _strBurnFileList;                // 烧录文件列表
        private int _curBurnServoIndex;               // 当前烧录伺服编号
        private ServoBurnLibrary.FileMsg[] _fileInfoArray;               // 文件信息数组
        private string _localIp;                       // 本机IP
        private string[] _targetIpArray;                // 目标Ip地址

        #region Getter/Stter

        public string StrBurnFileList
        {
            get
            {
                return _strBurnFileList;
            }
            set
            {
                _strBurnFileList = value;
            }
        }

        public int CurBurnServoIndex
        {
            get
            {
                return _curBurnServoIndex;
            }
            set
            {
                _curBurnServoIndex = value;
            }
        }

        public ServoBurnLibrary.FileMsg[] FileInfoArray
        {
            get
            {
                return _fileInfoArray;
            }
            set
            {
                _fileInfoArray = value;
            }
        }

        public string LocalIp
        {
            get
            {
                return _localIp;
            }
            set
            {
                _localIp = value;
            }
        }

        public string[] TargetIpArray
        {
            get
            {
                return _targetIpArray;
            }
            set
            {
                _targetIpArray = value;
            }
        }

        /// <summary>
        /// Backed by _bRunAfterBurn, declared at the end of the class, which starts as false.
        /// </summary>
        public bool IsRunAfterBurn
        {
            get
            {
                return _bRunAfterBurn;
            }
            set
            {
                _bRunAfterBurn = value;
            }
        }

        #endregion
        #region Method

        /// <summary>
        /// 获取本机IP地址
        /// </summary>
        /// <returns>本机IP地址</returns>
        public string GetLocalIP()
        {
            try
            {
                //获取主机名
                string hostName = Dns.GetHostName();
                //获取得本机全部IP地址
                IPHostEntry ipHost = Dns.GetHostEntry(hostName);
                // Takes the first InterNetwork (IPv4) entry in the order the resolver returns them
                // and skips IPv6 ones; a host with no IPv4 address yields an empty string, as does
                // any exception.
                for (int i = 0; i < ipHost.AddressList.Length; i++)
                {
                    if (ipHost.AddressList[i].AddressFamily.Equals(AddressFamily.InterNetwork))
                        return ipHost.AddressList[i].ToString();
                }
                return "";
            }
            catch (Exception ex)
            {
                Logger.PrintError(DTOTools.GTR("发生异常:{0}").Replace("{0}", ex.Message ?? ""));
            }
            return "";
        }

        /// <summary>
        /// 获取伺服IP地址列表
        /// </summary>
        /// <returns>伺服IP地址列表</returns>
        public string[] GetServoIpArrayFromController(Controller _controller)
        {
            string[] retStringArry = null;
            try
            {
                object data = new object();
                // Success is judged only by the reply's type: the as cast below yields null for
                // anything other than M_ALL_SERVO_INFO, and the method then returns null.
                BLL.Core.Command.GetData(_controller.PathCode, (uint)PARAMETER.ALL_SERVO_INFO, ref data, null);
                var servoInfo = data as MelraLia.M_ALL_SERVO_INFO;
                if (null == servoInfo)
                {
                    return retStringArry;
                }

                // nServoNum sizes the result; if arrayServoInfos has fewer entries, the exception
                // is logged and the partly filled array is returned with null in the unfilled
                // slots.
                retStringArry = new string[servoInfo.nServoNum];
                for (int index = 0; index < servoInfo.nServoNum; index++)
                {
                    byte[] ipAddress = new byte[servoInfo.arrayServoInfos[index].sAddress.Length];
                    for (int i = 0; i < ipAddress.Length; i++)
                    {
                        // Each address element is narrowed to a byte, and the bytes are then
                        // decoded with Encoding.Default, whose code page depends on the runtime
                        // and system.
                        ipAddress[i] = (byte)servoInfo.arrayServoInfos[index].sAddress[i];
                    }

                    retStringArry[index] = System.Text.Encoding.Default.GetString(ipAddress);
                    // The address buffer may be padded with NUL characters, so the text is cut at
                    // the first '\0'; a buffer holding the address text followed by zeros yields
                    // only that text.
                    if (retStringArry[index].IndexOf('\0') >= 0)
                    {
                        retStringArry[index] = retStringArry[index].Substring(0, retStringArry[index].IndexOf('\0'));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.PrintError(DTOTools.GTR("发生异常:{0}").Replace("{0}", ex.Message ?? ""));
            }
            return retStringArry;
        }

        #endregion
        private bool _bRunAfterBurn = false;

    }
}
