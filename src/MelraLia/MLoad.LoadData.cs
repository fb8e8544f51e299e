namespace MelraLia
{
    public partial class MLoad
    {
        /// <summary>
        /// 写入指定编号的负载数据(质量、质心、姿态、惯量)
        /// </summary>
        public unsafe bool Save(int id, M_LoadData data)
        {
            _Load_Para um;
            data.ToUm(&um);
            return _load->SetLoadData((ushort)id, &um);
        }

        /// <summary>
        /// 从控制器读取指定编号的负载数据
        /// </summary>
        public bool Refresh(int id, ref M_LoadData data)
        {
            return Refresh((ushort)id, ref data);
        }

        /// <summary>
        /// 清除指定编号的负载数据(全部置零)
        /// </summary>
        public bool Clear(int id)
        {
            return Save(id, new M_LoadData());
        }

        /// <summary>
        /// 写入指定编号负载的用户数据(描述)
        /// </summary>
        public bool SaveLoadUserData(ushort id, M_UserInstallParam param)
        {
            return DataSerManage.Store(DataSerManage.Key("LoadUserData", id), param.Description ?? "") == 0;
        }

        /// <summary>
        /// 读取全部负载的用户数据(描述)
        /// </summary>
        public bool RefreshLoadUserData(ref M_LoadUserData data)
        {
            var read = new M_LoadUserData();
            read.ItemsCount = System.Math.Min((int)GetCount(), read.LoadUserParams.Length);
            for (int i = 0; i < read.ItemsCount; i++)
                DataSerManage.Load(DataSerManage.Key("LoadUserData", i), 0, ref read.LoadUserParams[i].Description);
            data = read;
            return true;
        }

        /// <summary>
        /// 读取控制器中最近一次的辨识轨迹点(工具或负载页面下发，6个点，每点6个关节角)，写入points
        /// </summary>
        public bool GetIdentifyTrajectoryFromRc(float[][] points)
        {
            M_LoadIdentifyData stored = null;
            if (DataSerManage.Load("IdentifyTrajectory", 0, ref stored) != 0 || stored == null)
                return false;
            for (int i = 0; i < points.Length && i < stored.jPos.Length; i++)
                for (int j = 0; j < points[i].Length && j < 6; j++)
                    points[i][j] = (float)stored.jPos[i].JointData[j];
            return true;
        }

        /// <summary>
        /// 向控制器请求负载辨识推荐轨迹(按轨迹类型、轨迹号，带上给定的点)，控制器的回答写回traj.recommenPoint
        /// </summary>
        public unsafe bool GetRecommenPoint(ref M_LoadIdentifyRecommendTraj traj)
        {
            TalreTorRunTime.LoadIdentifyRecommendTraj um;
            traj.ToUm(&um);
            if (!_load->GetRecommenPoint(&um))
                return false;
            traj.FromUm(&um);
            return true;
        }
    }
}
