using System;
using System.Collections.Generic;

namespace MelraLia
{
    public partial class MWobj
    {
        /// <summary>
        /// 写入指定编号的工件数据
        /// </summary>
        public bool Save(ushort id, M_WobjData data)
        {
            return SetWobjParam(id, data);
        }

        /// <summary>
        /// 从控制器读取指定编号的工件数据
        /// </summary>
        public bool Refresh(ushort id, ref M_WobjData data)
        {
            var read = new M_WobjData();
            if (!GetWobjParam(id, ref read))
                return false;
            data = read;
            return true;
        }

        /// <summary>
        /// 清除指定编号的工件数据(全部置零)
        /// </summary>
        public bool Clear(ushort id)
        {
            return SetWobjParam(id, new M_WobjData());
        }

        /// <summary>
        /// 写入指定编号工件的用户数据(描述)
        /// </summary>
        public bool SaveUserInstallParam(ushort id, M_UserInstallParam param)
        {
            return DataSerManage.Store(DataSerManage.Key("WobjUserData", id), param.Description ?? "") == 0;
        }

        /// <summary>
        /// 写入指定编号工件的标定点(用户坐标系、目标坐标系各一组：标定方法与示教点)
        /// </summary>
        public bool SaveCalibratePoints(ushort id, M_CsCalibPoints uPoints, M_CsCalibPoints oPoints)
        {
            return CsCalibPointsStore.Save(DataSerManage.Key("WobjUCalibPoints", id), uPoints)
                && CsCalibPointsStore.Save(DataSerManage.Key("WobjOCalibPoints", id), oPoints);
        }

        /// <summary>
        /// 读取全部工件的标定点与用户数据
        /// </summary>
        public bool RefreshCalibratePoints(ref M_WobjCalibData data)
        {
            var read = new M_WobjCalibData();
            read.ItemsCount = Math.Min((int)GetCount(), read.UMethodDatas.Length);
            for (int i = 0; i < read.ItemsCount; i++)
            {
                CsCalibPointsStore.Load(DataSerManage.Key("WobjUCalibPoints", i), read.UMethodDatas[i]);
                CsCalibPointsStore.Load(DataSerManage.Key("WobjOCalibPoints", i), read.OMethodDatas[i]);
                DataSerManage.Load(DataSerManage.Key("WobjUserData", i), 0, ref read.WobjUserParams[i].Description);
            }
            data = read;
            return true;
        }

        /// <summary>
        /// 读取当前位置作为标定点(机器人基坐标系下的当前位置)
        /// </summary>
        public bool GetCurPos(MRobotHoldWobjType holdType, ref M_RobPos pos)
        {
            MController controller = MController.GetInstance();
            if (controller.GetConnection().GetConnectionStatus() != MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
                return false;
            var read = new M_RobPos();
            var state = M_ReadCurPosState.READ_POS_OK;
            if (!controller.GetPosition().GetCurPos(controller.GetTool().GetCurrentId(), M_ReferObj.ReferBase, ref state, ref read))
                return false;
            pos = read;
            return true;
        }

        /// <summary>
        /// 以当前工具运动到标定点(开始)
        /// </summary>
        public bool MoveToPoint(M_RobPos pos, MMoveType moveType, MRobotHoldWobjType holdType, double LH, double MH, double RH)
        {
            MController controller = MController.GetInstance();
            ushort tool = controller.GetTool().GetCurrentId();
            switch (moveType)
            {
                case MMoveType.MOVL:
                    return controller.GetMotion().MovlToPointStart(pos, tool, M_ReferObj.ReferBase);
                case MMoveType.JUMP:
                    return controller.GetMotion().JumpToPointStart(pos, tool, M_ReferObj.ReferBase, LH, MH, RH);
                default:
                    return controller.GetMotion().MovjToPointStart(pos, tool, M_ReferObj.ReferBase);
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
        /// 工件坐标系标定：三点法的用户坐标系(原点、X轴上一点、XY平面上一点，基坐标系下)，
        /// 目标坐标系以同样三点在用户坐标系下求出；不标定时用户坐标系取uFrame、目标坐标系为零
        /// </summary>
        public bool Calibrate(string mechUnitName, MRobotHoldWobjType holdType, bool isUFFix, M_CsCalibPoints uPoints, M_CsCalibPoints oPoints, M_Pose uFrame, ref M_Pose uFramePose, ref M_Pose oFramePose)
        {
            double[,] user;
            if ((MWobjUFrameCalibMethod)uPoints.MethodType == MWobjUFrameCalibMethod.THREE_POINT)
            {
                if (!CsFrame.FromThreePoints(uPoints.Points, out user))
                    return false;
            }
            else
                user = CsFrame.FromPose(uFrame.Data);

            var obj = new M_Pose();
            if ((MWobjOFrameCalibMethod)oPoints.MethodType == MWobjOFrameCalibMethod.THREE_POINT)
            {
                double[,] target;
                if (!CsFrame.FromThreePoints(oPoints.Points, out target))
                    return false;
                obj.Data = CsFrame.ToPose(CsFrame.Multiply(CsFrame.Inverse(user), target));
            }

            var userPose = new M_Pose();
            userPose.Data = CsFrame.ToPose(user);
            uFramePose = userPose;
            oFramePose = obj;
            return true;
        }

        /// <summary>
        /// 标定方法的示教点名称
        /// </summary>
        public List<string> CalibMethodTeachPointNameSearch(MWobjUFrameCalibMethod method)
        {
            return method == MWobjUFrameCalibMethod.NO_MODIFY ? new List<string>() : ThreePointNames("U");
        }

        public List<string> CalibMethodTeachPointNameSearch(MWobjOFrameCalibMethod method)
        {
            return method == MWobjOFrameCalibMethod.NO_MODIFY ? new List<string>() : ThreePointNames("O");
        }

        private static List<string> ThreePointNames(string frame)
        {
            return new List<string> { frame + "1(原点)", frame + "2(X轴)", frame + "3(XY平面)" };
        }

        /// <summary>
        /// 用户坐标系标定方法名称
        /// </summary>
        public string CalibMethodNameSearch(MWobjUFrameCalibMethod method)
        {
            switch (method)
            {
                case MWobjUFrameCalibMethod.THREE_POINT: return "三点法";
                case MWobjUFrameCalibMethod.ROTARY: return "旋转法";
                default: return "不标定";
            }
        }

        /// <summary>
        /// 目标坐标系标定方法名称
        /// </summary>
        public string CalibMethodNameSearch(MWobjOFrameCalibMethod method)
        {
            return method == MWobjOFrameCalibMethod.THREE_POINT ? "三点法" : "不标定";
        }

        /// <summary>
        /// 持有方式可用的用户坐标系标定方法名称
        /// </summary>
        public List<string> HoldTypeUFrameCalibMethodSearch(MRobotHoldWobjType holdType)
        {
            return new List<string> { CalibMethodNameSearch(MWobjUFrameCalibMethod.NO_MODIFY), CalibMethodNameSearch(MWobjUFrameCalibMethod.THREE_POINT) };
        }

        /// <summary>
        /// 持有方式可用的目标坐标系标定方法名称
        /// </summary>
        public List<string> HoldTypeOFrameCalibMethodSearch(MRobotHoldWobjType holdType)
        {
            return new List<string> { CalibMethodNameSearch(MWobjOFrameCalibMethod.NO_MODIFY), CalibMethodNameSearch(MWobjOFrameCalibMethod.THREE_POINT) };
        }

        /// <summary>
        /// 工件号名称(wobj0...wobj15)
        /// </summary>
        public string WobjIdNameSearch(MWobjId id)
        {
            return "wobj" + (int)id;
        }

        /// <summary>
        /// 用户坐标系是否固定的名称
        /// </summary>
        public string UserFrameFixedNameSearch(MUserFrameFixed value)
        {
            return value == MUserFrameFixed.FIXED_TRUE ? "TRUE" : "FALSE";
        }

        /// <summary>
        /// 运动到标定点的运动方式名称
        /// </summary>
        public string WobjExcuteMoveTypeNameSearch(MMoveType moveType)
        {
            return moveType.ToString();
        }

        /// <summary>
        /// 当前用户能否修改工件数据(管理员及以上且拥有控制权)
        /// </summary>
        public bool CheckAuthority()
        {
            return CsCalibPointsStore.CanModify();
        }
    }
}
