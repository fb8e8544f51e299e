/*
 * Holds calibration data for one coordinate-parameter node in memory: up to eight raw teach
 * points, a tool result, a user result and a three-value deviation, read or replaced through
 * GetData and SetData by parameter id. Command first offers each command to the base class, and
 * handles CALCULATE_COORD_PARA only when the base does not return OK. That command's packed
 * argument is split into a coordinate type and a calibration method, then routed to a per-method
 * calculation. Refresh accepts only the tool and user result ids and needs a data service; Write
 * also checks permission and then defers to the base write. Local tool and user parameters are not
 * cached but read from the data service on each GetData call.
 */
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;

namespace Braneza.DralaRaLab.BLL.Core
{
    public class CoordinateParameters : DralaRaDataItemBase
    {
        //! 暂存当前坐标系标定的原始标定点
        private M_AXIS_DBPARAM[] _arrayPoints;
        //! 工具坐标系标定结果参数
        private M_AXIS_DBPARAM _stToolCoordParam;
        //! 用户坐标系标定结果参数
        private M_AXIS_DBPARAM _stUserCoordParam;
        //! 偏移量，3P法增加[x增量，y增量，r增量]
        private double[] _arraydDeviation;

        /// <summary>
        /// Fixes the size of the raw-point buffer; CUR_POINT reads and writes accept indices 0 to 7
        /// only, and any other index returns -1 without touching the buffer.
        /// </summary>
        private const int MAX_POINTS_CNT = 8;

        #region 构造 & 析构
        public CoordinateParameters(string strPathCode, string strLocalCode)
            : base(strPathCode, strLocalCode)
        {
            // Each slot is filled with a constructed M_AXIS_DBPARAM, so every index holds a value
            // before any CUR_POINT write.
            _arrayPoints = new M_AXIS_DBPARAM[MAX_POINTS_CNT];
            for (int i = 0; i < MAX_POINTS_CNT; i++)
                _arrayPoints[i] = new M_AXIS_DBPARAM();
            _stToolCoordParam = new M_AXIS_DBPARAM();
            _stUserCoordParam = new M_AXIS_DBPARAM();
            // Only GetData reads the deviation array, and it returns this field's own array
            // reference, so a caller that edits the result edits this object's array.
            _arraydDeviation = new double[3];
        }

        ~CoordinateParameters()
        {
        }
        #endregion

        #region 函数
        /// <summary>
        /// Factory returning a new node for the given path and local codes; objExParameter is not
        /// used.
        /// </summary>
        public static DralaRaDataItemBase CoordinateParametersCreator(
            string strPathCode, string strLocalCode, object objExParameter)
        {
            return new CoordinateParameters(strPathCode, strLocalCode);
        }

        public override uint NodeItemType()
        {
            return (uint)ITEM_NODE_TYPE.TYPE_NODE_COORDINATE_PARAMETER;
        }

        /// <summary>
        /// Returns -1 for a null argument or when no data service exists for this node's path;
        /// otherwise the group's id decides: the tool and user result ids give OK and any other id
        /// gives -1.
        /// </summary>
        public override int Refresh(object objParameter)
        {
            if (objParameter == null)
                return -1;

            DataSerManage dSvrMgr = RobotController.GetDataSvrManage(GetPathCode());
            if (dSvrMgr == null)
                return -1;

            int iRetVal = (int)EM_ERROR_CODE.EMR_OK;
            ParametersGroup pG = (ParametersGroup)objParameter;
            uint u32ItemId = pG.ParameterId;
            int iExItem = 0;
            // Convert.ToInt32 accepts any convertible boxed value here, unlike the unboxing cast
            // used in Write.
            if (pG.ObjExtParameters != null)
                iExItem = Convert.ToInt32(pG.ObjExtParameters);

            switch ((CoordinateParametersParaType)u32ItemId)
            {
                case CoordinateParametersParaType.TOOL_COORD_RESULT:
                    break;
                case CoordinateParametersParaType.USER_COORD_RESULT:
                    break;
                default:
                    iRetVal = -1;
                    break;
            }
            return iRetVal;
        }

        public override int Write(object objParameter)
        {
            if (objParameter == null)
                return -1;

            int iRetVal = 0;
            // The permission check runs before the data service lookup, so a denied write returns
            // the permission code even when no service exists.
            if ((iRetVal = CheckPermission()) != 0)
                return iRetVal;

            DataSerManage dSvrMgr = RobotController.GetDataSvrManage(GetPathCode());
            if (dSvrMgr == null)
                return -1;

            ParametersGroup pG = (ParametersGroup)objParameter;
            uint u32ItemId = pG.ParameterId;
            int iExItem = 0;
            if (pG.ObjExtParameters != null)
                iExItem = (int)pG.ObjExtParameters;

            switch ((CoordinateParametersParaType)u32ItemId)
            {
                case CoordinateParametersParaType.TOOL_COORD_RESULT:
                    break;
                case CoordinateParametersParaType.USER_COORD_RESULT:
                    break;
                default:
                    iRetVal = -1;
                    break;
            }

            // Only an accepted id reaches base.Write, which is called with null rather than the
            // group.
            if (0 == iRetVal)
                iRetVal = base.Write(null);
            return iRetVal;
        }

        public override int SetData(object objData, uint u32ParameterId, object objExtParameters)
        {
            // Both arguments must be non-null for every id, including SET_BASE_POPUP_DLG_SERVICE
            // and the result ids that never read objExtParameters.
            if (objData == null || objExtParameters == null)
                return -1;

            DataSerManage dSvrMgr = RobotController.GetDataSvrManage(GetPathCode());
            int iRetVal = (int)EM_ERROR_CODE.EMR_OK;

            switch ((CoordinateParametersParaType)u32ParameterId)
            {
                // The popup service is handed to the base class and 0 is returned at once,
                // skipping the common return.
                case CoordinateParametersParaType.SET_BASE_POPUP_DLG_SERVICE:
                    SetBasePopupMsgDlg((IPopupMsgDlg)objData);
                    return 0;

                case CoordinateParametersParaType.CUR_POINT:
                    {
                        // objExtParameters carries the point index as a boxed int; for example
                        // index 8 is rejected because the buffer has MAX_POINTS_CNT = 8 slots,
                        // numbered 0 to 7.
                        int iPointID = (int)objExtParameters;
                        if (iPointID < 0 || iPointID >= MAX_POINTS_CNT)
                            iRetVal = -1;
                        else
                            _arrayPoints[iPointID] = (M_AXIS_DBPARAM)objData;
                    }
                    break;

                case CoordinateParametersParaType.TOOL_COORD_RESULT:
                    _stToolCoordParam = (M_AXIS_DBPARAM)objData;
                    break;

                case CoordinateParametersParaType.USER_COORD_RESULT:
                    _stUserCoordParam = (M_AXIS_DBPARAM)objData;
                    break;

                default:
                    iRetVal = -1;
                    break;
            }

            return iRetVal;
        }

        public override int GetData(ref object objData, uint u32ParameterId, object objExtParameters)
        {
            // objData must be non-null on entry even though every handled case overwrites it; an
            // id not matched below leaves it untouched and still returns OK.
            if (objData == null)
                return -1;

            int iRetVal = (int)EM_ERROR_CODE.EMR_OK;
            // The service is looked up for every id, but only the two LOCAL cases use it, and they
            // return -1 if it is missing.
            DataSerManage dSvrMgr = RobotController.GetDataSvrManage(GetPathCode());

            switch ((CoordinateParametersParaType)u32ParameterId)
            {
                case CoordinateParametersParaType.CUR_POINT:
                    {
                        int iPointID = (int)objExtParameters;
                        if (iPointID < 0 || iPointID >= MAX_POINTS_CNT)
                            iRetVal = -1;
                        else
                            objData = _arrayPoints[iPointID];
                    }
                    break;

                case CoordinateParametersParaType.TOOL_COORD_RESULT:
                    objData = _stToolCoordParam;
                    break;

                case CoordinateParametersParaType.USER_COORD_RESULT:
                    objData = _stUserCoordParam;
                    break;

                case CoordinateParametersParaType.DEVIATION:
                    objData = _arraydDeviation;
                    break;

                case CoordinateParametersParaType.LOCAL_TOOL_PARAM:     // 获取下位机的工具参数，不再使用本地文件。
                    {
                        if (dSvrMgr == null)
                            return -1;
                        M_AXIS_DBPARAM localPara = new M_AXIS_DBPARAM();
                        // The return value of MGetToolParameters is not checked; the freshly
                        // constructed localPara, as filled by the call, is returned and the case
                        // reports OK.
                        dSvrMgr.MGetToolParameters((int)objExtParameters, ref localPara);
                        objData = localPara;
                        iRetVal = (int)EM_ERROR_CODE.EMR_OK;
                    }
                    break;

                case CoordinateParametersParaType.LOCAL_USER_PARAM:     // 获取下位机的用户坐标系参数。
                    {
                        if (dSvrMgr == null)
                            return -1;
                        M_AXIS_DBPARAM localPara = new M_AXIS_DBPARAM();
                        // Same pattern as the tool case, with objExtParameters unboxed to an int
                        // and passed to MGetUserParameters.
                        dSvrMgr.MGetUserParameters((int)objExtParameters, ref localPara);
                        objData = localPara;
                        iRetVal = (int)EM_ERROR_CODE.EMR_OK;
                    }
                    break;
            }
            return iRetVal;
        }

        public override int Command(uint u32Command, object objParameters, uint u32XqtMode)
        {
            int iRet = (int)EM_ERROR_CODE.EMR_OK;
            // The base class gets the first chance at every command; only when it does not return
            // OK is the command matched here.
            iRet = base.Command(u32Command, objParameters, u32XqtMode);
            if (iRet == (int)EM_ERROR_CODE.EMR_OK)
                return iRet;
            switch ((CommandType)u32Command)
            {
                case CommandType.CALCULATE_COORD_PARA:
                    if (objParameters == null)
                        return -1;
                    // objParameters must be a boxed uint holding the packed coordinate type and
                    // method.
                    iRet = CalculateCoordParas((uint)objParameters);
                    break;
                default:
                    iRet = -1;
                    break;
            }

            return iRet;
        }
        private int CalculateCoordParas(uint u32CalculateType)
        {
            // The upper 16 bits select the coordinate type and the lower 16 bits the method; for
            // example 0x00020003 splits into 0x00020000 and 0x00000003.
            uint u32CoordType = u32CalculateType & 0xFFFF0000;
            uint u32Method = u32CalculateType & 0x0000FFFF;

            // An invalid method is reported as OK with nothing calculated, before the coordinate
            // type is even checked.
            if ((int)CurCalibMethod.METHOD_INVALID == u32Method)
                return (int)EM_ERROR_CODE.EMR_OK;

            //分析当前标定方法
            int iRet = (int)EM_ERROR_CODE.EMR_OK;
            switch ((CurCoordType)u32CoordType)
            {
                case CurCoordType.TOOL:
                    iRet = CalcToolCoordParas(u32Method);
                    break;
                case CurCoordType.USER:
                    iRet = CalcUserCoordParas(u32Method);
                    break;
                default:
                    iRet = -1;
                    break;
            }

            return iRet;
        }

        /// <summary>
        /// Methods other than the four TCP variants match no case and return OK.
        /// </summary>
        private int CalcToolCoordParas(uint u32CalibMethod)
        {
            int iRet = (int)EM_ERROR_CODE.EMR_OK;
            switch ((CurCalibMethod)u32CalibMethod)
            {
                // Each pair of cases shares one routine, which is passed the method value.
                case CurCalibMethod.METHOD_3P_TCP:
                case CurCalibMethod.METHOD_3P_TCP_ZX:
                    iRet = CalcTool3PMethod(u32CalibMethod);
                    break;
                case CurCalibMethod.METHOD_5P_TCP:
                case CurCalibMethod.METHOD_5P_TCP_ZX:
                    iRet = CalcTool5PMethod(u32CalibMethod);
                    break;
            }
            return iRet;
        }

        /// <summary>
        /// Only METHOD_3P and METHOD_ROTATION are routed; any other method returns OK.
        /// </summary>
        private int CalcUserCoordParas(uint u32CalibMethod)
        {
            int iRet = (int)EM_ERROR_CODE.EMR_OK;
            switch ((CurCalibMethod)u32CalibMethod)
            {
                case CurCalibMethod.METHOD_3P:
                case CurCalibMethod.METHOD_ROTATION:
                    iRet = CalcUser3PMethod(u32CalibMethod);
                    break;
            }
            return iRet;
        }
        private int CalcTool3PMethod(uint u32CalibMethod)
        {
            return 0;
        }

        private int CalcTool5PMethod(uint u32CalibMethod)
        {
            return 0;
        }

        private int CalcUser3PMethod(uint u32CalibMethod)
        {
            return 0;
        }


        /// <summary>
        /// Nodes of this type request read permission only.
        /// </summary>
        public override uint RequestPermission()
        {
            return (uint)PERMISSION.PERMISSION_READ;
        }
        /// <summary>
        /// Reports 1 without writing anything.
        /// </summary>
        public override int SaveData(string strPathCode)
        {
            return 1;
        }
        /// <summary>
        /// Thin wrapper passing the popup service on to the base class SetPopupMsgDlg.
        /// </summary>
        private void SetBasePopupMsgDlg(IPopupMsgDlg instance)
        {
            SetPopupMsgDlg(instance);
        }
        #endregion
    }
}
