using System;

namespace MelraLia
{
    public unsafe partial class DataSerManage
    {
        /// <summary>
        /// 写用户密码(按用户模式保存在控制器上)
        /// </summary>
        public int MWriteUserPwd(M_USER_PWD pwd)
        {
            return s_pDataSrv->WriteValues("UserPwd/" + (int)pwd.eUserMode, pwd.Pwd ?? "");
        }

        /// <summary>
        /// 读用户模式对应的密码；控制器上没有该用户的密码时返回错误
        /// </summary>
        public int MReadUserPwd(ref M_USER_PWD pwd)
        {
            string value;
            int nErr = s_pDataSrv->ReadValue("UserPwd/" + (int)pwd.eUserMode, 0, out value);
            if (nErr != 0)
                return nErr;
            if (value == null)
                return -1;
            pwd.Pwd = value;
            return 0;
        }

        /// <summary>
        /// 读一页(8路)DA输出状态，从startIndex开始
        /// </summary>
        public int MReadDAPageValue(int startIndex, ref M_DA_STATE[] states)
        {
            return ReadAnalogPage("DAState/", startIndex, ref states);
        }

        /// <summary>
        /// 读一页(8路)模拟量状态到states[startIndex]起的8项(每路按通道号保存；从未写过的通道读为全0状态)
        /// </summary>
        private int ReadAnalogPage(string name, int startIndex, ref M_DA_STATE[] states)
        {
            if (states == null || states.Length < startIndex + 8)
                Array.Resize(ref states, startIndex + 8);
            for (int i = startIndex; i < startIndex + 8; i++)
            {
                M_DA_STATE state;
                int nErr = s_pDataSrv->ReadValue(name + i, 0, out state);
                if (nErr != 0)
                    return nErr;
                states[i] = state ?? new M_DA_STATE();
            }
            return 0;
        }

        /// <summary>
        /// 写一路DA输出状态
        /// </summary>
        public int MWriteDAIndexValue(int index, int flag, M_DA_STATE state)
        {
            var copy = new M_DA_STATE
            {
                bFavorite = state.bFavorite,
                DAKind = state.DAKind,
                MinValue = state.MinValue,
                MaxValue = state.MaxValue,
                ActualValue = state.ActualValue,
                bDOut = state.bDOut,
            };
            return s_pDataSrv->WriteValues("DAState/" + index, copy, flag);
        }
    }

    public partial class MPosition
    {
        /// <summary>
        /// 读当前笛卡尔位置(参考坐标系refer，工具toolId)；state为读取结果
        /// </summary>
        public unsafe bool GetCurPos(ushort toolId, M_ReferObj refer, ref M_ReadCurPosState state, ref M_RobPos pos, bool wait = false)
        {
            tagRobPos um;
            bool ok = _position->GetCurPos((double*)&um, M_Constants.CARTESIAN_DOF);
            state = ok ? M_ReadCurPosState.READ_POS_OK : M_ReadCurPosState.READ_POS_ERR;
            if (ok)
                pos.FromUm(&um);
            return ok;
        }
    }
}
