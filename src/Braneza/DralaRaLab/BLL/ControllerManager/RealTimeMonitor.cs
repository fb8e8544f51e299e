/*
 * Singleton that turns batches of robot data files into a per-axis reference baseline, saves and
 * reloads that baseline as a .cov file, and scores later data files against it through Algo_Eigen.
 * DecryptDataFile splits each data file into a JSON header and a binary tail. The header parsers
 * fill the basic_ fields, and DeserializeDataMemory appends the file's typed columns to
 * collec_Columns. SetACov must load a baseline (CovReady) before detection. Detection fills the
 * tmp_ results, then the collec_ rows and the sliding window. Real-time mode hooks OnFileSignal to
 * FileMonitor and first builds a baseline from the newest files when none is chosen.
 */
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// The constructor is private and Inst() returns the static _inst, so every caller shares the
    /// baseline, the loaded data, the analysis results and the event subscribers held in the fields
    /// below.
    /// </summary>
    public class RealTimeMonitor
    {
        public const string pydFile = "Outlier";
        /// <summary>
        /// XOR key for DecryptDataFile: decoded header byte ii is combined with key character ii
        /// modulo the key length, so the header must have been masked with the same key.
        /// </summary>
        private static string dKey = "XorKeyPlaceholder";
        public static string sKey_GyroData = "gyroData";
        public static string sKey_PosData = "angle";
        public const int CovNd = 3;
        public readonly string eStr_CovNdError = DTOTools.GTR("基准矩阵维数异常");
        public readonly string eStr_CovLenError = DTOTools.GTR("基准矩阵长度异常");
        public readonly string eStr_T1NdError = DTOTools.GTR("通道1均值维数异常");
        public readonly string eStr_T1LenError = DTOTools.GTR("通道1均值长度异常");
        public readonly string eStr_T2NdError = DTOTools.GTR("通道2均值维数异常");
        public readonly string eStr_T2LenError = DTOTools.GTR("通道2均值长度异常");
        public readonly string eStr_InputDiError = DTOTools.GTR("输入参数维度异常");
        /// <summary>
        /// Thrown by Shell_FaultDetection_E when the HI value from Algo_Eigen is anything other
        /// than 0 or 1.
        /// </summary>
        public readonly string eStr_HIError = DTOTools.GTR("分析结果异常");
        public readonly string eStr_d2Error = DTOTools.GTR("分析结果长度异常");
        private const string sKey_Covariance = "Covariance";
        private const string sKey_T1Means = "T1Means";
        private const string sKey_T2Means = "T2Means";
        private const string sKey_CovDimensions = "CovDimen";
        /// <summary>
        /// The cov_ fields describe the loaded or freshly calculated baseline. CalculateCov3 copies
        /// them from the training set's basic_ fields, while DeserializeCov_Header fills them from
        /// a .cov file; cov_DocuTime is only set from a file. ClearCov resets the lists but leaves
        /// these scalar fields at their last values.
        /// </summary>
        private string cov_DocuTime;
        private string cov_Info;
        private ushort cov_AxisNum;
        private string cov_RobotType;
        private string cov_Project;
        private ushort cov_Freq;
        private ushort cov_LenTotal;
        private List<ushort> cov_LenPer;
        private List<string> cov_ColumnNames;
        private List<List<double>> cov_T1means;
        private List<List<double>> cov_T2means;
        /// <summary>
        /// One three-dimensional array per axis, in axis order; the first dimension runs over the
        /// LenTotal sample rows, followed by the two trailing covariance dimensions.
        /// </summary>
        private List<double[,,]> cov_Covariances;
        /// <summary>
        /// Four values from the CovDimen header key, in the order Cov2File writes them: axis count,
        /// row count and the two trailing covariance dimensions. DeserializeCov_Memory sizes its
        /// reads from entries 1 to 3.
        /// </summary>
        private List<ushort> cov_CovDimension;

        /// <summary>
        /// Timestamp text reserved by RealTimeMonitorStartBusiness when a baseline will be
        /// generated during monitoring. Cov2File reads it once through ReserveCovTailMove to name
        /// the file, so a second generation falls back to the current time.
        /// </summary>
        private string reserveCovTail = null;
        public readonly string eStr_CD_FormatError = DTOTools.GTR("基准文件: 解析格式异常");
        public readonly string eStr_CD_LenError = DTOTools.GTR("基准文件: 数据长度异常");
        public readonly string eStr_CD_ColumnNumError = DTOTools.GTR("基准文件: 列数量异常");
        /// <summary>
        /// Static, but assigned by stringInit from the private constructor, so they hold their text
        /// once the singleton exists. DeserializeCov_Header also uses them for .cov parse errors.
        /// </summary>
        public static string eStr_DD_FormatError;
        public static string eStr_DD_LenError;
        public static string eStr_DD_ColumnNumError;

        /// <summary>
        /// 基准数据是否生成完毕
        /// </summary>
        public bool CovReady { get; private set; } = false;
        /// <summary>
        /// Path of the baseline last accepted by SetACov. After a failed SetACov it holds the text
        /// "null" rather than a null reference, and it is passed as sender to LabelInfoSignal.
        /// </summary>
        public string TheCovbeChosen { get; private set; } = null;
        /// <summary>
        /// Full path of the last .cov file written by Cov2File; WaitingForACov loads the baseline
        /// from this path right after generating it.
        /// </summary>
        public string LastReadyCov { get; private set; } = null;

        /// <summary>
        /// 基准数据导入预处理
        /// </summary>
        private int businessTunnels = 2;//训练集: 生成/解析基线数据
        private const string HeaderTail = "EndFileInfo";
        public const string sKey_MajorVer = "MajorVer";
        public const string sKey_MinorVer = "MinorVer";
        public const string sKey_DocuTime = "Time";
        public const string sKey_Info = "Info";
        public const string sKey_AxisNum = "AxisNum";
        public const string sKey_RobotType = "RobotType";
        public const string sKey_Project = "Project";
        public const string sKey_Freq = "Freq";
        public const string sKey_LenBuffer = "LenB";
        public const string sKey_LenTotal = "LenTotal";
        public const string sKey_LenPer = "LenPer";
        public const string sKey_ColumnNames = "ColumnNames";
        public const string sKey_Columns = "Columns";
        public const string sKey_UnitFormat = "UnitFor";
        public const int ConditionNum = 64;
        /// <summary>
        /// Set true after a comprehensive or incremental analysis in which at least one file
        /// succeeded; AnalysisClear sets it back to false.
        /// </summary>
        public bool DataAnalysed { get; private set; } = false;
        public string DataAnalysisTime { get; private set; } = string.Empty;
        private byte basic_MajorVer;
        private byte basic_MinorVer;
        private string basic_DocuTime;
        private string basic_Info;
        private ushort basic_AxisNum;
        private string basic_RobotType;
        private string basic_Project;
        private ushort basic_Freq;
        private ushort basic_LenTotal;
        /// <summary>
        /// Element count reserved for each column in the binary tail. Only the first LenTotal
        /// elements of each slot are read, and DeserializeHeader_Basic rejects a file whose
        /// LenTotal exceeds this value.
        /// </summary>
        private ushort basic_LenBuffer;
        private List<ushort> basic_LenPer;
        private List<string> basic_ColumnNames;
        private List<string> basic_UnitFormat;
        /// <summary>
        /// One entry per accepted data file, in load order. Each entry holds one typed array
        /// (Int16[], float[] or double[]) per column, in the header's UnitFor order.
        /// </summary>
        private List<List<object>> collec_Columns;
        //每个train/detection set的分析结果
        private List<int> tmp_HI;
        /// <summary>
        /// The tmp_ lists hold one file's result, one entry per enabled axis in axis order: the HI
        /// flag, the per-row d2 vector and the rounded average. Disabled axes leave no entry, so
        /// with axes 0 and 2 enabled, tmp_HI[1] belongs to axis 2.
        /// </summary>
        private List<List<double>> tmp_D2s;
        private List<double> tmp_Avgmd;
        //多个train/detection set的分析结果, 以文件为单位
        private List<List<int>> collec_Hi;
        private List<List<double>> collec_AvgMd;
        // 实时监控部分(参照OH)
        public enum TunnelEnum
        {
            Torque = 1,
            Velocity = 2,
            NowOpenCount = Velocity,
            Gyro = 3,
            Position = 4,
            TotalCount = Position,
            /// <summary>
            /// Six per-axis slots. This value sizes overThreshQueue and the warning lists, and the
            /// AxisTunnels and Thresholds setters require arrays of this length.
            /// </summary>
            GryoCount = 6,
        }
        private int NeedInit = 1;
        /// <summary>
        /// Per-axis threshold passed to Algo_Eigen.Shell_FaultDetection; the index matches the axis
        /// number.
        /// </summary>
        private ushort[] thresholds = new ushort[] { 6, 6, 6, 6, 6, 6 };//实时监控, T2统计量预测值阈值
        public const ushort ThresholdUpperLimit = 500;
        public const string ThresholdUpperLimitRegex = "[1-9]|[1-9][0-9]|[1-4][0-9][0-9]|[5][0][0]";//1-500的正则
        /// <summary>
        /// DataDetect and the over-threshold counting skip any axis set to false, and the record
        /// file header leaves it out.
        /// </summary>
        private bool[] axisTunnels = new bool[] { true, true, true, true, true, true };//实时监控, 指标有效性 
        /// <summary>
        /// ExistedCov true means real-time monitoring uses the file chosen through SetACov. False
        /// means a baseline is first built from the TrainingSetCapa newest data files. SlidingWind
        /// caps how many analysed files stay in collec_Hi, collec_AvgMd and filesSlidingWindow.
        /// </summary>
        public struct RTMConfig_Struct
        {
            public bool ExistedCov;
            public ushort TrainingSetCapa;
            public ushort SlidingWind;
            /// <summary>
            /// Only this constructor sets the defaults 12 and 500. A parameterless struct value has
            /// 0 in both, which the RTM_Config setter would clamp to 1.
            /// </summary>
            public RTMConfig_Struct(bool flag)
            {
                ExistedCov = flag;
                TrainingSetCapa = 12;
                SlidingWind = 500;
            }
        }
        /// <summary>
        /// Starts in existing-baseline mode, so real-time start requires a successful SetACov
        /// unless the configuration is switched to training mode.
        /// </summary>
        private RTMConfig_Struct _RTM_Config = new RTMConfig_Struct(true);
        public bool RealTimeMonitorOn { get; private set; } = false;
        /// <summary>
        /// Limits applied by the RTM_Config setter: TrainingSetCapa is clamped into 1..2000 and
        /// SlidingWind into 1..800.
        /// </summary>
        public const ushort TrainingSetCapaUpper = 2000;
        public const ushort TrainingSetCapaLower = 1;
        public const string TrainingSetCapaUpperRegex = "[1-9]|[1-9][0-9]|[1-9][0-9][0-9]|[1][0-9][0-9][0-9]|[2][0][0][0]";//1-2000的正则
        public const ushort SlidingWindowUpper = 800;
        public const ushort SlidingWindowLower = 1;
        public const string SlidingWindowRegex = "[1-9]|[1-9][0-9]|[1-7][0-9][0-9]|[8][0][0]";//1-800的正则
        /// <summary>
        /// Per-axis run length of consecutive files with a nonzero HI, carried across incremental
        /// batches. DetectionSetAndAvgMds_Incre reduces it modulo 5 after each batch, and
        /// AnalysisClear and real-time start reset it.
        /// </summary>
        private ushort[] overThreshQueue = new ushort[(int)TunnelEnum.GryoCount];
        /// <summary>
        /// Names of the files whose rows are currently held in collec_Hi and collec_AvgMd.
        /// DetectionSetAndAvgMds_Incre returns -3 while this is null, so real-time start or
        /// AnalysisClear must have created it.
        /// </summary>
        private List<string> filesSlidingWindow = null;//实时监控, 检测集滑动窗口
        /// <summary>
        /// Record file set by RecFileInit at real-time start; incremental analysis appends one line
        /// per file to it.
        /// </summary>
        private string recordFilePath;
        /// <summary>
        /// Start, stop and ShootRTMViewSignal raise this with null arguments. LabelInfoSignal
        /// receives the chosen baseline path as sender, and PlotSignal receives the data directory.
        /// </summary>
        public event EventHandler RTMViewSignal;  //通知UI界面, 相关配置项有变化
        public event EventHandler BasicConfigSignal;   //通知UI界面, 相关配置项有变化
        public event EventHandler RTMConfigSignal;   //通知UI界面, 相关配置项有变化
        public event EventHandler LabelInfoSignal;   //通知UI界面, 相关配置项有变化
        public event EventHandler PlotSignal;   //通知UI界面, 相关配置项有变化

        public int Shell_CalculateReferenceCondition(List<List<double>> t1, List<List<double>> t2)
        {
            return 0;
        }

        public int Shell_FaultDetection(int axisIndex)
        {
            return 0;
        }

        /// <summary>
        /// Builds one axis of the baseline. t1 and t2 hold dataLen rows for sampleNum files,
        /// interleaved row by row (file s of row r at sampleNum*r + s). The covariance and both
        /// mean vectors are appended to the cov_ lists whatever code Algo_Eigen returns, so one
        /// call per axis, in order, keeps each list index equal to its axis. The Algo_Eigen
        /// structure is freed in finally even when an exception escapes.
        /// </summary>
        public int Shell_CalculateReferenceCondition_E(int dataLen, int sampleNum, double[] t1, double[] t2)
        {
            int iRet = 0;
            Algo_Eigen.CovarianceMatrices covariances = new Algo_Eigen.CovarianceMatrices();
            try
            {
                double[] T1Means = new double[dataLen];
                double[] T2Means = new double[dataLen];
                iRet = Algo_Eigen.Shell_CalculateReferenceCondition(t1, t2, sampleNum, dataLen,
                    ref covariances, T1Means, T2Means);

                // Copied into a managed array before finally frees the structure, so the list
                // keeps usable data.
                double[,,] cov = Algo_Eigen.GetCovarianceData2(ref covariances);
                cov_Covariances.Add(cov);
                cov_T1means.Add(T1Means.ToList<double>());
                cov_T2means.Add(T2Means.ToList<double>());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Algo_Eigen.FreeCovarianceMatrix(ref covariances);
            }

            return iRet;
        }

        /// <summary>
        /// Scores one axis of the single detection file at Collec_Columns[0] against baseline entry
        /// axisIndex. The axis's two columns are converted to double and passed with
        /// Thresholds[axisIndex] and the baseline means. Algo_Eigen fills HI, one d2 value per row
        /// and avgmd, which go into the tmp_ lists. Any HI other than 0 or 1 raises eStr_HIError,
        /// and finally frees the converted covariance structure.
        /// </summary>
        public int Shell_FaultDetection_E(int axisIndex)
        {
            int iRet = 0;
            Algo_Eigen.CovarianceMatrices covariance = new Algo_Eigen.CovarianceMatrices();
            try
            {
                int[] HI = { 0 };
                int dataLen = Basic_LenTotal;
                // One d2 value per row. DetectionSet has already required Basic_LenTotal to equal
                // Cov_LenTotal, so this length also matches the baseline mean vectors.
                double[] d2 = new double[dataLen];
                double avgmd = 0;

                covariance = Algo_Eigen.ConvertToCovarianceStruct2(Cov_Covariances[axisIndex]);

                // Column axisIndex is the T1 channel of this axis and column axisIndex + AxisNum
                // its T2 channel.
                System.Array arr = Collec_Columns[0][axisIndex + Basic_AxisNum * 0] as System.Array;
                // Cast<object> lets Int16, float and double arrays share one conversion path; an
                // Int16 value of 3 becomes 3.0.
                double[] t1 = arr.Cast<object>().Select(x => Convert.ToDouble(x)).ToArray();
                arr = Collec_Columns[0][axisIndex + Basic_AxisNum * 1] as System.Array;
                double[] t2 = arr.Cast<object>().Select(x => Convert.ToDouble(x)).ToArray();

                // HI is a one-element array whose slot serves as the out argument. When HI is 0 or
                // 1, the results are appended even if iRet is nonzero, and DataDetect then stops
                // at this axis.
                iRet = Algo_Eigen.Shell_FaultDetection(t1, t2, Thresholds[axisIndex], Cov_T1Means[axisIndex].ToArray(), Cov_T2Means[axisIndex].ToArray(),
                    ref covariance, out HI[0], d2, out avgmd);
                if (HI[0] != 0 && HI[0] != 1)
                {
                    iRet = -1;
                    throw new Exception(eStr_HIError);
                }

                tmp_HI.Add(HI[0]);
                // Rounded to six decimals, so 1.23456789 is stored as 1.234568; the record file
                // lines show these rounded values.
                tmp_Avgmd.Add(Math.Round(avgmd, 6));
                tmp_D2s.Add(d2.ToList<double>());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Algo_Eigen.FreeCovarianceMatrix(ref covariance);
            }
            return iRet;
        }

        #region 基准内容
        public string Cov_DocuTime { get { return cov_DocuTime; } }
        public string Cov_Info { get { return cov_Info; } }
        public ushort Cov_AxisNum { get { return cov_AxisNum; } }
        public string Cov_RobotType { get { return cov_RobotType; } }
        public string Cov_Project { get { return cov_Project; } }
        public ushort Cov_Freq { get { return cov_Freq; } }
        public ushort Cov_LenTotal { get { return cov_LenTotal; } }
        public List<ushort> Cov_LenPer { get { return cov_LenPer; } }
        public List<string> Cov_ColumnNames { get { return cov_ColumnNames; } }
        public List<List<double>> Cov_T1Means { get { return cov_T1means; } }
        public List<List<double>> Cov_T2Means { get { return cov_T2means; } }
        public List<double[,,]> Cov_Covariances { get { return cov_Covariances; } }
        public List<ushort> Cov_CovDimension { get { return cov_CovDimension; } }

        /// <summary>
        /// Read-and-clear: the first read returns the reserved tail, and later reads return null
        /// until a new tail is reserved.
        /// </summary>
        public string ReserveCovTailMove
        {
            get
            {
                var result = reserveCovTail;
                reserveCovTail = null;
                return result;
            }
        }
        public string ReserveCovTail
        {
            get
            {
                return reserveCovTail;
            }
        }
        // 清理jagged/nested collection
        public static void ReleaseJaggedArray(Array array)
        {
            if (null == array)
                return;
            foreach (var subArray in array)
            {
                if (subArray is Array)
                {
                    ReleaseJaggedArray(subArray as Array);
                }
            }
            Array.Clear(array, 0, array.Length);
        }
        /// <summary>
        /// Empties a list and, one level down, any List&lt;double&gt; or List&lt;object&gt;
        /// elements, recursing into nested List&lt;object&gt;. Other element types are not emptied;
        /// only the outer list drops them. These include the double[,,] of cov_Covariances, the
        /// List&lt;int&gt; rows of collec_Hi and the typed arrays inside collec_Columns. Assigning
        /// null to the parameter or loop variables leaves the caller's field untouched, so callers
        /// null their own fields afterwards.
        /// </summary>
        public static void ClearNestedLists<T>(List<T> list) where T : class
        {
            if (null == list)
                return;
            foreach (T e in list)
            {
                if (e is List<double> doubles)
                {
                    doubles.Clear();
                    doubles = null;
                }
                else if (e is List<object> objs)
                {
                    foreach (var o in objs)
                    {
                        if (o is List<double>)
                        {
                            List<double> tmp = o as List<double>;
                            tmp.Clear();
                            tmp = null;
                        }
                        else if (o is List<object>)
                        {
                            ClearNestedLists(o as List<object>);
                        }
                    }
                    objs.Clear();
                    objs = null;
                }
            }
            list.Clear();
            list = null;
        }

        /// <summary>
        /// Drops the baseline lists and clears CovReady, so detection cannot run until SetACov
        /// succeeds again; the scalar cov_ fields keep their last values.
        /// </summary>
        private int ClearCov()
        {
            cov_ColumnNames?.Clear();
            cov_LenPer?.Clear();
            cov_CovDimension?.Clear();
            cov_ColumnNames = null;
            cov_LenPer = null;
            cov_CovDimension = null;
            ClearNestedLists(cov_Covariances);
            ClearNestedLists(cov_T1means);
            ClearNestedLists(cov_T2means);
            cov_Covariances = null;
            cov_T1means = null;
            cov_T2means = null;

            CovReady = false;
            return 0;
        }

        /// <summary>
        /// Builds the baseline from every file in collec_Columns. For each axis it gathers that
        /// axis's T1 and T2 columns from all files into interleaved buffers, calls
        /// Shell_CalculateReferenceCondition_E, then names the axis's two baseline columns. A
        /// column whose length differs from Basic_LenTotal, or any other exception, is logged and
        /// returns 255. A nonzero Algo_Eigen code is returned as is. CovReady stays false because
        /// ClearCov ran first.
        /// </summary>
        private int CalculateCov3()
        {
            ClearCov();
            // Pre-sized with AxisNum*2 empty names, so the T2 name can go to axisI + AxisNum
            // before later axes are reached.
            cov_ColumnNames = Enumerable.Repeat(string.Empty, Basic_AxisNum * businessTunnels).ToList<string>();
            cov_Covariances = new List<double[,,]>(Basic_AxisNum);
            cov_T1means = new List<List<double>>(Basic_AxisNum);
            cov_T2means = new List<List<double>>(Basic_AxisNum);
            // Allocated once and reused for each axis. Each of the Count files writes all LenTotal
            // rows, so every slot is overwritten before the next call.
            double[] t1All = new double[Basic_LenTotal * Collec_Columns.Count];
            double[] t2All = new double[Basic_LenTotal * Collec_Columns.Count];
            try
            {
                int eRet = 0;
                for (int axisI = 0; axisI < Basic_AxisNum; axisI++)
                {
                    for (int dataI = 0; dataI < Collec_Columns.Count; dataI++)
                    {
                        var arrColT1 = Collec_Columns[dataI][axisI + Basic_AxisNum * 0] as System.Array;
                        var arrColT2 = Collec_Columns[dataI][axisI + Basic_AxisNum * 1] as System.Array;
                        if (Basic_LenTotal != arrColT1.Length || Basic_LenTotal != arrColT2.Length)
                            throw new Exception(eStr_CD_LenError);

                        for (int rowI = 0; rowI < Basic_LenTotal; rowI++)
                        {
                            // Row-major interleaving: with 3 files and 4 rows the buffer holds 12
                            // values, and row 2 of file 1 goes to index 3*2 + 1 = 7.
                            t1All[Collec_Columns.Count * rowI + dataI] = Convert.ToDouble(arrColT1.GetValue(rowI));
                            t2All[Collec_Columns.Count * rowI + dataI] = Convert.ToDouble(arrColT2.GetValue(rowI));
                        }
                    }

                    // Returns the code with the cov_ lists still holding the axes already
                    // processed.
                    eRet = Shell_CalculateReferenceCondition_E(Basic_LenTotal, Collec_Columns.Count, t1All, t2All);
                    if (eRet != 0)
                        return eRet;
                    cov_ColumnNames[axisI] = Basic_ColumnNames[axisI];
                    cov_ColumnNames[axisI + Basic_AxisNum] = Basic_ColumnNames[axisI + Basic_AxisNum];
                }
            }
            catch (Exception ex)
            {
                RTMLogger.PrintError(string.Format(DTOTools.GTR("计算基准失败: {0}"), ex.Message));
                RTMLogger.LogError(string.Format(DTOTools.GTR("计算基准失败: {0}"), ex.Message));
                return 255;
            }

            // Copied only after every axis succeeded. cov_DocuTime is not set here; Cov2File
            // writes the current time into the file instead.
            cov_Info = Basic_Info;
            cov_AxisNum = Basic_AxisNum;
            cov_RobotType = Basic_RobotType;
            cov_Project = Basic_Project;
            cov_Freq = Basic_Freq;
            cov_LenTotal = Basic_LenTotal;
            cov_LenPer = new List<ushort>(Basic_LenPer.Count);
            foreach (var a in Basic_LenPer)
                cov_LenPer.Add(a);

            return 0;
        }

        /// <summary>
        /// 用calculated基准生成基准文件
        /// </summary>
        /// <returns></returns>
        private int Cov2File(string directory)
        {
            // Writes the current baseline to a .cov file in directory. The header is a JSON object
            // (format version 2.0, metadata and CovDimen) passed through XORHelper.EncryptContent.
            // The binary part appended after it holds every T1 mean, then every T2 mean, then
            // every covariance element, each as an 8-byte double. This timestamp also names the
            // file when no tail was reserved. On success LastReadyCov holds the new path.
            string currTime = DateTime.Now.ToString("yyyyMMddHHmmss");
            Dictionary<string, object> whole = new Dictionary<string, object>();
            whole.Add(sKey_MajorVer, 2);
            whole.Add(sKey_MinorVer, 0);
            whole.Add(sKey_DocuTime, currTime);
            whole.Add(sKey_Info, Cov_Info);
            whole.Add(sKey_AxisNum, Cov_AxisNum);
            whole.Add(sKey_RobotType, Cov_RobotType);
            whole.Add(sKey_Project, Cov_Project);
            whole.Add(sKey_Freq, Cov_Freq);
            whole.Add(sKey_LenTotal, Cov_LenTotal);
            whole.Add(sKey_LenPer, Cov_LenPer);
            whole.Add(sKey_ColumnNames, Cov_ColumnNames);
            // The covariance count plus the three dimensions of the first covariance, for example
            // [6, 300, 2, 2]. DeserializeCov_Header checks entries 0 and 1 against AxisNum and
            // LenTotal. An empty covariance list makes this index throw, which TrainingSetAndCov
            // reports as -4.
            whole.Add(sKey_CovDimensions, new int[] { Cov_Covariances.Count(), Cov_Covariances[0].GetLength(0), Cov_Covariances[0].GetLength(1), Cov_Covariances[0].GetLength(2) });

            var strJsf = JsonConvert.SerializeObject(whole, Newtonsoft.Json.Formatting.None);

            // A nonzero code only prints an error; the file is still written with whatever strJsf
            // then holds.
            if (XORHelper.EncryptContent(ref strJsf) != 0)
            {
                RTMLogger.PrintError(DTOTools.GTR("生成基准文件时遇到异常"));
            }

            string filePath = null;
            // Consumes the reserved tail: Info "R1" with tail "T" gives "R1_T.cov". Without a
            // tail, the 14-digit current time is used.
            string fileName = ReserveCovTailMove;
            if (null != fileName)
                fileName = Basic_Info + "_" + fileName + ".cov";
            else
                fileName = Basic_Info + "_" + currTime + ".cov";
            filePath = Path.Combine(directory, fileName);

            // The header write and the binary append run as two tasks, each awaited before the
            // next step, so the binary data always follows the complete header. WriteAllText
            // replaces any existing content, and an exception inside a task surfaces from Wait as
            // an AggregateException.
            Task writingTask = Task.Run(() =>
            {
                if (!File.Exists(filePath))
                {
                    using (FileStream fs = File.Create(filePath))
                    {
                        fs.Close();
                    }
                }
                File.WriteAllText(filePath, strJsf);
            });
            writingTask.Wait();
            Task bufferTask = Task.Run(() =>
            {
                using (FileStream fileStream = new FileStream(filePath, FileMode.Append, FileAccess.Write))
                {
                    using (BinaryWriter writer = new BinaryWriter(fileStream))
                    {
                        foreach (var axisI in Cov_T1Means)
                        {
                            foreach (var m in axisI)
                            {
                                writer.Write(m);
                            }
                        }
                        foreach (var axisI in Cov_T2Means)
                        {
                            foreach (var m in axisI)
                            {
                                writer.Write(m);
                            }
                        }
                        // The nested loops walk i, j, k in row-major order. Buffer.BlockCopy fills
                        // a double[,,] in the same order in DeserializeCov_Memory, so a round trip
                        // puts each element back in its place.
                        foreach (double[,,] cov in Cov_Covariances)
                        {
                            var iMax = cov.GetUpperBound(0);
                            var jMax = cov.GetUpperBound(1);
                            var kMax = cov.GetUpperBound(2);
                            for (int i = cov.GetLowerBound(0); i <= iMax; i++)
                            {
                                for (int j = cov.GetLowerBound(1); j <= jMax; j++)
                                {
                                    for (int k = cov.GetLowerBound(2); k <= kMax; k++)
                                    {
                                        var value = cov[i, j, k];
                                        writer.Write(value);
                                    }
                                }
                            }
                        }
                    }
                }
            });
            bufferTask.Wait();

            RTMLogger.PrintMessage(string.Format(DTOTools.GTR("{0} 生成成功"), fileName));
            // WaitingForACov uses this path to load the baseline it just generated.
            LastReadyCov = filePath;
            return 0;
        }

        /// <summary>
        /// 加载基线数据文件
        /// </summary>
        public int DeserializeCovFile2(string route)
        {
            // Loads a .cov file into the cov_ fields: DecryptDataFile splits the file,
            // DeserializeCov_Header parses the header, and DeserializeCov_Memory reads means and
            // covariances from the binary tail. Returns -1 for an empty route or unreadable file,
            // -2 for an empty part, or the first nonzero code of the header or tail step.
            // Malformed JSON makes JObject.Parse throw, which SetACov catches. CovReady is not set
            // here.
            if (string.IsNullOrEmpty(route) || string.IsNullOrWhiteSpace(route))
                return -1;

            string headerPart = string.Empty;
            string tailPart = string.Empty;
            if (DecryptDataFile(route, ref headerPart, ref tailPart) != 0)
                return -1;
            if (string.IsNullOrWhiteSpace(headerPart) || string.IsNullOrWhiteSpace(tailPart))
                return -2;
            JObject whole = JObject.Parse(headerPart);
            int eRet = -1;

            // ClearCov runs before the header is read, so a failure from here on leaves no earlier
            // baseline behind.
            ClearCov();
            eRet = DeserializeCov_Header(whole);
            if (eRet != 0) return eRet;
            // Fresh lists replace any that header keys created, so the binary tail alone supplies
            // means and covariances.
            cov_Covariances = new List<double[,,]>((int)Cov_AxisNum);
            cov_T1means = new List<List<double>>((int)Cov_AxisNum);
            cov_T2means = new List<List<double>>((int)Cov_AxisNum);

            eRet = DeserializeCov_Memory(ref tailPart);
            if (eRet != 0) return eRet;

            return eRet;
        }

        /// <summary>
        /// Reads keys in the order the object holds them, and later checks rely on earlier keys.
        /// The LenPer sum is checked against the LenTotal seen so far, CovDimen against AxisNum and
        /// LenTotal, and the inline Covariance, T1Means and T2Means arrays need ColumnNames.
        /// Cov2File writes AxisNum, LenTotal, LenPer and ColumnNames ahead of CovDimen. Unknown
        /// keys are ignored, and the first failed check returns its negative code.
        /// </summary>
        public int DeserializeCov_Header(JObject whole)
        {
            foreach (var item in whole)
            {
                switch (item.Key.ToString())
                {
                    case sKey_DocuTime:
                        cov_DocuTime = item.Value.ToString();
                        break;
                    case sKey_Info:
                        cov_Info = item.Value.ToString();
                        break;
                    case sKey_AxisNum:
                        cov_AxisNum = Convert.ToUInt16(item.Value);
                        break;
                    case sKey_RobotType:
                        cov_RobotType = item.Value.ToString();
                        break;
                    case sKey_Project:
                        cov_Project = item.Value.ToString();
                        break;
                    case sKey_Freq:
                        cov_Freq = Convert.ToUInt16(item.Value);
                        break;
                    case sKey_LenTotal:
                        cov_LenTotal = Convert.ToUInt16(item.Value);
                        break;
                    case sKey_LenPer:
                        {
                            if (!(item.Value is JArray))
                            {
                                RTMLogger.PrintError(eStr_CD_FormatError);
                                return -1;
                            }

                            JArray content = item.Value as JArray;
                            cov_LenPer = new List<ushort>(content.Count());
                            foreach (var c in content)
                                cov_LenPer.Add(Convert.ToUInt16(c));

                            // The parts must add up to the total: LenTotal 300 with LenPer [100,
                            // 200] passes, while [100, 150] returns -3.
                            if (!CheckLen(cov_LenTotal, cov_LenPer))
                            {
                                RTMLogger.PrintError(eStr_CD_LenError);
                                return -3;
                            }
                            break;
                        }
                    case sKey_ColumnNames:
                        {
                            if (!(item.Value is JArray))
                            {
                                RTMLogger.PrintError(eStr_CD_FormatError);
                                return -4;
                            }

                            JArray content = item.Value as JArray;
                            cov_ColumnNames = new List<string>(content.Count());
                            foreach (var c in content)
                                cov_ColumnNames.Add(c.ToString());

                            break;
                        }
                    case sKey_CovDimensions:
                        {
                            if (!(item.Value is JArray))
                            {
                                RTMLogger.PrintError(eStr_CD_FormatError);
                                return -4;
                            }

                            JArray content = item.Value as JArray;
                            if (4 != content.Count())
                            {
                                RTMLogger.PrintError(eStr_CD_FormatError);
                                return -5;
                            }
                            // Entry 0 must equal the axis count and entry 1 the row count; entries
                            // 2 and 3 are not checked here.
                            if (Cov_LenTotal != Convert.ToUInt16(content[1]) || Cov_AxisNum != Convert.ToUInt16(content[0]))
                            {
                                RTMLogger.PrintError(eStr_CD_FormatError);
                                return -6;
                            }

                            cov_CovDimension = new List<ushort>(content.Count());
                            foreach (var c in content)
                                cov_CovDimension.Add(Convert.ToUInt16(c));
                            break;
                        }
                    case sKey_Covariance:
                        {
                            if (!(item.Value is JArray))
                            {
                                RTMLogger.PrintError(eStr_DD_FormatError);
                                return -5;
                            }

                            JArray content = item.Value as JArray;

                            // Row and inner sizes come from the first axis. Every axis must match
                            // them and LenTotal, and each innermost array must hold jNumMax
                            // values, giving a square jNumMax by jNumMax block per row.
                            var iNumMax = (content[0] as JArray).Count();
                            var jNumMax = (content[0] as JArray)[0].Count();

                            // Two column names per axis are expected, so 6 axes need 12 names.
                            if (Cov_ColumnNames.Count != content.Count() * 2)
                            {
                                RTMLogger.PrintError(eStr_CD_ColumnNumError);
                                return -6;
                            }
                            cov_Covariances = new List<double[,,]>(content.Count());

                            foreach (var c in content)
                            {
                                if (!(c is JArray))
                                {
                                    RTMLogger.PrintError(eStr_DD_FormatError);
                                    return -7;
                                }

                                double[,,] oneCov = new double[iNumMax, jNumMax, jNumMax];

                                JArray arrS = c as JArray;
                                if (Cov_LenTotal != arrS.Count || iNumMax != arrS.Count)
                                {
                                    RTMLogger.PrintError(eStr_CD_LenError);
                                    return -8;
                                }
                                for (int i = 0; i < arrS.Count(); i++)
                                {
                                    JArray arrI = arrS[i] as JArray;
                                    if (arrI.Count() != jNumMax)
                                    {
                                        RTMLogger.PrintError(eStr_CD_LenError);
                                        return -9;
                                    }
                                    for (int j = 0; j < arrI.Count(); j++)
                                    {
                                        JArray arrJ = arrI[j] as JArray;
                                        if (arrJ.Count() != jNumMax)
                                        {
                                            RTMLogger.PrintError(eStr_CD_LenError);
                                            return -10;
                                        }
                                        for (int k = 0; k < arrJ.Count(); k++)
                                        {
                                            oneCov[i, j, k] = Convert.ToDouble(arrJ[k]);
                                        }
                                    }
                                }
                                cov_Covariances.Add(oneCov);
                            }

                            break;
                        }
                    case sKey_T1Means:
                        {
                            if (!(item.Value is JArray))
                            {
                                RTMLogger.PrintError(eStr_DD_FormatError);
                                return -9;
                            }

                            JArray content = item.Value as JArray;
                            cov_T1means = new List<List<double>>(content.Count());
                            if (Cov_ColumnNames.Count != content.Count() * 2)
                            {
                                RTMLogger.PrintError(eStr_CD_ColumnNumError);
                                return -10;
                            }

                            foreach (var c in content)
                            {
                                if (!(c is JArray))
                                {
                                    RTMLogger.PrintError(eStr_DD_FormatError);
                                    return -11;
                                }
                                JArray arrC = c as JArray;
                                List<double> oneLenArray = arrC.ToObject<List<double>>();
                                // Each mean vector must hold exactly cov_LenTotal values.
                                if (!CheckColDataLen(cov_LenTotal, oneLenArray))
                                {
                                    RTMLogger.PrintError(eStr_CD_LenError);
                                    return -12;
                                }
                                cov_T1means.Add(oneLenArray);
                            }

                            break;
                        }
                    case sKey_T2Means:
                        {
                            if (!(item.Value is JArray))
                            {
                                RTMLogger.PrintError(eStr_DD_FormatError);
                                return -10;
                            }

                            JArray content = item.Value as JArray;
                            cov_T2means = new List<List<double>>(content.Count());
                            if (Cov_ColumnNames.Count != content.Count() * 2)
                            {
                                RTMLogger.PrintError(eStr_CD_ColumnNumError);
                                return -11;
                            }

                            foreach (var c in content)
                            {
                                if (!(c is JArray))
                                {
                                    RTMLogger.PrintError(eStr_DD_FormatError);
                                    return -12;
                                }
                                JArray arrC = c as JArray;
                                List<double> oneLenArray = arrC.ToObject<List<double>>();
                                if (!CheckColDataLen(cov_LenTotal, oneLenArray))
                                {
                                    RTMLogger.PrintError(eStr_CD_LenError);
                                    return -14;
                                }
                                cov_T2means.Add(oneLenArray);
                            }

                            break;
                        }
                    default: break;
                }
            }
            return 0;
        }

        /// <summary>
        /// Decodes the base64 tail into bytes and slices it in order: AxisNum T1 mean vectors of
        /// LenTotal doubles, then AxisNum T2 vectors, then AxisNum covariance arrays of LenTotal x
        /// dim2 x dim3 doubles. tunnelStartIndex moves past each block. If the byte count fails the
        /// size check, 255 is returned before anything is added.
        /// </summary>
        public int DeserializeCov_Memory(ref string strBuffer)
        {
            byte[] byteBuffer = Convert.FromBase64String(strBuffer);
            int byteLengthPage = byteBuffer.Length;
            int calLen = Cov_CovDimension[2];
            int calNum = Cov_CovDimension[1];
            // Worked example with CovDimen [6, 300, 2, 2]: (2*6*300 + 6*300*2*2)*8 = (3600 +
            // 7200)*8 = 86400 bytes. That equals 14400 bytes of T1 means, 14400 of T2 means and
            // 57600 for six 300x2x2 covariances.
            if (byteLengthPage != (calLen * Cov_AxisNum * calNum + Cov_AxisNum * calNum * calLen * calLen) * 8)
                return 255;
            long tunnelStartIndex = 0;
            for (int i = 0; i < Cov_AxisNum; i++)
            {
                double[] t1_means = new double[Cov_LenTotal];
                // BlockCopy counts in bytes, hence LenTotal*8 for doubles.
                System.Buffer.BlockCopy(byteBuffer, (int)tunnelStartIndex, t1_means, 0, Cov_LenTotal * 8);

                List<double> t1_means2 = new List<double>((int)Cov_LenTotal);
                for (int m = 0; m < Cov_LenTotal; m++)
                {
                    t1_means2.Add(Convert.ToDouble(t1_means[m]));
                }
                cov_T1means.Add(t1_means2);
                tunnelStartIndex += (8 * Cov_LenTotal);
            }
            for (int i = 0; i < Cov_AxisNum; i++)
            {
                double[] t2_means = new double[Cov_LenTotal];
                System.Buffer.BlockCopy(byteBuffer, (int)tunnelStartIndex, t2_means, 0, Cov_LenTotal * 8);

                List<double> t2_means2 = new List<double>((int)Cov_LenTotal);
                for (int m = 0; m < Cov_LenTotal; m++)
                {
                    t2_means2.Add(Convert.ToDouble(t2_means[m]));
                }
                cov_T2means.Add(t2_means2);
                tunnelStartIndex += (8 * Cov_LenTotal);
            }

            for (int i = 0; i < Cov_AxisNum; i++)
            {
                double[,,] covariance = new double[Cov_LenTotal, Cov_CovDimension[2], Cov_CovDimension[3]];
                // Copies raw bytes straight into the three-dimensional array in row-major order,
                // the same i, j, k order in which Cov2File wrote them.
                System.Buffer.BlockCopy(byteBuffer, (int)tunnelStartIndex, covariance, 0, covariance.GetLength(0) * covariance.GetLength(1) * covariance.GetLength(2) * 8);
                cov_Covariances.Add(covariance);
                tunnelStartIndex += (8 * covariance.Length);
            }
            return 0;
        }

        #endregion

        #region 检测集
        public List<int> Tmp_HI { get { return tmp_HI; } }
        public List<List<double>> Tmp_D2s { get { return tmp_D2s; } }
        public List<double> Tmp_Avgmd { get { return tmp_Avgmd; } }
        public List<List<int>> Collec_Hi { get { return collec_Hi; } }
        public List<List<double>> Collec_AvgMd { get { return collec_AvgMd; } }
        #endregion

        /// <summary>
        /// Sets the static data-file messages; the private constructor calls it.
        /// </summary>
        private void stringInit()
        {
            eStr_DD_FormatError = DTOTools.GTR("数据文件: 解析格式异常");
            eStr_DD_LenError = DTOTools.GTR("数据文件: 数据长度异常");
            eStr_DD_ColumnNumError = DTOTools.GTR("数据文件: 列数量异常");
        }

        /// <summary>
        /// Private, so _inst, created when the type is first used, is the only instance Inst()
        /// hands out.
        /// </summary>
        private RealTimeMonitor()
        {
            stringInit();
        }
        // 提供全局访问点
        private static readonly RealTimeMonitor _inst = new RealTimeMonitor();
        public static RealTimeMonitor Inst()
        {
            return _inst;
        }

        public int Init()
        {
            return 0;
        }
        ~RealTimeMonitor()
        {

        }
        #region 数据预处理部分
        private string Basic_DocuTime { get { return basic_DocuTime; } }
        private string Basic_Info { get { return basic_Info; } }
        public ushort Basic_AxisNum { get { return basic_AxisNum; } }
        private string Basic_RobotType { get { return basic_RobotType; } }
        private string Basic_Project { get { return basic_Project; } }
        private ushort Basic_Freq { get { return basic_Freq; } }
        private ushort Basic_LenTotal { get { return basic_LenTotal; } }
        private ushort Basic_LenBuffer { get { return basic_LenBuffer; } }
        private List<ushort> Basic_LenPer { get { return basic_LenPer; } }
        private List<string> Basic_ColumnNames { get { return basic_ColumnNames; } }
        private List<string> Basic_UnitFormat { get { return basic_UnitFormat; } }
        public List<List<object>> Collec_Columns { get { return collec_Columns; } }
        /// <summary>
        /// Sums into a uint so large parts cannot wrap: [40000, 40000] sums to 80000, which no
        /// ushort total can equal.
        /// </summary>
        private bool CheckLen(int lenTotal, List<ushort> lenPer)
        {
            uint lenSum = 0;
            foreach (var i in lenPer)
                lenSum += i;
            return lenTotal == Convert.ToInt32(lenSum);
        }
        private bool CheckColDataLen(int lenTotal, List<double> columns)
        {
            return lenTotal == columns.Count<double>();
        }
        private bool CheckColDataLen(int lenTotal, Double[,,] columns)
        {
            return lenTotal == columns.GetLength(0);
        }
        /// <summary>
        /// Drops the reference file's lists and all loaded columns. Scalar basic_ fields such as
        /// Info, AxisNum and LenTotal keep their last values.
        /// </summary>
        private int DataClear()
        {
            basic_LenPer?.Clear();
            basic_UnitFormat?.Clear();
            basic_ColumnNames?.Clear();
            ClearNestedLists(collec_Columns);
            basic_LenPer = null;
            basic_UnitFormat = null;
            basic_ColumnNames = null;
            collec_Columns = null;
            return 0;
        }
        /// <summary>
        /// Loads the training files. The first route that parses completely becomes the reference
        /// whose header sets the basic_ fields, and each later route is checked against it and
        /// appended. Routes before the reference and later routes that fail count as bad. Returns
        /// -1 when no file passes and -2 when bad files reach 40%: with 12 routes, 5 bad (5 &gt;=
        /// 4.8) fails while 4 bad passes.
        /// </summary>
        private int TrainingSet(List<string> routes)
        {
            DataClear();

            var iNumTol = 255;
            List<string> badFiles = new List<string>();
            string baseFile = String.Empty;

            int i = 0;
            for (; i < routes.Count; i++)
            {
                iNumTol = DeserializeDataFile(routes[i], true);
                if (iNumTol == 0)
                {
                    baseFile = routes[i];
                    // i moves past the reference before the break, so the second loop starts at
                    // the next route and does not load the reference twice.
                    i++;
                    break;
                }
                badFiles.Add(Path.GetFileName(routes[i]));
            }
            for (; i < routes.Count; i++)
            {
                iNumTol = DeserializeDataFile(routes[i], false);
                if (iNumTol != 0)
                {
                    badFiles.Add(Path.GetFileName(routes[i]));
                }
            }
            if (badFiles.Count == routes.Count)
            {
                RTMLogger.PrintError(DTOTools.GTR("训练集数据预处理失败, 没有数据通过校验."));
                return -1;
            }
            if (badFiles.Count >= routes.Count * 0.4)
            {
                RTMLogger.PrintError(string.Format(DTOTools.GTR("训练集数据预处理失败, {0}作为校验标准时, 通过校验的数据比例过低."), Path.GetFileName(baseFile)));
                return -2;
            }

            RTMLogger.PrintMessage(string.Format(DTOTools.GTR("训练集数据预处理, 成功{0}, 失败{1}."), routes.Count - badFiles.Count, badFiles.Count));
            return 0;
        }
        /// <summary>
        /// Loads one detection file as a fresh reference and compares its header with the baseline.
        /// Match2Cov runs even when loading failed, and either failure gives -1. When the row count
        /// is more than 15 away from the baseline's, the warning also asks whether working
        /// conditions changed.
        /// </summary>
        private int DetectionSet(string route)
        {
            int iRet = DeserializeDataFile(route, true);
            int iRet2 = Match2Cov();
            if (iRet != 0 || iRet2 != 0)
            {
                if (iRet2 == (int)Detect2CovEnum.LenTotal_Extreme)
                    RTMLogger.PrintWarning(string.Format(DTOTools.GTR("检测集数据[{0}]预处理失败, 请检查工况相对于基准是否变化"), Path.GetFileName(route)));
                else
                    RTMLogger.PrintWarning(string.Format(DTOTools.GTR("检测集数据[{0}]预处理失败"), Path.GetFileName(route)));
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Match2Cov result codes: 0 for a match, 1 to 7 for the first differing field, and 51 for
        /// a row-count difference above 15.
        /// </summary>
        enum Detect2CovEnum
        {
            Success = 0,
            Info,
            Freq,
            AxisNum,
            RobotType,
            LenTotal,
            LenPer,
            ColumnNames,
            LenTotal_Extreme = 51,
        }
        /// <summary>
        /// Checks Info, Freq, AxisNum, RobotType, LenTotal, the LenPer values and the column names,
        /// returning the code of the first mismatch. Project is not compared. Every baseline column
        /// name must appear in the data file, while extra data columns are allowed.
        /// </summary>
        private int Match2Cov()
        {
            if (Basic_Info != Cov_Info) return (int)Detect2CovEnum.Info;
            if (Basic_Freq != Cov_Freq) return (int)Detect2CovEnum.Freq;
            if (Basic_AxisNum != Cov_AxisNum) return (int)Detect2CovEnum.AxisNum;
            if (Basic_RobotType != Cov_RobotType) return (int)Detect2CovEnum.RobotType;
            if (Basic_LenTotal != Cov_LenTotal)
            {
                // The ushort operands are promoted to int, so the difference can be negative
                // before Math.Abs. 310 against 300 gives 10 and code LenTotal; 320 or 280 gives 20
                // and code 51.
                if (Math.Abs(Basic_LenTotal - Cov_LenTotal) > 15)
                    return (int)Detect2CovEnum.LenTotal_Extreme;
                return (int)Detect2CovEnum.LenTotal;
            }
            if (Basic_LenPer.Count != Cov_LenPer.Count) return (int)Detect2CovEnum.LenPer;
            for (int i = 0; i < Basic_LenPer.Count; i++)
            {
                if (Basic_LenPer[i] != Cov_LenPer[i]) return (int)Detect2CovEnum.LenPer;
            }
            foreach (var col in Cov_ColumnNames)
            {
                if (!Basic_ColumnNames.Contains(col))
                    return (int)Detect2CovEnum.ColumnNames;
            }

            return (int)Detect2CovEnum.Success;
        }

        /// <summary>
        /// 加载预处理的数据文件(json)
        /// </summary>
        /// <param name="filePath">json文件绝对路径</param>
        /// <returns></returns>
        public int DecryptDataFile(string filePath, ref string header, ref string tail)
        {
            try
            {
                // Splits a data or .cov file laid out as '(', the decimal byte length of the
                // header, ')', the base64 text of the XOR-masked header, then the binary tail. The
                // header comes back unmasked as text. The tail comes back as base64 of the
                // remaining bytes, which the Deserialize*Memory methods decode again. Returns -1
                // when there is no ')' byte and 255 on any exception, such as a non-numeric length
                // or a file shorter than the stated length.
                header = string.Empty;
                tail = string.Empty;
                //按照字节读取json文件
                byte[] bo = File.ReadAllBytes(filePath);
                //查找分隔符的位置
                long numLengthIndex = -1;
                // Only the first ')' byte counts, so the length prefix must come before any other
                // 0x29 byte in the file.
                for (long k = 0L; k < bo.Length; k++)
                {
                    if (bo[k] == 0x29)  //0x29就是")"
                    {
                        numLengthIndex = k;
                        break;
                    }
                }
                //如果有文件头
                if (numLengthIndex != -1)
                {
                    //把前面的内容提取出来
                    var numLengthStr = Encoding.Default.GetString(bo.Take((int)numLengthIndex).ToArray());
                    //去除")"和"("，只得到数字长度
                    numLengthStr = numLengthStr.TrimEnd(')');
                    numLengthStr = numLengthStr.TrimStart('(');
                    //表示文件头的长度
                    int nLengthOfBase64 = Convert.ToInt32(numLengthStr);
                    //base64的编码没有128个字符长度，多余的长度要舍弃，如64个长度的内容，base64编码实际是Math.ceiling(64/3)*4=88个长度
                    int nLenActualOfBase64 = (nLengthOfBase64 + 2) / 3 * 4;
                    //定义一个byte数组，用来保存文件头的数据
                    byte[] tempRes = new byte[nLenActualOfBase64];

                    // 把文件头的编码数据提取出来
                    Array.Copy(bo, numLengthIndex + 1, tempRes, 0L, nLenActualOfBase64);
                    //base64编码得到的string
                    string header0 = Encoding.Default.GetString(tempRes);
                    //base64解码
                    var base64decode = Convert.FromBase64String(header0);
                    //解密, base64toundone
                    for (var ii = 0; ii < base64decode.Length; ii++)
                    {
                        // Byte ii is XORed with key character ii modulo the key length; applying
                        // the same key to the original bytes produced the masked form.
                        base64decode[ii] = (byte)(base64decode[ii] ^ dKey[ii % dKey.Length]);
                    }
                    // Encoding.Default turns the unmasked bytes into JSON text, so the result
                    // depends on the system's default encoding.
                    header = Encoding.Default.GetString(base64decode);

                    //把文件头的数据去除，从而得到加密文件的数据
                    long startIndex = numLengthIndex + 1 + nLenActualOfBase64;
                    // Array.Copy handles the overlapping source and destination, so the tail is
                    // shifted to the front of the same array before the array is shrunk.
                    Array.Copy(bo, startIndex, bo, 0L, bo.Length - startIndex);
                    Array.Resize(ref bo, (int)(bo.Length - startIndex));
                    tail = Convert.ToBase64String(bo);

                }
                else return -1;
                return 0;
            }
            catch (Exception)
            {
                return 255;
            }
        }

        /// <summary>
        /// With basicOrNot true, earlier data is cleared, the header fills the basic_ fields and
        /// collec_Columns starts with this file's columns. With false, the header is checked
        /// against the current basic_ fields and the columns are appended, so a reference file must
        /// already be loaded. Returns -1 or -2 for a file that cannot be split, the header or tail
        /// step's code, or 255 on any exception.
        /// </summary>
        public int DeserializeDataFile(string route, bool basicOrNot)
        {
            int retContent = 0;
            string headerPart = string.Empty;
            string tailPart = string.Empty;
            if (DecryptDataFile(route, ref headerPart, ref tailPart) != 0)
                return -1;
            if (string.IsNullOrWhiteSpace(headerPart) || string.IsNullOrWhiteSpace(tailPart))
                return -2;
            try
            {
                JObject whole = JObject.Parse(headerPart);

                if (basicOrNot)
                {
                    DataClear();
                    retContent = DeserializeHeader_Basic(whole);
                    if (retContent != 0)
                        return retContent;
                    // Created only after the header passed, so a failed reference file leaves
                    // collec_Columns null.
                    collec_Columns = new List<List<object>>();
                    retContent = DeserializeDataMemory(ref tailPart);
                    if (retContent != 0)
                        return retContent;
                }
                else
                {
                    retContent = DeserializeHeader_Following(whole);
                    if (retContent != 0)
                        return retContent;
                    retContent = DeserializeDataMemory(ref tailPart);
                    if (retContent != 0)
                        return retContent;
                }
                if (retContent != 0)
                    return retContent;
            }
            catch (Exception)
            {
                return 255;
            }
            return retContent;
        }

        /// <summary>
        /// Fills the basic_ fields from a reference file header, key by key. LenB must come before
        /// LenTotal for the buffer check to see it, and ColumnNames must come before UnitFor for
        /// the count check. The Columns key is accepted but nothing is read from it, and unknown
        /// keys are ignored.
        /// </summary>
        public int DeserializeHeader_Basic(JObject whole)
        {
            foreach (var item in whole)
            {
                switch (item.Key.ToString())
                {
                    case sKey_MajorVer:
                        basic_MajorVer = Convert.ToByte(item.Value);
                        break;
                    case sKey_MinorVer:
                        basic_MinorVer = Convert.ToByte(item.Value);
                        break;
                    case sKey_DocuTime:
                        basic_DocuTime = item.Value.ToString();
                        break;
                    case sKey_Info:
                        basic_Info = item.Value.ToString();
                        break;
                    case sKey_AxisNum:
                        basic_AxisNum = Convert.ToUInt16(item.Value);
                        break;
                    case sKey_RobotType:
                        basic_RobotType = item.Value.ToString();
                        break;
                    case sKey_Project:
                        basic_Project = item.Value.ToString();
                        break;
                    case sKey_Freq:
                        basic_Freq = Convert.ToUInt16(item.Value);
                        break;
                    case sKey_LenBuffer:
                        basic_LenBuffer = Convert.ToUInt16(item.Value);
                        break;
                    case sKey_LenTotal:
                        basic_LenTotal = Convert.ToUInt16(item.Value);
                        // The used length may not exceed the slot length: LenB 500 with LenTotal
                        // 480 passes, while LenTotal 520 returns -8.
                        if (Basic_LenBuffer < Basic_LenTotal)
                        {
                            RTMLogger.PrintError(eStr_DD_LenError);
                            return -8;
                        }
                        break;
                    case sKey_LenPer:
                        {
                            if (!(item.Value is JArray))
                            {
                                RTMLogger.PrintError(eStr_DD_FormatError);
                                return -1;
                            }

                            JArray content = item.Value as JArray;
                            basic_LenPer = new List<ushort>(content.Count());
                            foreach (var c in content)
                                basic_LenPer.Add(Convert.ToUInt16(c));

                            if (!CheckLen(Basic_LenTotal, Basic_LenPer))
                            {
                                RTMLogger.PrintError(eStr_DD_LenError);
                                return -3;
                            }
                            break;
                        }
                    case sKey_ColumnNames:
                        {
                            if (!(item.Value is JArray))
                            {
                                RTMLogger.PrintError(eStr_DD_FormatError);
                                return -5;
                            }

                            JArray content = item.Value as JArray;
                            basic_ColumnNames = new List<string>(content.Count());
                            foreach (var c in content)
                                basic_ColumnNames.Add(c.ToString());

                            break;
                        }
                    case sKey_UnitFormat:
                        {
                            if (!(item.Value is JArray))
                            {
                                RTMLogger.PrintError(eStr_DD_FormatError);
                                return -4;
                            }

                            JArray content = item.Value as JArray;
                            basic_UnitFormat = new List<string>(content.Count());
                            foreach (var c in content)
                                basic_UnitFormat.Add(c.ToString());

                            // One unit type per column, so 12 names need 12 UnitFor entries.
                            if (Basic_ColumnNames.Count != Basic_UnitFormat.Count)
                            {
                                RTMLogger.PrintError(eStr_DD_ColumnNumError);
                                return -6;
                            }
                            break;
                        }
                    case sKey_Columns:
                        {
                            break;
                        }
                    default: break;
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a later file's header against the reference. Info, AxisNum, RobotType, Project,
        /// Freq and LenTotal must be equal (-2 to -7), and LenPer must match value by value and add
        /// up to LenTotal. ColumnNames and UnitFor are not read, so the tail is decoded with the
        /// reference file's unit types. Only the LenPer checks print a message.
        /// </summary>
        public int DeserializeHeader_Following(JObject whole)
        {
            foreach (var item in whole)
            {
                switch (item.Key.ToString())
                {
                    case sKey_DocuTime:
                        break;
                    case sKey_Info:
                        if (Basic_Info != item.Value.ToString())
                        {
                            return -2;
                        }
                        break;
                    case sKey_AxisNum:
                        if (Basic_AxisNum != Convert.ToUInt16(item.Value))
                        {
                            return -3;
                        }
                        break;
                    case sKey_RobotType:
                        if (Basic_RobotType != item.Value.ToString())
                        {
                            return -4;
                        }
                        break;
                    case sKey_Project:
                        if (Basic_Project != item.Value.ToString())
                        {
                            return -5;
                        }
                        break;
                    case sKey_Freq:
                        if (Basic_Freq != Convert.ToUInt16(item.Value))
                        {
                            return -6;
                        }
                        break;
                    case sKey_LenTotal:
                        if (Basic_LenTotal != Convert.ToUInt16(item.Value))
                        {
                            return -7;
                        }
                        break;
                    case sKey_LenPer:
                        {
                            if (!(item.Value is JArray))
                            {
                                RTMLogger.PrintError(eStr_DD_FormatError);
                                return -8;
                            }
                            if (item.Value.Count() != Basic_LenPer.Count)
                            {
                                RTMLogger.PrintError(eStr_DD_LenError);
                                return -9;
                            }

                            uint accum = 0;
                            int i = 0;
                            JArray content = item.Value as JArray;

                            foreach (var c in content)
                            {
                                if (Convert.ToUInt16(c) != Basic_LenPer[i])
                                {
                                    RTMLogger.PrintError(eStr_DD_LenError);
                                    return -10;
                                }
                                accum += Convert.ToUInt32(c);
                                i++;
                            }

                            if (Basic_LenTotal != accum)
                            {
                                RTMLogger.PrintError(eStr_DD_LenError);
                                return -11;
                            }
                            break;
                        }
                    case sKey_Columns:
                        {
                            break;
                        }
                    default: break;
                }
            }
            return 0;
        }

        /// <summary>
        /// Decodes the base64 tail and reads one array per UnitFor entry. Each column occupies
        /// LenBuffer elements of its type, but only the first LenTotal are copied. The file's
        /// columns are appended to collec_Columns as one entry. An unknown type name returns 255
        /// before anything is appended, and a tail that is too short makes BlockCopy throw.
        /// </summary>
        public int DeserializeDataMemory(ref string strBuffer)
        {
            byte[] byteBuffer = Convert.FromBase64String(strBuffer);
            long tunnelStartIndex = 0;
            List<object> tunnelAll = new List<object>(Basic_UnitFormat.Count());
            for (int i = 0; i < Basic_UnitFormat.Count(); i++)
            {
                var thelabel = Basic_UnitFormat[i];
                int multiple = -1;
                switch (thelabel)
                {
                    case "int16_t":
                        {
                            Int16[] tunnel = new Int16[Basic_LenTotal];
                            System.Buffer.BlockCopy(byteBuffer, (int)tunnelStartIndex, tunnel, 0, Basic_LenTotal * 2);
                            tunnelAll.Add(tunnel);
                            multiple = 2;
                            break;
                        }
                    case "float":
                        {
                            float[] tunnel = new float[Basic_LenTotal];
                            System.Buffer.BlockCopy(byteBuffer, (int)tunnelStartIndex, tunnel, 0, Basic_LenTotal * 4);
                            tunnelAll.Add(tunnel);
                            multiple = 4;
                            break;
                        }
                    case "double":
                        {
                            double[] tunnel = new double[Basic_LenTotal];
                            System.Buffer.BlockCopy(byteBuffer, (int)tunnelStartIndex, tunnel, 0, Basic_LenTotal * 8);
                            tunnelAll.Add(tunnel);
                            multiple = 8;
                            break;
                        }
                    default: return 255;
                }
                // Advances by the full slot: with LenBuffer 500, an int16_t column at byte 0 is
                // followed by the next column at byte 1000, even though LenTotal 480 used only 960
                // bytes.
                tunnelStartIndex += (multiple * Basic_LenBuffer);
            }

            collec_Columns.Add(tunnelAll);
            return 0;
        }
        #endregion
        #region 数据分析部分
        /// <summary>
        /// Gives each detection file new empty tmp_ lists. The rows already copied into collec_Hi
        /// and collec_AvgMd are separate lists and keep their values.
        /// </summary>
        private int TmpAnalysisClear()
        {
            tmp_HI?.Clear();
            ClearNestedLists(tmp_D2s);
            tmp_Avgmd?.Clear();
            tmp_HI = null;
            tmp_D2s = null;
            tmp_Avgmd = null;
            tmp_HI = new List<int>();
            tmp_D2s = new List<List<double>>();
            tmp_Avgmd = new List<double>();
            return 0;
        }
        /// <summary>
        /// Resets all cross-file results: the result rows, the sliding-window names, the per-axis
        /// run counters and DataAnalysed.
        /// </summary>
        private int AnalysisClear()
        {
            ClearNestedLists(collec_Hi);
            ClearNestedLists(collec_AvgMd);
            collec_Hi = null;
            collec_AvgMd = null;
            collec_Hi = new List<List<int>>();
            collec_AvgMd = new List<List<double>>();

            filesSlidingWindow?.Clear();
            filesSlidingWindow = null;
            filesSlidingWindow = new List<string>();

            overThreshQueue = null;
            overThreshQueue = new ushort[(int)TunnelEnum.GryoCount];
            DataAnalysed = false;
            return 0;
        }

        /// <summary>
        /// Runs Shell_FaultDetection_E for each enabled axis below both six and Basic_AxisNum, in
        /// axis order, and stops at the first nonzero code; exceptions pass up to
        /// DetectionSetAndD2.
        /// </summary>
        private int DataDetect()
        {
            TmpAnalysisClear();

            int eRet = 0;
            for (int i = 0; i < AxisTunnels.Count() && i < (int)Basic_AxisNum; i++)
            {
                if (!AxisTunnels[i])
                    continue;
                eRet = Shell_FaultDetection_E(i);
                if (eRet != 0)
                    return eRet;
            }

            return 0;
        }

        #endregion

        /// <summary>
        /// The getter returns the internal array itself. The setter ignores arrays whose length is
        /// not six; otherwise it copies the values into the existing array, so references taken
        /// earlier see the change.
        /// </summary>
        public bool[] AxisTunnels
        {
            get
            {
                return axisTunnels;
            }
            set
            {
                if (value.Length != (int)TunnelEnum.GryoCount)
                    return;
                value.CopyTo(axisTunnels, 0);
            }
        }
        /// <summary>
        /// Same rules as AxisTunnels: returned by reference, and set only from six-element arrays
        /// by copying.
        /// </summary>
        public ushort[] Thresholds
        {
            get
            {
                return thresholds;
            }
            set
            {
                if (value.Length != (int)TunnelEnum.GryoCount)
                    return;
                value.CopyTo(thresholds, 0);
            }
        }
        public RTMConfig_Struct RTM_Config
        {
            get
            {
                // Returns a copy, so changes to the struct a caller receives take effect only when
                // it is assigned back.
                RTMConfig_Struct copyRTM_Config = new RTMConfig_Struct();
                copyRTM_Config.ExistedCov = _RTM_Config.ExistedCov;
                copyRTM_Config.TrainingSetCapa = _RTM_Config.TrainingSetCapa;
                copyRTM_Config.SlidingWind = _RTM_Config.SlidingWind;
                return copyRTM_Config;
            }
            set
            {
                _RTM_Config.ExistedCov = value.ExistedCov;
                _RTM_Config.TrainingSetCapa = value.TrainingSetCapa;
                _RTM_Config.SlidingWind = value.SlidingWind;
                // Out-of-range values are clamped rather than rejected: SlidingWind 0 becomes 1
                // and 1000 becomes 800.
                if (_RTM_Config.TrainingSetCapa > TrainingSetCapaUpper)
                    _RTM_Config.TrainingSetCapa = TrainingSetCapaUpper;
                if (_RTM_Config.TrainingSetCapa < TrainingSetCapaLower)
                    _RTM_Config.TrainingSetCapa = TrainingSetCapaLower;
                if (_RTM_Config.SlidingWind > SlidingWindowUpper)
                    _RTM_Config.SlidingWind = SlidingWindowUpper;
                if (_RTM_Config.SlidingWind < SlidingWindowLower)
                    _RTM_Config.SlidingWind = SlidingWindowLower;
                // Switching to training mode drops the chosen baseline: SetACov(null) sets
                // CovReady false and TheCovbeChosen to "null", and raises LabelInfoSignal.
                if (!_RTM_Config.ExistedCov)
                {
                    SetACov(null);
                }
            }
        }
        //训练集 && 基准
        public int TrainingSetAndCov(List<string> routes)
        {
            // Builds a baseline from training files and writes it as a .cov file in the first
            // route's directory. Returns -1 for null, -2 for an empty list, the code of
            // TrainingSet, CalculateCov3 or Cov2File, or -3 and -4 for exceptions in the two
            // phases. The finally blocks discard the loaded data and then the calculated baseline,
            // so the result can be used only after SetACov loads LastReadyCov.
            int eRet = 0;
            if (null == routes)
                return -1;
            if (routes.Count == 0)
                return -2;
            try
            {
                eRet = TrainingSet(routes);
                if (eRet != 0)
                    return eRet;
                eRet = CalculateCov3();
                if (eRet != 0)
                    return eRet;
            }
            catch (Exception ex)
            {
                RTMLogger.PrintError(ex.Message);
                RTMLogger.LogException(ex);
                return -3;
            }
            finally
            {
                // Runs on every exit from the first phase, including early returns, and releases
                // the loaded columns before the forced collection.
                DataClear();
                GC.Collect();
                GC.WaitForFullGCComplete();
            }

            try
            {
                eRet = Cov2File(Path.GetDirectoryName(routes[0]));
                if (eRet != 0)
                    return eRet;
            }
            catch (Exception ex)
            {
                RTMLogger.PrintError(ex.Message);
                RTMLogger.LogException(ex);
                return -4;
            }
            finally
            {
                // The cov_ lists are the ones SetACov fills, so after this call CovReady is false
                // and no baseline stays in memory.
                ClearCov();
                GC.Collect();
                GC.WaitForFullGCComplete();
            }
            return 0;
        }
        /// <summary>
        /// Loads route as the active baseline. Success sets CovReady and TheCovbeChosen. Any
        /// failure, including an empty route, sets CovReady false and TheCovbeChosen to "null"; an
        /// exception also runs ClearCov and returns 255. LabelInfoSignal is raised in every case
        /// with TheCovbeChosen as sender.
        /// </summary>
        public int SetACov(string route)
        {
            int eRet = -1;
            if (string.IsNullOrEmpty(route) || string.IsNullOrWhiteSpace(route))
            {
                eRet = -1;
            }
            else
            {
                try
                {
                    eRet = DeserializeCovFile2(route);
                    if (eRet != 0)
                        RTMLogger.PrintError(DTOTools.GTR("解析基准文件失败"));
                }
                catch (Exception ex)
                {
                    RTMLogger.PrintError(string.Format("解析基准文件失败: {0}", ex.Message));
                    RTMLogger.LogException(ex);
                    eRet = 255;
                    //确保不要带着不完整基准到宿主
                    ClearCov();
                }
                finally
                {
                    GC.Collect();
                    GC.WaitForFullGCComplete();
                }
            }
            if (eRet == 0)
            {
                RTMLogger.PrintMessage(string.Format(DTOTools.GTR("指定基准成功: {0}"), route));
                RTMLogger.LogMessage(string.Format(DTOTools.GTR("指定基准成功: {0}"), route));
                CovReady = true;
                TheCovbeChosen = route;
            }
            else
            {
                CovReady = false;
                TheCovbeChosen = "null";
            }
            if (null != LabelInfoSignal)
                LabelInfoSignal(TheCovbeChosen, null);
            return eRet;
        }
        //检测集
        public int DetectionSetAndD2(string route)
        {
            // Loads and scores one detection file, leaving the per-axis results in Tmp_HI, Tmp_D2s
            // and Tmp_Avgmd. Returns -1 for an empty route, the failing step's code, or 255 after
            // an exception. The loaded columns are cleared on every exit, while the tmp_ results
            // remain.
            if (string.IsNullOrEmpty(route) || string.IsNullOrWhiteSpace(route))
                return -1;

            int eRet = 0;
            DataClear();
            try
            {
                eRet = DetectionSet(route);
                if (eRet != 0)
                    return eRet;
                eRet = DataDetect();
                if (eRet != 0)
                    return eRet;
            }
            catch (Exception ex)
            {
                RTMLogger.PrintWarning(string.Format(DTOTools.GTR("数据[{0}]分析失败: {1}"), Path.GetFileName(route), ex.Message));
                RTMLogger.LogError(string.Format(DTOTools.GTR("数据[{0}]分析失败: {1}"), Path.GetFileName(route), ex.Message));
                return 255;
            }
            finally
            {
                DataClear();
                GC.Collect();
                GC.WaitForFullGCComplete();
            }
            return 0;
        }
        /// <summary>
        /// Batch analysis from scratch. AnalysisClear runs first, then each route is scored and its
        /// successful results become rows of Collec_Hi and Collec_AvgMd. If at least one file
        /// succeeded, each enabled axis is scanned across the rows in route order, with one warning
        /// when five consecutive files have a nonzero HI. Returns -3 when no file succeeded.
        /// </summary>
        public int DetectionSetAndAvgMds_Compre(List<string> routes)
        {
            if (null == routes)
                return -1;
            if (routes.Count == 0)
                return -2;
            AnalysisClear();
            int eRet = 0;
            List<string> badFiles = new List<string>();

            for (int i = 0; i < routes.Count(); i++)
            {
                eRet = DetectionSetAndD2(routes[i]);
                if (eRet != 0)
                {
                    badFiles.Add(Path.GetFileName(routes[i]));
                    continue;
                }
                collec_Hi.Add(new List<int>(Tmp_HI));
                collec_AvgMd.Add(new List<double>(Tmp_Avgmd));
                filesSlidingWindow.Add(Path.GetFileName(routes[i]));
            }

            if (badFiles.Count == routes.Count)
            {
                RTMLogger.PrintError(DTOTools.GTR("对检测集分析失败, 没有数据是合法的."));
                return -3;
            }

            RTMLogger.PrintMessage(string.Format(DTOTools.GTR("对检测集分析, 分析成功{0}, 不合法{1}."), routes.Count - badFiles.Count, badFiles.Count));
            DataAnalysed = true;
            DataAnalysisTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            var warnings = Enumerable.Repeat(false, (int)RealTimeMonitor.TunnelEnum.GryoCount).ToList();
            for (var axisI = 0; axisI < AxisTunnels.Count() && axisI < Basic_AxisNum; axisI++)
            {
                if (!AxisTunnels[axisI])
                    continue;
                int overCount = 0;
                for (var i = 0; i < Collec_Hi.Count(); i++)
                {
                    // Stops scanning this axis at the first row too short to hold an entry at
                    // index axisI.
                    if (Collec_Hi[i].Count < axisI + 1)
                        break;
                    if (Collec_Hi[i][axisI] != 0)
                        overCount++;
                    else
                        overCount = 0;
                    // The counter resets on a zero and after each run of five. Ten nonzero files
                    // in a row reach five twice, but warnings[axisI] limits the output to one
                    // message.
                    if (overCount >= 5)
                    {
                        if (warnings[axisI] == false)
                        {
                            string eStr = string.Format(DTOTools.GTR("注意: J{0}, 超出阈值限制, 请检查!"), (axisI + 1).ToString());
                            RTMLogger.PrintError(eStr);
                            Logger.PrintError(eStr + "!");
                            warnings[axisI] = true;
                        }
                        overCount = 0;
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Real-time analysis of one batch, appended to the existing rows. Each route gets a line
        /// in the record file, either its averages or "unanalyzable". Per-axis run counters
        /// continue from earlier batches, an axis warns when its counter reaches five, and the
        /// oldest rows beyond SlidingWind are removed. Returns -1 or -2 for null or empty input, -3
        /// when no window exists, and -4 when every file fails.
        /// </summary>
        private int DetectionSetAndAvgMds_Incre(List<string> routes)
        {
            if (null == routes)
                return -1;
            if (routes.Count == 0)
                return -2;
            if (null == filesSlidingWindow)
                return -3;
            // An empty window leaves no earlier results to continue from, so rows and counters are
            // reset first.
            if (filesSlidingWindow.Count == 0)
                AnalysisClear();
            int eRet = 0;
            List<string> badFiles = new List<string>();
            List<string> lineToRecord = new List<string>();//新的记录点

            //对检测集的文件逐一分析生成t2, D2向量
            for (int i = 0; i < routes.Count(); i++)
            {
                eRet = DetectionSetAndD2(routes[i]);
                if (eRet != 0)
                {
                    badFiles.Add(Path.GetFileName(routes[i]));
                    string str = string.Format("{0}: {1}", Path.GetFileName(routes[i]), "unanalyzable");
                    lineToRecord.Add(str);
                    continue;
                }
                collec_Hi.Add(new List<int>(Tmp_HI));
                collec_AvgMd.Add(new List<double>(Tmp_Avgmd));
                filesSlidingWindow.Add(Path.GetFileName(routes[i]));

                // A file is marked overThresh when any analysed axis has a nonzero HI. The line
                // lists Tmp_Avgmd in axis order, for example "a.json: [0.5, 1.2], overThresh".
                var overThresh = false;
                foreach (var t2Value in Tmp_HI)
                {
                    if (t2Value != 0)
                    {
                        overThresh = true;
                        break;
                    }
                }
                string toShower = string.Empty;
                if (overThresh)
                    toShower = string.Format("{0}: [{1}], overThresh", Path.GetFileName(routes[i]), string.Join(", ", Tmp_Avgmd));
                else
                    toShower = string.Format("{0}: [{1}]", Path.GetFileName(routes[i]), string.Join(", ", Tmp_Avgmd));
                lineToRecord.Add(toShower);
            }

            // Failed files are recorded too, so the record lists every file of the batch in
            // analysis order.
            if (lineToRecord.Count != 0)
                RTMLogger.LogContent2File(lineToRecord, recordFilePath);

            if (badFiles.Count > 0)
                RTMLogger.LogError(string.Format(DTOTools.GTR("不合法的检测集: {0}"), string.Join(", ", badFiles)));
            if (badFiles.Count == routes.Count)
            {
                return -4;
            }

            RTMLogger.PrintMessage(string.Format(DTOTools.GTR("对检测集分析, 分析成功{0}, 不合法{1}."), routes.Count - badFiles.Count, badFiles.Count));

            DataAnalysed = true;
            DataAnalysisTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // lineToRecord has one line per route, so this is the number of successful files,
            // whose rows are the newest at the end of Collec_Hi.
            var sameRowNum = lineToRecord.Count - badFiles.Count;
            var warnings = Enumerable.Repeat(false, (int)RealTimeMonitor.TunnelEnum.GryoCount).ToList();
            // Starts at the first row this batch added: with 505 rows and 3 successes, rows 502 to
            // 504 are counted. The range check guards each startPos against falling outside
            // Collec_Hi.
            var startPos = Collec_Hi.Count - sameRowNum;
            for (; startPos < Collec_Hi.Count; startPos++)
            {
                if (startPos < 0 || startPos >= Collec_Hi.Count)
                {
                    continue;
                }
                // hiI walks the row's entries apart from axisI because a row holds entries only
                // for enabled axes. With axes 0 and 2 enabled, entry 1 counts toward axis 2.
                for (int axisI = 0, hiI = 0; axisI < AxisTunnels.Length && axisI < Basic_AxisNum && hiI < Collec_Hi[startPos].Count; axisI++)
                {
                    if (!AxisTunnels[axisI])
                        continue;
                    if (Collec_Hi[startPos][hiI++] != 0)
                        overThreshQueue[axisI]++;
                    else
                        overThreshQueue[axisI] = 0;
                }
            }
            for (int i = 0; i < overThreshQueue.Length; i++)
            {
                if (overThreshQueue[i] >= 5)
                {
                    string eStr = string.Format(DTOTools.GTR("注意: J{0}, 超出阈值限制, 请检查!"), (i + 1).ToString());
                    RTMLogger.PrintError(eStr);
                    Logger.PrintError(eStr + "!");
                    RTMLogger.LogError(eStr);
                }
                // Reducing modulo 5 lets a long run warn again every five files. A counter of 7
                // warns and carries 2 into the next batch, while 4 carries 4 without a warning.
                overThreshQueue[i] = Convert.ToUInt16(overThreshQueue[i] % 5);
            }

            // Trims the oldest rows so that at most SlidingWind remain. With 505 rows and a window
            // of 500, the first 5 rows and names are removed together, keeping the three lists
            // aligned.
            if (filesSlidingWindow.Count > RTM_Config.SlidingWind)
            {
                for (int i = filesSlidingWindow.Count - (int)RTM_Config.SlidingWind, j = 0; j < i; j++)
                {
                    collec_Hi.RemoveAt(0);
                    collec_AvgMd.RemoveAt(0);
                    filesSlidingWindow.RemoveAt(0);
                }
            }

            return 0;
        }
        public List<string> FilesSlidingWindow
        {
            get
            {
                return filesSlidingWindow;
            }
        }


        /// <summary>
        /// Real-time path to SetACov; WaitingForACov loads a generated baseline through it.
        /// </summary>
        public int SetA_RTMCov(string route)
        {
            return SetACov(route);
        }
        /// <summary>
        /// Names the record file RTimeMoniRec_&lt;timeKey&gt;.rec in FileMonitor's LocalDest and
        /// writes its header lines: the time key, the enabled axes and their thresholds, and the
        /// baseline path when an existing baseline is used. With axes 1 and 3 enabled and
        /// thresholds of 6, the lines read "Tunnels: [J1, J3, ]" and "Thresholds: [6, 6, ]".
        /// </summary>
        private int RecFileInit(string timeKey)
        {
            var recFileName = "RTimeMoniRec_" + timeKey + ".rec";
            recordFilePath = Path.Combine(FileMonitor.Inst().LocalDest, recFileName);
            List<string> contents = new List<string>();
            contents.Add(string.Format("Time: {0}", timeKey));
            string tunName = string.Empty;
            for (var tunI = 0; tunI < AxisTunnels.Length; tunI++)
            {
                if (AxisTunnels[tunI])
                    tunName += string.Format("J{0}, ", (tunI + 1).ToString());
            }
            contents.Add(string.Format("Tunnels: [{0}]", tunName));
            tunName = string.Empty;
            for (var tunI = 0; tunI < AxisTunnels.Length; tunI++)
            {
                if (AxisTunnels[tunI])
                    tunName += string.Format("{0}, ", Thresholds[tunI]);
            }
            contents.Add(string.Format("Thresholds: [{0}]", tunName));

            RTMLogger.LogContent2File(contents, recordFilePath);
            if (RTM_Config.ExistedCov && CovReady)
                RTMLogger.LogContent2File(string.Format("Cov: {0}", TheCovbeChosen), recordFilePath);
            return 0;
        }

        /// <summary>
        /// RTMViewSignal is raised whether or not the start succeeded; listeners can read
        /// RealTimeMonitorOn for the outcome.
        /// </summary>
        public int RealTimeMonitorStart()
        {
            var iRet = RealTimeMonitorStartBusiness();
            if (null != RTMViewSignal)
                RTMViewSignal(null, null);
            return iRet;
        }
        public int RealTimeMonitorStop()
        {
            var iRet = RealTimeMonitorStopBusiness();
            if (null != RTMViewSignal)
                RTMViewSignal(null, null);
            return iRet;
        }
        /// <summary>
        /// Checks its preconditions in order. FileMonitor must be listening (-1). With ExistedCov,
        /// the chosen baseline must be loaded and its file must still exist (-2). Otherwise
        /// TrainingSetCapa may not exceed FileMonitor's cache capacity (-3), and the time key is
        /// reserved as the generated baseline's name tail. The business lock is tried without
        /// waiting; if it is held, -1 is returned with a message.
        /// </summary>
        private int RealTimeMonitorStartBusiness()
        {
            string timeKey = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            if (!FileMonitor.Inst().FileMonitorFlag)
            {
                RTMLogger.PrintWarning(DTOTools.GTR("未开启 [数据采集]-[数据监听]业务"));
                return -1;
            }

            if (RTM_Config.ExistedCov)
            {
                if (!CovReady || !File.Exists(TheCovbeChosen))
                {
                    RTMLogger.PrintWarning(DTOTools.GTR("未指定有效基准"));
                    return -2;
                }
            }
            else
            {
                if (RTM_Config.TrainingSetCapa > FileMonitor.Inst().CacheCapa)
                {
                    RTMLogger.PrintWarning(DTOTools.GTR("训练集规模大于[数据采集]-[缓存容量], 无法生成训练集, 请重新配置"));
                    return -3;
                }
                reserveCovTail = timeKey;
            }

            if (Monitor.TryEnter(RealTimeMonitorLock.BusinessLock))
            {
                // Removing before adding keeps a single subscription when start is called again
                // while already running.
                FileMonitor.Inst().FileSignal -= OnFileSignal;
                FileMonitor.Inst().FileSignal += OnFileSignal;
                RealTimeMonitorOn = true;

                // A new start discards earlier window names and run counters and opens a fresh
                // record file. collec_Hi and collec_AvgMd are reset by the first incremental
                // batch, which finds the window empty.
                filesSlidingWindow?.Clear();
                filesSlidingWindow = null;
                filesSlidingWindow = new List<string>();
                overThreshQueue = null;
                overThreshQueue = new ushort[(int)TunnelEnum.GryoCount];

                RecFileInit(timeKey);
                Monitor.Exit(RealTimeMonitorLock.BusinessLock);
                return 0;
            }

            RTMLogger.PrintMessage(DTOTools.GTR("有未结束的实时监控业务, 请稍后尝试"));
            return -1;
        }
        /// <summary>
        /// Checks a configuration without changing state. Existing-baseline mode needs covPath to
        /// exist. Training mode needs resTail to parse exactly as a yyyyMMddHHmmssfff time key, the
        /// format RealTimeMonitorStartBusiness reserves, and a cache capacity of at least
        /// TrainingSetCapa. errText receives the localized reason, and -1, -2 or -3 identify the
        /// failed check.
        /// </summary>
        public static int LegalRTMConfig(ref string errText, RTMConfig_Struct config, string covPath, string resTail, ushort cacheCapa)
        {
            if (config.ExistedCov)
            {
                if (!File.Exists(covPath))
                {
                    errText = string.Format(DTOTools.GTR("文件[{0}]不存在, 无效的预测性维护配置"), Path.GetFileName(covPath));
                    return -1;
                }
            }
            else
            {
                if (String.IsNullOrWhiteSpace(resTail) || !DateTime.TryParseExact(resTail, "yyyyMMddHHmmssfff", System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.None, out var time))
                {
                    errText = DTOTools.GTR("内部错误, 无效的预测性维护配置");
                    return -2;
                }
                if (cacheCapa < config.TrainingSetCapa)
                {
                    errText = DTOTools.GTR("训练集规模大于[数据采集]-[缓存容量], 无效的预测性维护配置");
                    return -3;
                }
            }
            return 0;
        }

        /// <summary>
        /// Unsubscribes from FileMonitor under the same non-blocking lock as start; analysis
        /// results and the record path are kept.
        /// </summary>
        private int RealTimeMonitorStopBusiness()
        {
            if (Monitor.TryEnter(RealTimeMonitorLock.BusinessLock))
            {
                FileMonitor.Inst().FileSignal -= OnFileSignal;
                RealTimeMonitorOn = false;
                Monitor.Exit(RealTimeMonitorLock.BusinessLock);
                return 0;
            }

            RTMLogger.PrintMessage(DTOTools.GTR("有未结束的实时监控业务, 请稍后尝试"));
            return -1;
        }
        /// <summary>
        /// Makes sure a baseline exists before real-time analysis. It does nothing when an existing
        /// baseline is configured or one has already been generated. Otherwise it waits until the
        /// directory holds TrainingSetCapa .json files, returning -1 with a progress message (8
        /// files against a target of 12 prints 8 and 12). It then builds a baseline from the newest
        /// files, loads it, records its path and switches the configuration to existing-baseline
        /// mode. Codes -2 to -4 report failures in generation, in finding the new file and in
        /// loading it.
        /// </summary>
        private int WaitingForACov(string directory)
        {
            if (RTM_Config.ExistedCov)
                return 0;

            if (!RTM_Config.ExistedCov && CovReady)
                return 0;

            DirectoryInfo dirInfo = new DirectoryInfo(directory);
            FileInfo[] files = dirInfo.GetFiles("*.json", SearchOption.TopDirectoryOnly);
            if (files.Length < RTM_Config.TrainingSetCapa)
            {
                RTMLogger.PrintMessage(string.Format(DTOTools.GTR("实时监控, 训练集数量已积累{0}, 目标{1}"), files.Length, RTM_Config.TrainingSetCapa));
                return -1;
            }

            // The newest files by last write time form the training set; with 20 files and a
            // capacity of 12, the 8 oldest are left out.
            List<string> chosenTrainingFiles = files.OrderByDescending(file => file.LastWriteTime)
                .Take((int)RTM_Config.TrainingSetCapa)
                .ToArray()
                .Select(file => file.FullName)
                .ToList();

            int iRet = TrainingSetAndCov(chosenTrainingFiles);
            if (iRet != 0)
            {
                RTMLogger.PrintWarning(DTOTools.GTR("实时监控, 基准生成失败"));
                return -2;
            }

            if (!File.Exists(LastReadyCov))
            {
                RTMLogger.PrintWarning(DTOTools.GTR("实时监控, 基准生成失败"));
                return -3;
            }

            iRet = SetA_RTMCov(LastReadyCov);
            if (iRet != 0)
            {
                RTMLogger.PrintWarning(DTOTools.GTR("实时监控, 指定基准失败"));
                return -4;
            }

            RTMLogger.LogContent2File(string.Format("Cov: {0}", TheCovbeChosen), recordFilePath);

            // 模拟UI操作, 同步状态
            _RTM_Config.ExistedCov = true;
            // With ExistedCov now true, later calls return at the first check, and RTMConfigSignal
            // lets listeners read the changed configuration.
            if (null != RTMConfigSignal)
                RTMConfigSignal(null, null);

            return 0;
        }
        /// <summary>
        /// FileMonitor handler. sender is the list of new file paths, and every file must exist or
        /// the batch is dropped with an error. Once WaitingForACov reports a baseline and CovReady
        /// is set, the files are analysed oldest first by last write time, so the run counters and
        /// the sliding window follow write order.
        /// </summary>
        public void OnFileSignal(object sender, System.EventArgs e)
        {
            if (null == sender)
                return;
            List<string> targetFiles = sender as List<string>;
            foreach (var name in targetFiles)
            {
                if (!File.Exists(name))
                {
                    RTMLogger.PrintError(DTOTools.GTR("实时监控错误: 数据获取失败"));
                    return;
                }
            }

            var dirName = Path.GetDirectoryName(targetFiles.Last());//这里可以确保只取到一个数据文件下的所有数据, FileSignal确保targetFiles一定是取自同个地方
            if (string.IsNullOrEmpty(dirName))
            {
                RTMLogger.PrintError(DTOTools.GTR("实时监控错误: 数据监听路径有误"));
                return;
            }

            int iRet = 0;
            try
            {
                iRet = WaitingForACov(dirName);
                if (iRet != 0)
                    return;
                // WaitingForACov returns 0 in existing-baseline mode without loading anything, so
                // a loaded baseline is required separately here.
                if (!CovReady)
                    return;

                var timeFiles = targetFiles.Select(fileName => new
                {
                    FileName = fileName,
                    LastWriteTime = File.GetLastWriteTime(fileName)
                }).ToList();
                List<string> chosenTestFiles = timeFiles.OrderBy(file => file.LastWriteTime)
                    .Select(file => file.FileName)
                    .ToList();

                iRet = DetectionSetAndAvgMds_Incre(chosenTestFiles);
                if (iRet != 0)
                    return;
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, and execution continues to PlotSignal; the early
                // returns above skip it.
                RTMLogger.LogException(ex);
            }

            //模拟UI
            if (null != PlotSignal)
                PlotSignal(dirName, null);
        }
        /// <summary>
        /// These let other code raise the UI events with null arguments without changing any state.
        /// </summary>
        public void ShootRTMViewSignal()
        {
            if (null != RTMViewSignal)
                RTMViewSignal(null, null);
        }
        public void ShootBasicConfigSignal()
        {
            if (null != BasicConfigSignal)
                BasicConfigSignal(null, null);
        }
        public void ShootRTMConfigSignal()
        {
            if (null != RTMConfigSignal)
                RTMConfigSignal(null, null);
        }
    }
}
