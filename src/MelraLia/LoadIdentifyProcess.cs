using System;

namespace MelraLia
{
    public unsafe partial class MController
    {
        /// <summary>
        /// 设置是否处于辨识中
        /// </summary>
        public void SetIdentifyState(bool running)
        {
            _controller->SetIdentifyState(running);
        }

        /// <summary>
        /// 设置是否允许其他辨识功能开始
        /// </summary>
        public bool SetIdentifyPermitFlag(bool permit)
        {
            return DataSerManage.Store("IdentifyPermitFlag", permit) == 0;
        }

        /// <summary>
        /// 设置当前使用的辨识功能
        /// </summary>
        public void SetIdentifyFunctionType(M_IdentifyFunctionType type)
        {
            _controller->SetIdentifyFunctionType((int)type);
        }
    }

    /// <summary>
    /// 负载辨识过程(工具、负载页面共用)：空载标定与负载辨识的轨迹下发给控制器执行，
    /// 控制器保存最近一次下发的轨迹(两个页面共用一条，GetTrajectory读回)与辨识结果(GetIdentfyResult读回)
    /// </summary>
    internal static class LoadIdentifyProcess
    {
        /// <summary>下发空载标定(idOrCalFlag 0)或负载辨识的轨迹并开始；未连接或未上伺服时失败</summary>
        public static bool Start(string owner, string command, M_LoadIdentifyData data)
        {
            if (DataSerManage.Store("IdentifyTrajectory", data) != 0)
                return false;
            return DataSerManage.Command(owner + command, data.toolNumber, data.loadNumber, data.idOrCalFlag) == 0;
        }

        public static bool GetTrajectory(string owner, ref M_LoadIdentifyData data)
        {
            M_LoadIdentifyData stored = null;
            if (DataSerManage.Load("IdentifyTrajectory", 0, ref stored) != 0 || stored == null)
                return false;
            // 控制器完成空载标定后标记轨迹已标定
            DataSerManage.Load(owner + "NoLoadCalibrated", 0, ref stored.calibrateFlag);
            data = stored;
            return true;
        }

        /// <summary>辨识结果：控制器的质量、质心(x,y,z)、姿态(a,b,c)、惯量(x,y,z)十个数；没有时失败</summary>
        public static bool GetResult(string owner, ref M_LoadIdentifyResult result)
        {
            var read = new M_LoadIdentifyResult();
            M_LoadData d = read.resultData;
            double[] values = new double[10];
            for (int i = 0; i < values.Length; i++)
                if (DataSerManage.Load(owner + "IdentifyResult", i, ref values[i]) != 0)
                    return false;
            if (Array.TrueForAll(values, v => v == 0.0))
                return false;
            d.mass = values[0];
            Array.Copy(values, 1, d.cog, 0, 3);
            Array.Copy(values, 4, d.orient, 0, 3);
            Array.Copy(values, 7, d.inertia, 0, 3);
            result = read;
            return true;
        }

        /// <summary>结束辨识(endFlag：结束方式)</summary>
        public static bool Stop(string owner, short endFlag)
        {
            return DataSerManage.Command(owner + "IdentifyStop", endFlag) == 0;
        }

        public static bool SetRunningFlag(string owner, int flag)
        {
            return DataSerManage.Store(owner + "IdentifyRunningFlag", flag) == 0;
        }
    }

    public partial class MTool
    {
        /// <summary>空载标定：下发轨迹并开始</summary>
        public bool NoLoadCalib(M_LoadIdentifyData data) { return LoadIdentifyProcess.Start("Tool", "NoLoadCalib", data); }

        /// <summary>工具负载辨识：下发轨迹并开始</summary>
        public bool TLoadIdentify(M_LoadIdentifyData data) { return LoadIdentifyProcess.Start("Tool", "LoadIdentify", data); }

        /// <summary>读回控制器中的辨识轨迹(含是否已空载标定)</summary>
        public bool GetTrajectory(ref M_LoadIdentifyData data) { return LoadIdentifyProcess.GetTrajectory("Tool", ref data); }

        /// <summary>读回辨识结果</summary>
        public bool GetIdentfyResult(ref M_LoadIdentifyResult result) { return LoadIdentifyProcess.GetResult("Tool", ref result); }

        /// <summary>结束辨识运行</summary>
        public bool RunStop(short endFlag) { return LoadIdentifyProcess.Stop("Tool", endFlag); }

        /// <summary>设置运行标志(0：空载标定，1：负载辨识)</summary>
        public bool SetRunningFlag(int flag) { return LoadIdentifyProcess.SetRunningFlag("Tool", flag); }

        /// <summary>停止辨识状态的读取线程(辨识状态由控制器事件送来，没有线程时不做任何事)</summary>
        public void StopThread() { }
    }

    public partial class MLoad
    {
        /// <summary>空载标定：下发轨迹并开始</summary>
        public bool NoLoadCalib(M_LoadIdentifyData data) { return LoadIdentifyProcess.Start("Load", "NoLoadCalib", data); }

        /// <summary>负载辨识：下发轨迹并开始</summary>
        public bool LLoadIdentify(M_LoadIdentifyData data) { return LoadIdentifyProcess.Start("Load", "LoadIdentify", data); }

        /// <summary>读回控制器中的辨识轨迹(含是否已空载标定)</summary>
        public bool GetTrajectory(ref M_LoadIdentifyData data) { return LoadIdentifyProcess.GetTrajectory("Load", ref data); }

        /// <summary>读回辨识结果</summary>
        public bool GetIdentfyResult(ref M_LoadIdentifyResult result) { return LoadIdentifyProcess.GetResult("Load", ref result); }

        /// <summary>结束辨识运行</summary>
        public bool RunStop(short endFlag) { return LoadIdentifyProcess.Stop("Load", endFlag); }

        /// <summary>设置运行标志(0：空载标定，1：负载辨识)</summary>
        public bool SetRunningFlag(int flag) { return LoadIdentifyProcess.SetRunningFlag("Load", flag); }

        /// <summary>停止辨识状态的读取线程(辨识状态由控制器事件送来，没有线程时不做任何事)</summary>
        public void StopThread() { }

        /// <summary>当前用户能否修改负载数据(连接中且控制权在本软件)</summary>
        public bool CheckAuthority() { return CsCalibPointsStore.CanModify(); }

        /// <summary>负载号名称(load0...load15)</summary>
        public string LoadIDNameSearch(MLoadID id) { return "load" + (int)id; }
    }
}

namespace MelraLia
{
    public unsafe partial class DataSerManage
    {
        /// <summary>
        /// 向控制器发送命令(参数原样带上)
        /// </summary>
        internal static int Command(string name, params object[] args)
        {
            return s_pDataSrv->Command(name, args);
        }
    }
}
