/*
 * Presents the robot joint points and camera points of a vision calibration as two editable
 * tables, and turns the edited values into a calibration matrix and error figures. The constructor
 * builds both tables from the shared VisionParameter object. OnSaveData writes the table values
 * back, the robot points in place and the camera points as a new list. When isCalculateFlag is
 * set, it then calls the six-axis or four-axis calculation chosen by AxisCount. A successful
 * calculation stores the matrix, the error values and, for six axes only, the work object data,
 * then calls SetVisionError; a failed one makes OnSaveData throw.
 */
using System;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System.Data;
using System.Windows.Forms;


namespace Braneza.DralaRaLab.UI.Presenter
{
    public class ParameterBuildPagePresenter : Presenter<IParameterBuildPage>
    {
        public static readonly string OrderNum = DTOTools.GTR("序号");
        /// <summary>
        /// Equal to the number of base points the six-axis branch of CalculateErrorAndMatrix
        /// copies; FourBasePointCount matches the two copied otherwise.
        /// </summary>
        public const int SixBasePointCount = 3;
        public const int FourBasePointCount = 2;
        public const int CalibrationPointCount = 9;
        /// <summary>
        /// Column names for the camera table: the translated word for camera followed by X or Y.
        /// </summary>
        public static readonly string VisionX = DTOTools.GTR("相机") + "X";
        public static readonly string VisionY = DTOTools.GTR("相机") + "Y";

        public Controller Controller { get; set; }

        /// <summary>
        /// datatable
        /// </summary>
        public System.Data.DataTable RobotCoordDT = new System.Data.DataTable();
        /// <summary>
        /// Both tables are filled in the constructor and read back by OnSaveData. Column 0 holds
        /// the 1-based row number and the following columns hold the values.
        /// </summary>
        public System.Data.DataTable VisionCoordDT = new  System.Data.DataTable();
        /// <summary>
        /// When false, OnSaveData only writes the table values back and skips the calculation.
        /// </summary>
        public bool isCalculateFlag = true;
        public ParameterBuildPagePresenter(IParameterBuildPage view)
            : base(view)
        {
            GetTableColunm();
            GetTableContent();
        }

       
        /// <summary>
        /// Rebuilds the column sets. The robot table gets one J column per axis from AxisCount, so
        /// column j + 1 holds joint j; the camera table always has exactly X and Y.
        /// </summary>
        public void GetTableColunm()
        {
            RobotCoordDT.Columns.Clear();
            VisionCoordDT.Columns.Clear();

            RobotCoordDT.Columns.Add(OrderNum, typeof(string));
            for (int i = 1; i <= VisionCaliManager.Instance.AxisCount; i++)
            {
                RobotCoordDT.Columns.Add(string.Format("J{0}", i), typeof(double));
            }
            VisionCoordDT.Columns.Add(OrderNum, typeof(string));
            VisionCoordDT.Columns.Add(VisionX, typeof(double));
            VisionCoordDT.Columns.Add(VisionY, typeof(double));
        }

        public void GetTableContent()
        {
            GetRobotCoordDT();
            GetVisionCoordDT();
        }

        /// <summary>
        /// 填入机器人坐标
        /// </summary>
        private void GetRobotCoordDT()
        {
            // Row i comes from stored point i. Joints beyond the array's length stay empty, and
            // array values beyond AxisCount are not shown.
            RobotCoordDT.Clear();

            for (int i = 0; i < VisionCaliManager.Instance.GetVisionParameterObj().ListRobotPoint.Count; i++)
            {
                double[] dArry = VisionCaliManager.Instance.GetVisionParameterObj().ListRobotPoint[i];
                DataRow dr = RobotCoordDT.NewRow();
                // The number goes into the string column, so the first row shows "1".
                dr[0] = i + 1;
                for (int j = 0; j < VisionCaliManager.Instance.AxisCount; j++)
                {
                    if(j < dArry.Length)
                        dr[j + 1] = dArry[j];
                }
                RobotCoordDT.Rows.Add(dr);
            }
        }

        /// <summary>
        /// 填入视觉坐标点
        /// </summary>
        private void GetVisionCoordDT()
        {
            VisionCoordDT.Clear();

            for (int i = 0; i < VisionCaliManager.Instance.GetVisionParameterObj().ListVisionPoint.Count; i++)
            {
                double[] dArry = VisionCaliManager.Instance.GetVisionParameterObj().ListVisionPoint[i];
                DataRow dr = VisionCoordDT.NewRow();

                dr[0] = i + 1;
                // Values fill X and then Y in order after the number column.
                for (int j = 0; j < dArry.Length; j++)
                {
                    if (j < dArry.Length)
                        dr[j + 1] = dArry[j];
                }
                VisionCoordDT.Rows.Add(dr);
            }
        }

        /// <summary>
        /// 从Datatable更新机器人坐标
        /// </summary>
        private void SetListRobotPoint()
        {
            VisionParameter visionParameter = VisionCaliManager.Instance.GetVisionParameterObj();
            // Rows match stored points by index. The length guard skips the same cells
            // GetRobotCoordDT left empty, so only joints present in both are written back, and any
            // joint past AxisCount keeps its old value.
            for (int i = 0; i < RobotCoordDT.Rows.Count; i++)
            {
                for (int j = 1; j < RobotCoordDT.Columns.Count; j++)
                {
                    if (j - 1 < visionParameter.ListRobotPoint[i].Length)
                        visionParameter.ListRobotPoint[i][j - 1] = (double)RobotCoordDT.Rows[i][j];
                }
            }
        }

        /// <summary>
        /// 从Datatable更新视觉坐标
        /// </summary>
        private void SetListVisionPoint()
        {
            // Unlike the robot points, the camera points are replaced by a new list built from the
            // rows, with one value per non-number column. Every X and Y cell must hold a double
            // for the cast.
            VisionParameter visionParameter = VisionCaliManager.Instance.GetVisionParameterObj();
            System.Collections.Generic.List<double[]> tempList = new System.Collections.Generic.List<double[]>();
            for (int i = 0; i < VisionCoordDT.Rows.Count; i++)
            {
                double[] tempListD = new double[VisionCoordDT.Columns.Count - 1];
                for (int j = 1; j < VisionCoordDT.Columns.Count; j++)
                {
                    tempListD[j - 1] = (double)VisionCoordDT.Rows[i][j];
                }
                tempList.Add(tempListD);
            }
            visionParameter.ListVisionPoint = tempList;
        }

        /// <summary>
        ///初始化视图，将状态栏消息窗口发送给ui更新服务类
        /// </summary>
        public void OnViewLoad(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Presenter所需的初始化功能
        /// </summary>
        public void OnLoad()
        {
        }

        public void OnSaveData()
        {
            // The write-back comes first because the calculation reads the points from the
            // parameter object, not from the tables.
            SetListRobotPoint();
            SetListVisionPoint();
            if (isCalculateFlag)
            {
                if (CalculateErrorAndMatrix() && isCalculateFlag)
                {
                    VisionCaliManager.Instance.SetVisionError();
                }
                else
                {
                    // A failed calculation reaches the caller as a plain Exception, with any
                    // reason already logged.
                    throw new Exception();
                }
            }
        }


        /// <summary>
        /// 调用计算函数
        /// </summary>
        bool CalculateErrorAndMatrix()
        {
            // Returns true only when the calculation call succeeds and its return code is 0. Any
            // exception is logged and turned into false.
            try
            {
                VisionParameter visionPara = VisionCaliManager.Instance.GetVisionParameterObj();
                CameraStyle enumStyle = (CameraStyle)visionPara.CameraStyle;
                int basePointKind = visionPara.BasePointKind;

                M_WobjDataTemp parameters = visionPara.WobjParameters.Copy();

                M_WobjData WobjDataTemp = new M_WobjData();
                WobjDataTemp.RobHold = parameters.RobHold;
                WobjDataTemp.UFFix = parameters.UFFix;
                WobjDataTemp.UFrame = parameters.UFrame;
                WobjDataTemp.OFrame = parameters.OFrame;
                // UFMec is cleared first, then each character of the stored UFMec string is cast
                // to a signed byte, so a shorter string leaves zeros after it.
                for (int i = 0; i < WobjDataTemp.UFMec.Length; i++)
                {
                    WobjDataTemp.UFMec[i] = 0;
                }
                for (int i = 0; i < parameters.UFMec.Length; i++)
                {
                    WobjDataTemp.UFMec[i] = (sbyte)parameters.UFMec[i];
                }

                double[] ListCalMatrix = new double[9];       //生成的矩阵参数
                double[] errorParameter = new double[8];      //误差参数
                bool methodResult = true;                     //方法执行成功标志
                int returnVal = -1;                           //函数返回值

                if (VisionCaliManager.Instance.AxisCount == 6)
                {
                    // The first three stored base points are copied, six joints each, so
                    // ListBasePoint must hold at least three arrays of six values.
                    System.Collections.Generic.List<double[]> ListCopyBasePoint = new System.Collections.Generic.List<double[]>();
                    for (int i = 0; i < 3; i++)
                    {
                        double[] tempPoint = new double[6];
                        for (int j = 0; j < 6; j++)
                        {
                            tempPoint[j] = visionPara.ListBasePoint[i][j];
                        }
                        ListCopyBasePoint.Add(tempPoint);
                    }
                    // The controller's data for work object WobjNo is read into WobjDataTemp by
                    // reference before the calculation. That structure is what SetSixAxisParaMeter
                    // later stores.
                    MController.GetInstance().GetWobj().GetWobjParam((ushort)visionPara.WobjNo, ref WobjDataTemp);
                    methodResult = VisionCaliManager.Instance.CalcErrParameterSixAxis(enumStyle, basePointKind, WobjDataTemp, visionPara.ListRobotPoint,
                    ListCopyBasePoint, visionPara.ListVisionPoint, ref returnVal, ref ListCalMatrix, ref errorParameter);
                }
                else
                {
                    // The four-axis path copies two base points and passes no work object data.
                    System.Collections.Generic.List<double[]> ListCopyBasePoint = new System.Collections.Generic.List<double[]>();
                    for (int i = 0; i < 2; i++)
                    {
                        double[] tempPoint = new double[6];
                        for (int j = 0; j < 6; j++)
                        {
                            tempPoint[j] = visionPara.ListBasePoint[i][j];
                        }
                        ListCopyBasePoint.Add(tempPoint);
                    }
                    methodResult = VisionCaliManager.Instance.CalcErrParameterFourAxis(enumStyle, basePointKind,
                         visionPara.ListRobotPoint, ListCopyBasePoint, visionPara.ListVisionPoint,
                        ref returnVal, ref ListCalMatrix, ref errorParameter);
                }

                if (methodResult)  //执行成功
                {
                    // The return code is checked only after the call itself succeeded. Any code
                    // other than 0 goes to ErrorTip.
                    if (returnVal == 0)   //计算和写入成功
                    {
                        if (VisionCaliManager.Instance.AxisCount == 6)
                        {
                            SetSixAxisParaMeter(WobjDataTemp, ListCalMatrix, errorParameter);
                            return true;
                        }
                        else
                        {
                            SetFourAxisParaMeter(ListCalMatrix, errorParameter);
                            return true;
                        }
                    }
                    else
                    {
                        ErrorTip(returnVal);
                        return false;
                    }

                }
                else
                {
                    // A failed call logs nothing here.
                    return false;  //执行不成功
                }
            }
            catch (Exception ex)
            {
                Logger.LogMessage(ex.ToString());
                return false;
            }
        }


        /// <summary>
        /// Stores the work object frames from the controller read, then the errors and matrix.
        /// UFMec is converted back to a string, and a result of "0" is stored as empty.
        /// </summary>
        void SetSixAxisParaMeter(M_WobjData wobjData, double[] ListCalMatrix, double[] errorParameter)
        {
            VisionParameter visionPara = VisionCaliManager.Instance.GetVisionParameterObj();

            visionPara.WobjParameters.RobHold = wobjData.RobHold;
            visionPara.WobjParameters.UFFix = wobjData.UFFix;
            visionPara.WobjParameters.UFrame = wobjData.UFrame;
            visionPara.WobjParameters.OFrame = wobjData.OFrame;
         
            visionPara.WobjParameters.UFMec = BLL.Core.ConvertHelper.SbyteArrToString(wobjData.UFMec)=="0"?"":BLL.Core.ConvertHelper.SbyteArrToString(wobjData.UFMec);

            // VisionError is written element by element, so it must hold at least as many entries
            // as errorParameter (8 here); the matrix array itself is assigned.
            for (int i = 0; i < errorParameter.Length; i++)
            {
                visionPara.VisionError[i] = errorParameter[i];
            }
            visionPara.CalibrateResult = ListCalMatrix;
        }

        void SetFourAxisParaMeter(double[] ListCalMatrix, double[] errorParameter)
        {
            VisionParameter visionPara = VisionCaliManager.Instance.GetVisionParameterObj();
            for (int i = 0; i < errorParameter.Length; i++)
            {
                visionPara.VisionError[i] = errorParameter[i];
            }
            visionPara.CalibrateResult = ListCalMatrix;
        }

        /// <summary>
        /// Code 1 means some of the nine calibration points coincide and 3 means the base points
        /// are unsuitable. Code 2 or any other code reports that the calibration matrix could not
        /// be computed.
        /// </summary>
        void ErrorTip(int returnVal)
        {
            switch (returnVal)
            {
                case 1:
                    Logger.PrintMessage(DTOTools.GTR("九个标定点有重合点"));
                    break;
                case 2:
                    Logger.PrintMessage(DTOTools.GTR("计算标定矩阵失败"));
                    break;
                case 3:
                    Logger.PrintMessage(DTOTools.GTR("基准点选择不合适"));
                    break;
                default:
                    Logger.PrintMessage(DTOTools.GTR("计算标定矩阵失败"));
                    break;
            }
        }

    }
}
