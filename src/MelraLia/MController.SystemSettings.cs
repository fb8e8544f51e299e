using System;

namespace MelraLia
{
    public unsafe partial class MController
    {
        /// <summary>
        /// 设置系统黑匣子记录开关
        /// </summary>
        public bool SetOSDiagnosisSwitch(sbyte value)
        {
            return _controller->SetOSDiagnosisSwitch(value);
        }

        /// <summary>
        /// 读取系统黑匣子记录开关；读取失败(未连接)返回false
        /// </summary>
        public bool GetOSDiagnosisSwitch(out sbyte value)
        {
            return _controller->GetOSDiagnosisSwitch(out value);
        }

        /// <summary>
        /// 控制器保护算法(环境参数协议)是否已启动
        /// </summary>
        public bool IsProtectAlgWork
        {
            get { return _controller->IsProtectAlgWork(); }
        }

        /// <summary>
        /// 控制器版本(V{v}R{r}C{c})是否低于给定版本；版本不可解析时为false
        /// </summary>
        public bool IsBelowSpecifyVersion(int v, int r, int c)
        {
            var m = System.Text.RegularExpressions.Regex.Match(GetControllerVersion() ?? string.Empty, @"V(\d+)R(\d+)C(\d+)");
            if (!m.Success) return false;
            int[] cur = { int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value) };
            int[] spec = { v, r, c };
            for (int i = 0; i < 3; i++)
            {
                if (cur[i] != spec[i]) return cur[i] < spec[i];
            }
            return false;
        }

        /// <summary>
        /// 设置程序文件数量上限
        /// </summary>
        public int SetProgramFilesMaxCount(UInt16 count)
        {
            return _controller->SetProgramFilesMaxCount(count);
        }

        /// <summary>
        /// 读取程序文件数量上限
        /// </summary>
        public int GetProgramFilesMaxCount(ref UInt16 count)
        {
            return _controller->GetProgramFilesMaxCount(ref count);
        }
    }

    public partial class MZeroPointCalibrate
    {
        /// <summary>
        /// 控制器是否支持零点标定
        /// </summary>
        public unsafe bool IsSupportZeroPointCalibrate()
        {
            return _zeroPoint != null && _zeroPoint->IsSupportZeroPointCalibrate();
        }
    }

    public partial class MMotion
    {
        /// <summary>
        /// 设置是否正在视觉标定
        /// </summary>
        public unsafe void SetIsVisionCalibrating(bool calibrating)
        {
            _motion->SetIsVisionCalibrating(calibrating);
        }
    }

    public unsafe partial class DataSerManage
    {
        /// <summary>
        /// 写EMMC检查开关
        /// </summary>
        public int MWriteEMMCSwitch(ushort value)
        {
            return s_pDataSrv->WriteValues("EMMCSwitch", value);
        }

        /// <summary>
        /// 读EMMC检查开关
        /// </summary>
        public int MReadEMMCSwitch(ref ushort value)
        {
            return s_pDataSrv->ReadValue("EMMCSwitch", 0, out value);
        }
    }
}
