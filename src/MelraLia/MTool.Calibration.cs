using System;
using System.Collections.Generic;

namespace MelraLia
{
    public partial class MTool
    {
        /// <summary>
        /// 写入指定编号的工具数据
        /// </summary>
        public bool Save(ushort id, M_ToolData data)
        {
            return SetToolParam(id, data);
        }

        /// <summary>
        /// 从控制器读取指定编号的工具数据
        /// </summary>
        public bool Refresh(ushort id, ref M_ToolData data)
        {
            var read = new M_ToolData();
            if (!GetToolParam(id, ref read))
                return false;
            data = read;
            return true;
        }

        /// <summary>
        /// 清除指定编号的工具数据(全部置零)
        /// </summary>
        public bool Clear(ushort id)
        {
            return SetToolParam(id, new M_ToolData());
        }

        /// <summary>
        /// 写入指定编号工具的用户数据(描述)
        /// </summary>
        public bool SaveUserInstallParam(ushort id, M_UserInstallParam param)
        {
            return DataSerManage.Store(DataSerManage.Key("ToolUserData", id), param.Description ?? "") == 0;
        }

        /// <summary>
        /// 写入指定编号工具的标定点(标定方法与示教点)
        /// </summary>
        public bool SaveCalibratePoints(ushort id, M_CsCalibPoints points)
        {
            return CsCalibPointsStore.Save(DataSerManage.Key("ToolCalibPoints", id), points);
        }

        /// <summary>
        /// 读取全部工具的标定点与用户数据
        /// </summary>
        public bool RefreshCalibratePoints(ref M_ToolCalibData data)
        {
            var read = new M_ToolCalibData();
            read.ItemsCount = Math.Min((int)GetCount(), read.MethodDatas.Length);
            for (int i = 0; i < read.ItemsCount; i++)
            {
                CsCalibPointsStore.Load(DataSerManage.Key("ToolCalibPoints", i), read.MethodDatas[i]);
                DataSerManage.Load(DataSerManage.Key("ToolUserData", i), 0, ref read.ToolUserParams[i].Description);
            }
            data = read;
            return true;
        }

        /// <summary>
        /// 读取当前法兰位置作为标定点(基坐标系下)
        /// </summary>
        public bool GetCurPos(MToolCalibMethod method, ref M_RobPos pos)
        {
            MController controller = MController.GetInstance();
            if (controller.GetConnection().GetConnectionStatus() != MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
                return false;
            var read = new M_RobPos();
            var state = M_ReadCurPosState.READ_POS_OK;
            if (!controller.GetPosition().GetCurPos(0, M_ReferObj.ReferBase, ref state, ref read))
                return false;
            pos = read;
            return true;
        }

        /// <summary>
        /// 以法兰(工具0)运动到标定点(开始)
        /// </summary>
        public bool MoveToPoint(MToolCalibMethod method, M_RobPos pos, MMoveType moveType, double LH, double MH, double RH)
        {
            MMotion motion = MController.GetInstance().GetMotion();
            switch (moveType)
            {
                case MMoveType.MOVL:
                    return motion.MovlToPointStart(pos, 0, M_ReferObj.ReferBase);
                case MMoveType.JUMP:
                    return motion.JumpToPointStart(pos, 0, M_ReferObj.ReferBase, LH, MH, RH);
                default:
                    return motion.MovjToPointStart(pos, 0, M_ReferObj.ReferBase);
            }
        }

        /// <summary>
        /// 停止运动到标定点
        /// </summary>
        public bool StopToPoint()
        {
            return MController.GetInstance().GetMotion().MoveToPointStop();
        }

        /// <summary>
        /// 工具标定：以不同姿态指向同一固定点的各示教点(法兰位姿)，最小二乘求出工具中心点相对法兰的偏移；
        /// 姿态不变(零)。有效点少于3个或姿态变化不足时失败
        /// </summary>
        public bool Calibrate(M_CsCalibPoints points, ref M_Pose pose)
        {
            var frames = new List<double[,]>();
            foreach (M_RobPos p in points.Points)
            {
                if (p == null || Array.TrueForAll(p.RPosData, v => v == 0.0))
                    continue;
                frames.Add(CsFrame.FromPose(p.RPosData));
            }
            if (frames.Count < 3)
                return false;

            // 未知量 x = (t, c)：R_i t - c = -p_i，解法方程 A^T A x = A^T b
            var ata = new double[6, 7];
            foreach (double[,] f in frames)
            {
                for (int row = 0; row < 3; row++)
                {
                    var a = new double[6];
                    for (int k = 0; k < 3; k++)
                        a[k] = f[row, k];
                    a[3 + row] = -1;
                    double b = -f[row, 3];
                    for (int i = 0; i < 6; i++)
                    {
                        for (int j = 0; j < 6; j++)
                            ata[i, j] += a[i] * a[j];
                        ata[i, 6] += a[i] * b;
                    }
                }
            }
            double[] x = Solve(ata);
            if (x == null)
                return false;
            var result = new M_Pose();
            result.Data[0] = x[0];
            result.Data[1] = x[1];
            result.Data[2] = x[2];
            pose = result;
            return true;
        }

        /// <summary>高斯消元(列主元)；奇异时返回null</summary>
        private static double[] Solve(double[,] m)
        {
            int n = 6;
            for (int col = 0; col < n; col++)
            {
                int pivot = col;
                for (int r = col + 1; r < n; r++)
                    if (Math.Abs(m[r, col]) > Math.Abs(m[pivot, col]))
                        pivot = r;
                if (Math.Abs(m[pivot, col]) < 1e-9)
                    return null;
                for (int c = 0; c <= n; c++)
                {
                    double t = m[col, c];
                    m[col, c] = m[pivot, c];
                    m[pivot, c] = t;
                }
                for (int r = 0; r < n; r++)
                {
                    if (r == col)
                        continue;
                    double factor = m[r, col] / m[col, col];
                    for (int c = col; c <= n; c++)
                        m[r, c] -= factor * m[col, c];
                }
            }
            var x = new double[n];
            for (int i = 0; i < n; i++)
                x[i] = m[i, n] / m[i, i];
            return x;
        }

        /// <summary>
        /// 标定方法的示教点名称：工具中心点的各姿态点(P1...)
        /// </summary>
        public List<string> CalibMethodTeachPointNameSearch(MToolCalibMethod method)
        {
            int count;
            switch (method)
            {
                case MToolCalibMethod.EXTERN_TOOL_1TCP:
                case MToolCalibMethod.EXTERN_TOOL_1TCPZX:
                case MToolCalibMethod.EXTERN_TOOL_1TCPX:
                    count = 4;
                    break;
                default:
                    count = 3;
                    break;
            }
            var names = new List<string>();
            for (int i = 1; i <= count; i++)
                names.Add("P" + i);
            return names;
        }

        /// <summary>
        /// 标定方法名称
        /// </summary>
        public string CalibMethodNameSearch(MToolCalibMethod method)
        {
            return method.ToString();
        }

        /// <summary>
        /// 标定方法的说明
        /// </summary>
        public string ToolCalibrateTipSearch(MToolCalibMethod method)
        {
            return "以不同姿态将工具末端对准同一固定点，依次示教各点后计算";
        }

        /// <summary>
        /// 标定页面标题
        /// </summary>
        public string ToolCalibrateTitleSearch(MRobotHoldToolType holdType)
        {
            return holdType == MRobotHoldToolType.ROBOT_HOLD ? "手持工具标定" : "外部工具标定";
        }

        /// <summary>
        /// 持有方式可用的标定方法名称
        /// </summary>
        public List<string> HoldTypeCalibMethodSearch(MRobotHoldToolType holdType)
        {
            var names = new List<string>();
            foreach (MToolCalibMethod method in Enum.GetValues(typeof(MToolCalibMethod)))
            {
                bool held = method.ToString().StartsWith("ROB_HOLD", StringComparison.Ordinal);
                if (held == (holdType == MRobotHoldToolType.ROBOT_HOLD))
                    names.Add(CalibMethodNameSearch(method));
            }
            return names;
        }

        /// <summary>
        /// 运动到标定点的运动方式名称
        /// </summary>
        public string ToolExcuteMoveTypeNameSearch(MMoveType moveType)
        {
            return moveType.ToString();
        }

        /// <summary>
        /// 当前用户能否修改工具数据(连接中且控制权在本软件)
        /// </summary>
        public bool CheckAuthority()
        {
            return CsCalibPointsStore.CanModify();
        }
    }
}
