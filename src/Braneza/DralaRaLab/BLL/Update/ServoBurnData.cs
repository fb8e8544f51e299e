/*
 * Holds the inputs and running state for one firmware burn session, and finds the local IP that
 * the burn library binds to. The manager fills it in a set order: the chip list from the parsed
 * burn file, then the selected file string, then the local IP, then the target IPs. During the
 * burn, the manager and the progress-monitor thread both read the same instance. CurBurnServoIndex
 * records which target station is being burned.
 */
using System;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.Update
{
    /// <summary>
    /// 烧录的外部条件参数
    /// 烧录目标IP、烧录文件路径、烧录选择文件序列...
    /// </summary>
    public class ServoBurnData
    {
        //从库中获取的烧录文件芯片信息（包括芯片的选择布尔值等）
        private string _strBurnFileList;

        /// <summary>
        /// 当前站点烧录芯片序列（001001..）
        /// </summary>
        public string StrBurnFileList
        {
            get { return _strBurnFileList; }
            set { _strBurnFileList = value; }
        }


        //烧录数量（用于计算烧录总进度）
        private int _curBurnServoIndex = 0;
        /// <summary>
        /// 烧录数量（用于计算烧录总进度）
        /// </summary>
        public int CurBurnServoIndex
        {
            get { return _curBurnServoIndex; }
            set { _curBurnServoIndex = value; }
        }

        /// <summary>
        /// Filled from the burn file by the manager, and null when the file reports no chips. The
        /// position of an entry in this array is the file index that progress tracking looks for in
        /// StrBurnFileList.
        /// </summary>
        private ServoBurnLibrary.FileMsg[] _fileInfoArray = null;
        /// <summary>
        /// 要刷入的文件的芯片信息
        /// </summary>
        public ServoBurnLibrary.FileMsg[] FileInfoArray
        {
            get { return _fileInfoArray; }
            set { _fileInfoArray = value; }
        }

        /// <summary>
        /// 上位机IP
        /// </summary>
        private string _localIp;
        public string LocalIp
        {
            get { return _localIp; }
            set { _localIp = value; }
        }

        /// <summary>
        /// 已扫描到的烧录目标设备IP
        /// </summary>
        private string[] _targetIpArray;
        /// <summary>
        /// 已扫描到的烧录目标设备IP
        /// </summary>
        public string[] TargetIpArray
        {
            get { return _targetIpArray; }
            set { _targetIpArray = value; }
        }
        
        
        private int uDevSel;
        public int UDevSel
        {
            get { return uDevSel; }
            set { uDevSel = value; }
        }
        
        #region  烧录参数

        /// <summary>
        /// 烧录后是否运行（默认false）
        /// </summary>
        private bool _bRunAfterBurn = false;
        /// <summary>
        /// 烧录后是否运行（默认false）
        /// </summary>
        public bool IsRunAfterBurn
        {
            get { return _bRunAfterBurn; }
            set { _bRunAfterBurn = value; }
        }

        /// <summary>
        /// 烧录全部过程需要的最大时间(默认25分钟)
        /// </summary>
        public TimeSpan OverTime = new TimeSpan(0, 25, 0);
        #endregion

        /// <summary>
        /// Returns an empty string when no address can be had: there are no usable addresses, the
        /// user cancels the dialog, or an exception is thrown and logged. The caller treats an
        /// empty result as a failed check.
        /// </summary>
        public string GetLocalIP()
        {
            try
            {
                // When external operation mode is active for the servo, its configured IP is used
                // and no dialog is shown.
                if (ExteralOperation.Data.Active &&
                    ExteralOperation.Data.ExtOpServo.Active)
                {
                    return ExteralOperation.Data.ExtOpServo.LocalIp;
                }

                using (IpListControl ipListForm = new IpListControl())
                {
                    // With no addresses listed, the method returns without showing a dialog.
                    if (ipListForm.AvailIpCount <= 0) return "";

                    if (System.Windows.Forms.DialogResult.OK !=
                        DevExpress.XtraEditors.XtraDialog.Show(ipListForm, DTOTools.GTR("请选择本机IP地址"),
                                                               System.Windows.Forms.MessageBoxButtons.OKCancel))
                        return "";

                    return ipListForm.SelectIp;
                }
            }
            catch (Exception e)
            {
                LogFile.Exception(e);
            }
            return "";
        }
    }
}
