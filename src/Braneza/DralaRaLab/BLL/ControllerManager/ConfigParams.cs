using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 采样配置
    /// </summary>
    public struct SampleConfig
    {
        /// <summary>
        /// 机台名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] MachineName;

        /// <summary>
        /// 电流通道
        /// 按顺序为a、b、c、bus、vdc、温度
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] Tunnels;

        /// <summary>
        /// 采样频率
        /// </summary>
        public uint SampleFreq;

        /// <summary>
        /// 休眠时间：单位分钟
        /// </summary>
        public uint Dormacy;

        /// <summary>
        /// 转动关联：0，模拟量；1，程序轨迹
        /// </summary>
        public ushort FollowProject;

        /// <summary>
        /// 电流量程档位；1，2.5A；2，5A；3，10A；4，15A；5，25A；6，40A；7，60A；8，80A；9，100A；10，150A
        /// </summary>
        public ushort ACapa;

        /// <summary>
        /// 转动量程档位；10，15.70rpm，160.96度/秒；50，78.54rpm，803.48度/秒…… 此组以compiler、uart1为纽带确定关联绑定的转动轴
        /// </summary>
        public ushort BCapa;

        /// <summary>
        /// These patterns carry no anchors, so a caller must add ^ and $ or use a full-match check;
        /// otherwise "Robot-1" matches on its "Robot" prefix.
        /// </summary>
        public const string MachineNameRegex = "[a-zA-Z][a-zA-Z0-9_]{0,31}";
        public const string SampleFreqRegex = "[1-9]|[1][0]";
        /// <summary>
        /// Dormacy pattern spells out 1 to 2880 by digit ranges, the same bounds CheckValue and
        /// UseDefaultValue enforce, in minutes (2880 is two days).
        /// </summary>
        public const string DormacyRegex = "[1-9]|[1-9][0-9]|[1-9][0-9][0-9]|[1][0-9][0-9][0-9]|[2][0-7][0-9][0-9]|[2][8][0-7][0-9]|[2][8][8][0]";
        public const string ACapaRegex = "[1-9]|[1][0]";
        /// <summary>
        /// BCapa pattern covers 10 to 150, so single-digit gears are rejected though CheckValue
        /// would raise them to 10.
        /// </summary>
        public const string BCapaRegex = "[1-9][0-9]|[1][0-4][0-9]|[1][5][0]";

        /// <summary>
        /// Fills both 32-char arrays before any native call, since ByValArray marshalling needs
        /// exactly SizeConst elements; a shorter array would not match the native layout.
        /// </summary>
        public void Init()
        {
            this.MachineName = new char[32];
            byte[] charBytes = Encoding.ASCII.GetBytes("Robot");
            // ASCII bytes widen to chars one by one, leaving the rest of the array as '\0'
            // padding, so the name reads as "Robot" followed by 27 nulls.
            Array.Copy(charBytes, this.MachineName, charBytes.Length);
            this.Tunnels = new char[32];
            charBytes = Encoding.ASCII.GetBytes("Tunnels");
            Array.Copy(charBytes, this.Tunnels, charBytes.Length);
            this.SampleFreq = 1;
            // Default here is 240 minutes, while UseDefaultValue falls back to 60 for an
            // out-of-range Dormacy.
            this.Dormacy = 240;
            this.FollowProject = (ushort)0;
            this.ACapa = (ushort)5;
            this.BCapa = (ushort)30;
        }

        /// <summary>
        /// Clamps each numeric field into its range instead of resetting it; for example SampleFreq
        /// 0 becomes 1 and BCapa 200 becomes 150. Names and FollowProject are left as they are.
        /// </summary>
        public void CheckValue()
        {
            this.SampleFreq = this.SampleFreq < 1 ? (ushort)1 : (this.SampleFreq > 10 ? (ushort)10 : this.SampleFreq);
            this.Dormacy = this.Dormacy < 1 ? (ushort)1 : (this.Dormacy > 2880 ? (ushort)2880 : this.Dormacy);
            this.ACapa = this.ACapa < 1 ? (ushort)1 : (this.ACapa > 10 ? (ushort)10 : this.ACapa);
            this.BCapa = this.BCapa < 10 ? (ushort)10 : (this.BCapa > 150 ? (ushort)150 : this.BCapa);
        }

        /// <summary>
        /// Replaces only out-of-range values with fixed defaults, keeping the valid ones; unlike
        /// CheckValue, an out-of-range value does not snap to the nearest bound.
        /// </summary>
        public void UseDefaultValue()
        {
            if (this.SampleFreq < 1 || this.SampleFreq > 10)
                this.SampleFreq = 1;
            if (this.Dormacy < 1 || this.Dormacy > 2880)
                this.Dormacy = 60;
            if (this.ACapa < 1 || this.ACapa > 10)
                this.ACapa = 5;
            if (this.BCapa < 10 || this.BCapa > 150)
                this.BCapa = 30;
            // A missing, empty or all-null MachineName is replaced by the default name.
            if (this.MachineName == null || this.MachineName.Length == 0 || Array.TrueForAll(this.MachineName, c => c == '\0'))
            {
                this.MachineName = new char[32];
                byte[] charBytes = Encoding.ASCII.GetBytes("Robot");
                Array.Copy(charBytes, this.MachineName, charBytes.Length);
            }
        }
    }

    /// <summary>
    /// IMC100 API接口
    /// </summary>
    public class IMC100API_PDM
    {

        /// <summary>
        /// 通过网卡进行初始化
        /// </summary>
        /// <param name="ipAddr">本地网卡IP地址</param>
        /// <param name="ipPort">本地网卡IP端口</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="comId">多客户端的ID。当客户端需要多次与不同机器连接时，使用不同的ComID来进行信息交互，通过切换ID，实现交互信息的不相干混淆。</param>
        /// <returns></returns>
        [DllImport("IMC100API.dll")]
        public static extern int IMC100_Init_ETH(uint ipAddr, uint ipPort, int timeout, int comId);

        /// <summary>
        /// 结束连接
        /// </summary>
        /// <param name="comId"></param>
        /// <returns></returns>
        [DllImport("IMC100API.dll")]
        public static extern int IMC100_Exit_ETH(int comId);

        /// <summary>
        /// 当前通讯拥有者，返回ip,port
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="ipAddr">8个字符</param>
        /// <param name="ipPort">4个字符</param>
        /// <param name="comId"></param>
        /// <returns></returns>
        [DllImport("IMC100API.dll")]
        public static extern int IMC100_CurPermit(ref int owner, ref UInt32 ipAddr, ref ushort ipPort, int comId);

        /// <summary>
        /// 申请/释放连接权
        /// 如果断开程序连接必须释放连接权，否则会造成下次连接会自动连接会释放、连接IMC100的命令。
        /// </summary>
        /// <param name="cmd">0：申请权限； 1：释放权限</param>
        /// <param name="comId"></param>
        /// <returns></returns>
        [DllImport("IMC100API.dll")]
        public static extern int IMC100_AcqPermit(int cmd, int comId);

        /// <summary>
        /// 当前登陆的用户类型
        /// </summary>
        /// <param name="type">0未定义；1厂家；2客户</param>
        /// <param name="comId"></param>
        /// <returns></returns>
        [DllImport("IMC100API.dll")]
        public static extern int IMC100_CurUserType(ref int type, int comId);

        /// <summary>
        /// 用户登陆
        /// </summary>
        /// <param name="type">0未定义；1厂家；2客户</param>
        /// <param name="password">必须20字节，不足的补0</param>
        /// <param name="comId"></param>
        /// <returns></returns>
        [DllImport("IMC100API.dll")]
        public static extern int IMC100_UserLogin(int type, char[] password, int comId);

        /// <summary>
        /// 网路心跳检测 (每2秒需要查询一次参数)
        /// 如果3秒无操作则需调用该命令
        /// </summary>
        /// <param name="comId"></param>
        /// <returns></returns>
        [DllImport("IMC100API.dll")]
        public static extern int IMC100_ApiNetHeartDetecting(int comId = 0);

        /// <summary>
        /// 0x04,获取采样配置。
        /// </summary>
        /// <param name="config">采样配置</param>
        /// <param name="comId"></param>
        /// <returns></returns>
        [DllImport("IMC100API.dll")]
        public static extern int IMC100_Get_SampleConfig(ref SampleConfig config, int comId = 0);

        /// <summary>
        /// 0x05,设置采样配置。
        /// </summary>
        /// <param name="config">本参数配置控制卡的工作模式</param>
        /// <param name="comId"></param>
        /// <returns></returns>
        [DllImport("IMC100API.dll")]
        public static extern int IMC100_Set_SampleConfig(SampleConfig config, int comId = 0);

        /// <summary>
        /// 0x06,获取周期批次，查询数据采集进度。
        /// </summary>
        /// <param name="duty"></param>
        /// <param name="comId"></param>
        /// <returns></returns>
        [DllImport("IMC100API.dll")]
        public static extern int IMC100_Get_SampleDuty(ref uint duty, int comId = 0);

        /// <summary>
        /// 0x07,设置周期批次。本参数配置存储数据的批次号，数据的批次号影响到采样文件的存储路径，默认是0。
        /// </summary>
        /// <param name="duty"></param>
        /// <param name="comId"></param>
        /// <returns></returns>
        [DllImport("IMC100API.dll")]
        public static extern int IMC100_Set_SampleDuty(uint duty, int comId = 0);

        /// <summary>
        /// 0x1A,读取电流采样完成标志。
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="comId"></param>
        /// <returns></returns>
        [DllImport("IMC100API.dll")]
        public static extern int IMC100_Get_ADocuFlag(ref uint flag, int comId = 0);

        /// <summary>
        /// 0x1B,触发上传。本参数的作用是指示控制卡，当用户将数据读取完毕后，控制卡可以删除掉已经读取到的采样数据；不传此标志采样数据将一直存储到下一次采样触发。
        /// </summary>
        /// <param name="done"></param>
        /// <param name="comId"></param>
        /// <returns></returns>
        [DllImport("IMC100API.dll")]
        public static extern int IMC100_DataUpLoadDone(uint done, int comId = 0);
    }
}
