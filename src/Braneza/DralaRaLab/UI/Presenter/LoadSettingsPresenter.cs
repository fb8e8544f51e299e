/*
 * Presents the robot payload settings (mass, centroid, orientation, inertia) for one
 * ILoadSettingsView. It works through the single MLoad object taken from MController when it is
 * built, and subscribes to that object's LoadDataChanged event. Saving, refreshing and that event
 * each push data between the view and the controller, and mark the view saved only when the
 * controller call succeeds. The range checks show a warning box and return false. Payload
 * identification keeps six points of six joint values in _identifyPoint, fills them from the
 * controller, and checks them against axis limits and spacing rules. OnViewLoad and
 * OnViewDestroyed must be paired, because the event subscription made in the constructor is only
 * removed in OnViewDestroyed.
 */
using DevExpress.XtraEditors;
using MelraLia;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class LoadSettingsPresenter : SimpleParamPresenter<ILoadSettingsView>, IViewShowRefresh
    {
        #region 属性

        /// <summary>
        /// Read only by GetInstallAngle for its PathCode, so it must be set before that method is
        /// called.
        /// </summary>
        public Controller Controller { get; set; }
        /// <summary>
        /// Set once in the constructor and never replaced; the MLoad property returns this same
        /// instance.
        /// </summary>
        private MLoad _load;

        //================================================

        /// <summary>
        /// 负载辨识相关变量，开始，begin
        /// </summary>
        private float _alpha;
        /// <summary>
        /// Alpha and Beta stay 0 until GetInstallAngle succeeds; that method then copies entries 10
        /// and 11 of the controller's rotation parameters into them.
        /// </summary>
        private float _beta;
        /// <summary>
        /// In the validation methods the six rows of _identifyPoint act as start/end pairs: rows
        /// 0-1, 2-3 and 4-5.
        /// </summary>
        public const int TrajPointNum = 6;  //一共有6组点
        public const int AxisNum = 6;    //轴数

        public MLoad MLoad
        {
            get { return _load; }
        }

        public float Alpha
        {
            get { return _alpha; }
            set { _alpha = value; }
        }

        public float Beta
        {
            get { return _beta; }
            set { _beta = value; }
        }

        /// <summary>
        /// The setter replaces the array reference. GetRecommenPoint uses it to adopt the
        /// recommended point array itself, so the rows are shared with that object rather than
        /// copied.
        /// </summary>
        public float[][] IdentifyPoint
        {
            get { return _identifyPoint; }
            set { _identifyPoint = value; }
        }
        // 获取机器人有效轴数
        public int RobotAxisNum
        {
            // Queried from the controller on every access. IsJointValueUltralimit and
            // IsJointValueTooClose choose their rules by whether this equals 6.
            get { return MController.GetInstance().GetRobotMechUnitAxisNum(); }
        }

        public enum  CmdFlag
        {
            PAGE_ENTER=0,
            EDIT_CHANGE=1,
        };
        public enum trajPointType
        {
            TYPE_RECOMMENDPOINT,
            TYPE_CURPOINT,
        };
        public enum TrajNo
        {
            FIRST_TRAJ,
            SECOND_TRAJ,
            THIRD_TRAJ,
        };

        /// <summary>
        /// Six rows of six floats, all zero until filled from the controller or from a recommended
        /// trajectory.
        /// </summary>
        private float[][] _identifyPoint = new[] { new float[6], new float[6], new float[6], new float[6], new float[6], new float[6] };
        // 负载辨识相关变量，结束，end

        public M_LoadUserData LoadUserDataFromFile = new M_LoadUserData();
        #endregion

        #region 构造函数
        /// <summary>
        /// The handler added here keeps this presenter reachable from _load and still updating the
        /// view until OnViewDestroyed removes it.
        /// </summary>
        public LoadSettingsPresenter(ILoadSettingsView view) : base(view)
        {
            _load = MController.GetInstance().GetLoad();
            _load.LoadDataChanged += OnLoadDataChanged;
        }

        #endregion

        #region 方法实现
        /// <summary>
        /// 抽象类重写
        /// </summary>
        public override void SaveData(object sender, EventArgs e)
        {
            // Mass, centroid and inertia are written first. If that fails, the method returns
            // before the description is touched and IsSaved is left as it was.
            Logger.LogTranslatedOperation("控制器参数配置->安装参数->负载->保存");
            //先保存质量,质心,惯量数据
            if (!_load.Save(View.LoadId, View.LoadData))
            {
                return;
            }
            //后保存用户数据
            if (View.LoadId != 0)
            {
                // Load id 0 gets no description. For other ids the comparison uses
                // LoadUserDataFromFile as last read by RefreshLoadUserData; before that runs, it
                // is an empty M_LoadUserData.
                M_UserInstallParam userInstallParam = DescriptionPresenter.GetLoadUserDataFromData(View.LoadId, LoadUserDataFromFile);
                if (userInstallParam.Description != View.LoadDescription)
                {
                    userInstallParam.Description = View.LoadDescription;
                    // Written only when the text differs, so an unchanged description causes no
                    // second write.
                    _load.SaveLoadUserData((ushort)View.LoadId, userInstallParam);
                }
            }
            View.IsSaved = true;
        }

        public override void RefreshData(object sender, EventArgs e)
        {
            // Reads the load selected in the view into a fresh M_LoadData. On failure the view
            // keeps its current values and saved state.
            Logger.LogTranslatedOperation("控制器参数配置->安装参数->负载->刷新");

            //sender为默认的控件，e可忽略或为null,或为InoEventArgs
            M_LoadData loadData = new M_LoadData();
            if (!_load.Refresh(View.LoadId, ref loadData))
            {
                return;
            }
            //刷新界面显示
            View.LoadData = loadData;
            View.IsSaved = true;
        }


        /// <summary>
        /// 刷新用户数据
        /// </summary>
        /// <returns></returns>
        public bool RefreshLoadUserData()
        {
            // On failure LoadUserDataFromFile keeps its previous contents, so SaveData still
            // compares against the older description.
            M_LoadUserData loadUserData = new M_LoadUserData();
            // 刷新用户数据仅更新LoadDescription
            if (!_load.RefreshLoadUserData(ref loadUserData))
            {
                return false;
            }

            LoadUserDataFromFile = loadUserData;

            return true;
        }
        /// <summary>
        /// 清除机器人负载中的参数
        /// </summary>
        /// <param name="loadID"></param>
        public void ClearLoadData(int loadID)
        {
            // Clears the given id through _load; this method returns nothing to its caller.
            if (!_load.Clear(loadID))
            {
            }
        }
        /// <summary>
        /// 负载数据变化时刷新界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnLoadDataChanged(object sender, EventArgs e)
        {

            M_LoadData loadData = new M_LoadData();
            // The event's sender is taken as the changed load id, so this refreshes that id rather
            // than View.LoadId; Convert.ToInt32 turns a null sender into 0.
            if (!_load.Refresh(Convert.ToInt32(sender), ref loadData))
            {
                return;
            }
            //刷新界面显示
            View.LoadData = loadData;
            View.IsSaved = true;
        }

        public bool CheckMassValueValid(double massValue)
        {
            // Both bounds are inclusive: with limits 0 and 10, a mass of 10 passes and 10.01 shows
            // the warning.
            double minMass = _load.GetMinMass();
            double maxMass = _load.GetMaxMass();

            if ((massValue > maxMass) || (massValue < minMass))
            {
                // The translated template's placeholders are filled with string Replace, not
                // string.Format, so the braces must survive translation unchanged.
                XtraMessageBox.Show(DTOTools.GTR("负载质量范围：{0}-{1}kg").Replace("{0}", minMass.ToString()).Replace("{1}", maxMass.ToString()), DTOTools.GTR("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        public bool CheckCogValueValid(double value)
        {
            double minCentroid = _load.GetMinCentroid();
            double maxCentroid = _load.GetMaxCentroid();
            if ((value > maxCentroid) || (value < minCentroid))
            {
                XtraMessageBox.Show(DTOTools.GTR("负载质心位置范围：{0}-{1}mm").Replace("{0}", minCentroid.ToString()).Replace("{1}", maxCentroid.ToString()), DTOTools.GTR("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        public bool CheckOrientValueValid(double value)
        {
            // Unlike mass, centroid and inertia, the orientation range is fixed at -180 to 180
            // inclusive and is not read from the controller.
            if ((value > 180) || (value < -180))
            {
                XtraMessageBox.Show(DTOTools.GTR("负载质心姿态范围：{0}-{1}°").Replace("{0}", (-180d).ToString()).Replace("{1}", (180d).ToString()), DTOTools.GTR("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Row 0 holds minimums and row 1 maximums. Columns 0-2 are centroid, 3-5 orientation and
        /// 6-8 inertia, so for example limitArray[1,4] is 180. The array is rebuilt from the
        /// controller on every read.
        /// </summary>
        public double[,] LoadEditValuedLimit
        {
            get
            {
                double[,] limitArray = new double[2, 9];
                double minCentroid = _load.GetMinCentroid();
                double maxCentroid = _load.GetMaxCentroid();
                double minInertia = _load.GetMinInertia();
                double maxInertia = _load.GetMaxInertia();
                for (int i = 0; i < 3; i++)
                {
                    limitArray[0, i] = minCentroid;
                    limitArray[1, i] = maxCentroid;
                    limitArray[0, 3 + i] = -180;
                    limitArray[1, 3 + i] = 180;
                    limitArray[0, 6 + i] = minInertia;
                    limitArray[1, 6 + i] = maxInertia;
                }
                return limitArray;
            }
        }

        public bool CheckInertiaValueValid(double value)
        {
            double minInertia = _load.GetMinInertia();
            double maxInertia = _load.GetMaxInertia();

            if ((value > maxInertia) || (value < minInertia))
            {
                XtraMessageBox.Show(DTOTools.GTR("负载惯量范围：{0}-{1}kg·m²").Replace("{0}", minInertia.ToString()).Replace("{1}", maxInertia.ToString()), DTOTools.GTR("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        public void SetButtonVisable()
        {
            this.View.SetButtonVisable();
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
            // Registers for show-refresh before the first load. RefreshData ignores its null
            // arguments and reads View.LoadId.
            this.AddShowRefresh(this);
            this.RefreshData(null, null);
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            // Removes the handler added in the constructor so _load no longer calls into this
            // presenter.
            if (null != _load)
            {
                _load.LoadDataChanged -= this.OnLoadDataChanged;
            }
            this.RemoveShowRefresh(this);
        }

        /// <summary>
        /// 判断辨识轨迹点位是否合法
        /// </summary>
        /// <param name="loadIdentifyData"></param>
        /// <returns></returns>
        public bool IsTrajectoryLegal(M_LoadIdentifyData loadIdentifyData)
        {
            // Only jPos[0] and jPos[1] are checked, each on six joints, whatever RobotAxisNum
            // reports.
            int trajNum = 2;
            int axisNum = 6; //6轴
            var axisPositive = MController.GetInstance().GetAxisPositiveLimit();
            var axisNegative = MController.GetInstance().GetAxisNegativeLimit();
            for (int i = 0; i < trajNum; i++)
            {
                for (int j = 0; j < axisNum; j++)
                {
                    // 判断输入位置是否在轴极限值范围内
                    if (loadIdentifyData.jPos[i].JointData[j] < axisNegative[j] || loadIdentifyData.jPos[i].JointData[j] > axisPositive[j])
                    {
                        //提示语句：J1轴轴极限为[-170,170]，请重新输入
                        Logger.PrintMessage(DTOTools.GTR("J{0}轴轴极限为[{1},{2}]，请重新输入").Replace("{0}", (j + 1).ToString()).Replace("{1}", axisNegative[j].ToString()).Replace("{2}", axisPositive[j].ToString()));
                        return false;
                    }
                    //界面原因：校准点1对应轨迹1起点，校准点2对应轨迹1终点，只需要对这两个数据进行强制要求
                    if (i == 0 && j < 4)  //i=0代表第一组轨迹，j<4取前4轴
                        //对起点和终点的J1，J2，J3，J4强制修改为相同值
                    {
                        // The i + 1 comparison runs only when i is 0, so it always compares
                        // jPos[0] with jPos[1]. For J1-J4 they must agree within 0.1: 10.0 against
                        // 10.15 is rejected.
                        if (Math.Abs(loadIdentifyData.jPos[i].JointData[j] - loadIdentifyData.jPos[i + 1].JointData[j]) > 0.1)
                        {
                            Logger.PrintMessage(DTOTools.GTR("当前校准点1与校准点2中存在J1到J4关节值差异过大，请重新取点！"));
                            return false;
                        }
                    }
                    if (i== 0 && j >=4)  
                    {
                        // J5 and J6 must differ by at least 0.1: 30.0 against 30.05 is rejected.
                        // The first failing check returns at once, so only one message is logged.
                        if (Math.Abs(loadIdentifyData.jPos[i].JointData[j] - loadIdentifyData.jPos[i + 1].JointData[j])<0.1)
                        {
                            Logger.PrintMessage(DTOTools.GTR("当前校准点1的J5、J6与校准点2的J5、J6差值过小，请重新取点！"));
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        public void ShowMessage(string message)
        {
            View.ShowMessage(message);

        }

        /// <summary>
        /// 获取负载辨识点位
        /// </summary>
        /// <returns></returns>
        public bool GetIdentifyTrajectoryFromRc()
        {

            // Passes the current _identifyPoint array itself to the load object and returns its
            // success flag.
            return MController.GetInstance().GetLoad().GetIdentifyTrajectoryFromRc(_identifyPoint);
        }

        public bool GetRecommenPoint(int pointIndex, M_LoadIdentifyRecommendTraj recommendTraj, bool isOneTraj)
        {
            // ref here can only replace this method's own parameter; the caller's variable is not
            // reassigned. When the call fails, IdentifyPoint is left untouched.
            var res = MController.GetInstance().GetLoad().GetRecommenPoint(ref recommendTraj);
      
            if (res)
            {
                // One trajectory copies just the start/end pair at pointIndex and pointIndex + 1.
                // For example, pointIndex 2 updates rows 2 and 3, so pointIndex must be at most 4.
                if (isOneTraj)  //one traj
                {
                    IdentifyPoint[pointIndex] = recommendTraj.recommenPoint[pointIndex];
                    IdentifyPoint[pointIndex + 1] = recommendTraj.recommenPoint[pointIndex + 1];
                }
                else
                {
                    IdentifyPoint = recommendTraj.recommenPoint;
                }
            }
       
            return res;
        }

        // 获取机器人关节初始安装角
        public void GetInstallAngle()
        {
            // A nonzero return from MReadRobotRotParam is treated as failure and leaves Alpha and
            // Beta unchanged.
            DataSerManage dataSerManager = RobotController.GetDataSvrManage(Controller.PathCode);
            double[] robotRotParam = new double[16];
            if (0 != dataSerManager.MReadRobotRotParam(ref robotRotParam))
                return;
            else
            {
                _alpha = (float)robotRotParam[10];
                _beta = (float)robotRotParam[11];
            }
        }

        public bool IsJointValueUltralimit(double[] jointValue)
        {
            var axisPositive = MController.GetInstance().GetAxisPositiveLimit();
            var axisNegative = MController.GetInstance().GetAxisNegativeLimit();
            // For six-axis robots each limit is pulled inward by 6: a range of [-170,170] becomes
            // [-164,164]. Other axis counts keep the controller limits.
            double Positiveoffset = 6;
            double Nagtiveoffset = -6;
            if (RobotAxisNum == 6)
            {
                for (int i = 0; i < 6; i++)
                {
                    axisNegative[i] += Positiveoffset;
                    axisPositive[i] += Nagtiveoffset;
                }
            }
            // 判断输入位置是否在轴极限值范围内
            for (int i = 0; i < 6; i++)
            {
                // The 0.000001 tolerance lets a value at a limit, or within floating-point noise
                // of it, pass. The logged message shows the narrowed limits, and jointValue must
                // hold at least six entries.
                if (jointValue[i] - axisNegative[i] < -0.000001 || jointValue[i] - axisPositive[i] > 0.000001)
                {
                    Logger.PrintMessage(DTOTools.GTR("J{0}轴轴极限为[{1},{2}]，请重新输入").Replace("{0}", (i + 1).ToString()).Replace("{1}", axisNegative[i].ToString()).Replace("{2}", axisPositive[i].ToString()));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 判断起点与终点是否相同关节值过多
        /// </summary>
        /// <param name="jointValue"></param>
        /// <returns></returns>
        public bool IsJointValueTooClose(float[][] jointValue)
        {
            // Every check runs and logs its own message instead of stopping at the first failure.
            // Rows 2/3 form the second trajectory and rows 4/5 the third.
            bool res = true;
            if (RobotAxisNum == 6)
            {
                if (Math.Abs(jointValue[2][5] - jointValue[3][5]) < 0.01)
                {
                    Logger.PrintMessage(DTOTools.GTR("当前轨迹2起点的J6与终点的J6差值过小，请重新取点！"));
                    res = false;
                }
                if (Math.Abs(jointValue[4][4] - jointValue[5][4]) < 0.01 || Math.Abs(jointValue[4][5] - jointValue[5][5]) < 0.01)
                {
                    Logger.PrintMessage(DTOTools.GTR("当前轨迹3起点的J5、J6与终点的J5、J6差值过小，请重新取点！"));
                    res = false;
                }
            }
            else
            {
                // Non-six-axis robots use an inclusive 0.1 threshold, while the six-axis branch
                // rejects only differences strictly below 0.01.
                if (Math.Abs(jointValue[2][3] - jointValue[3][3]) <= 0.1)
                {
                    Logger.PrintMessage(DTOTools.GTR("当前轨迹2起点的J4与终点的J4差值过小，请重新取点！"));
                    res = false;
                }
                // Collects the failing joints of the third trajectory into one message: J1
                // differing by 0.05 and J4 by 0.1 give "J1、J4".
                string Js = "";
                bool hasTooClose = false;
                if (Math.Abs(jointValue[4][0] - jointValue[5][0]) <= 0.1)
                {
                    Js += "J1";
                    res = false;
                    hasTooClose = true;
                }
                if (Math.Abs(jointValue[4][1] - jointValue[5][1]) <= 0.1)
                {
                    if (Js != "")
                    {
                        Js += "、J2";
                    }
                    else
                    {
                        Js += "J2";
                    }
                    res = false;
                    hasTooClose = true;
                }
                if (Math.Abs(jointValue[4][3] - jointValue[5][3]) <= 0.1)
                {
                    if (Js != "")
                    {
                        Js += "、J4";
                    }
                    else
                    {
                        Js += "J4";
                    }
                    res = false;
                    hasTooClose = true;
                }
                if (hasTooClose)
                {
                    string s = DTOTools.GTR("当前轨迹3起点与终点的{0}差值过小，请重新取点！").Replace("{0}",Js);
                    Logger.PrintMessage(s);
                }
            }
            return res;
        }

        #endregion
    }
}
