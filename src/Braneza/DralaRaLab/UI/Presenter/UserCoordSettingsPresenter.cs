/*
 * Edits a user coordinate frame for a controller. The constructor fills the view's method and
 * frame lists and creates the data set. RefreshData loads the selected frame from the controller
 * into CoordParams, then rebuilds the display. Every operation here works on CoordParams[0]:
 * teaching writes the robot's current position into a point, moving converts a point to joint
 * coordinates and sends a joint move, and Generate asks the controller to calculate the frame and
 * shows the result. Controller must be assigned and RefreshData must have run before teach, move
 * or generate can read CoordParams.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.Log;
using DralaRa;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Edits one user coordinate frame, as the tool presenter does, but always shows three points.
    /// </summary>
    public class UserCoordSettingsPresenter : ParamPresenter<IUserCoordSettingsView>
    {
        public UserCoordSettingsPresenter(IUserCoordSettingsView view)
            : base(view)
        {
            // These setters push the lists to the view and select item 0, so the view must already
            // be usable in the constructor.
            Methods = UserCoordCalibration.Methods;
            Users = UserCoordCalibration.Instance().Users;
            _dataSource = new CoordCalibDataSet(CoordCalibDataSet.UserCoordName, CoordCalibDataSet.UserPointRelation);
        }
       

        #region Attributes
        private List<string> _methods;
        private List<string> _users;
        /// <summary>
        /// Set only through RobotType, whose setter also swaps the picture.
        /// </summary>
        private MelraLia.M_RBTTYPE_E _robotType;
        private int _currentMethod;
        private int _currentUser;
        /// <summary>
        /// Filled by RefreshData from the controller; only element 0 is read in this class.
        /// </summary>
        public List<CoordParam> CoordParams;

        // 数据源
        private CoordCalibDataSet _dataSource;

        // 界面数据
        private List<string> Methods
        {
            get => _methods;
            set
            {
                _methods = value;
                View.SetCalibrationMethods(_methods, 0);
            }
        }

        private List<string> Users
        {
            get => _users;
            set
            {
                _users = value;
                View.SetCoords(_users, 0);
            }
        }

        private MelraLia.M_RBTTYPE_E RobotType
        {
            get => _robotType;
            set
            {
                _robotType = value;
                RefreshImage();
            }
        }

        // 控制器数据
        public int CurrentMethod
        {
            get => _currentMethod;
            set
            {
                // The range check uses Methods.Count, so Methods must be set first, as the
                // constructor does.
                if (value < 0 || value >= Methods.Count)
                    return;
                _currentMethod = value;
            }
        }

        public int CurrentUser
        {
            get => _currentUser;
            set
            {
                // Out-of-range indices are ignored; OnSelectUserCoord checks afterwards whether
                // the value was accepted.
                if (value < 0 || value >= Users.Count)
                    return;
                _currentUser = value;
            }
        }

        public Controller Controller { get; set; }

        /// <summary>
        /// Assigning anything other than a CoordCalibDataSet leaves _dataSource null because of the
        /// as cast.
        /// </summary>
        public override object Parameters
        {
            get => _dataSource;
            set => _dataSource = value as CoordCalibDataSet;
        }

        #endregion


        #region Methods
        protected override void ClearParameters()
        {
            // DataSet.Clear removes the rows from both tables but keeps the columns and the
            // relation.
            _dataSource.Clear();
        }

        public override void SaveData(object sender, EventArgs e)
        {
            // Saves through the controller's UserCoordParam; the data set's contents are not read
            // here.
            Controller.UserCoordParam.SetParameter();
            Logger.LogTranslatedOperation("控制器参数配置->用户坐标系设置->保存");
        }

        public override void RefreshData(object sender, EventArgs e)
        {
            // Loads the selected user frame from the controller before CoordParams is read.
            Controller.UserCoordParam.GetParameter(CurrentUser); // 文件数据
            CoordParams = Controller.UserCoordParam.CoordParams;
            RefreshDataSet();

            // Set after the data loads, and the setter then calls RefreshImage.
            RobotType = Controller.RobotCollect.CurrentRobot.RobotType;

            Logger.LogTranslatedOperation("控制器参数配置->用户坐标系设置->刷新");
        }

        private void LoadParamToDataSet()
        {
            // Any method other than Direct, including RotationMethod, shows three points.
            if (CurrentMethod == (int)UserCoordCalibMethod.Direct)
            {
                // The Direct method shows only the frame row, with no point rows.
                LoadParamForDirectMethod(CoordParams[0]);
            }
            else
            {
                LoadParamForThreePoint(CoordParams[0]);
            }
            // Expands the grid after loading so the point rows under the frame are visible.
            View.ExpandAllLevels();
        }

        public void LoadParamForDirectMethod(CoordParam coordParam)
        {
            _dataSource.LoadCoord(coordParam);
        }

        public void LoadParamForThreePoint(CoordParam coordParam)
        {
            _dataSource.LoadCoord(coordParam);
            _dataSource.LoadPoint(coordParam, 3);
        }

        /// <summary>
        /// Choosing the current method does nothing, and an out-of-range index is rejected by the
        /// setter and caught by the comparison below. Only the display is rebuilt from the
        /// CoordParams already loaded; nothing is re-read from the controller.
        /// </summary>
        public void OnSelectMethod(int method)
        {
            if (CurrentMethod == method)
                return;
            CurrentMethod = method;
            if (CurrentMethod != method)
                return;

            RefreshDataSet();
        }

        /// <summary>
        /// Unlike OnSelectMethod, a valid new frame triggers RefreshData, which reloads that frame
        /// from the controller.
        /// </summary>
        public void OnSelectUserCoord(int user)
        {
            if (CurrentUser == user)
                return;
            CurrentUser = user;
            if (CurrentUser != user)
                return;

            RefreshData(this, EventArgs.Empty);
        }

        //刷新数据
        private void RefreshDataSet()
        {
            // Clearing first matters because LoadCoord and LoadPoint only append rows, so repeated
            // refreshes would otherwise duplicate them.
            ClearParameters();
            LoadParamToDataSet();
        }

        public void RefreshImage()
        {
            // The SCARA_A type gets the _4 picture, and every other type gets the _6 one.
            if (RobotType == MelraLia.M_RBTTYPE_E.RBTYPE_SCARA_A)
            {
                View.RefreshImage(DTO.Core.ImageHelper.ImageHelper.Dir + "teach_set_user_coord_4.jpg");
            }
            else
            {
                View.RefreshImage(DTO.Core.ImageHelper.ImageHelper.Dir + "teach_set_user_coord_6.jpg");
            }
        }

        // 示教
        public void OnTeachPoint()
        {
            // 当前点
            int currentPointIndex = View.GetCurrentPointIndex();

            // 读取当前位置
            var currentPosition = RobotPositionReader.ReadCurrentPositionFor(Controller.PathCode);

            // 刷新
            CoordParams[0].RefreshPointData(currentPointIndex, currentPosition);

            // 全部显示到界面上去
            RefreshDataSet();
        }

        // 运动到点
        public void OnMoveToPoint(MoveType moveType, List<double> listJumpValue)
        {
            // 当前点
            int currCaliPoint = View.GetCurrentPointIndex();

            // 读取
            MelraLia.M_Position dest = CoordParams[0].GetPoint(currCaliPoint);

            var jointPosition = new MelraLia.M_Position();
            // A failed conversion is logged and no move is sent.
            if (RcInterpreter.AlltoJointCrd(dest, ref jointPosition) != 0)
            {
                Logger.PrintTranslatedError("坐标系变换失败");
                return;
            }
            // Sends a joint move to the converted position; a nonzero result is passed to
            // ErrorAnalyser.
            int res = Command.SendCommand(Controller.PathCode, (uint)CommandType.MOVJ_2_POSITION,
                jointPosition, 0);

            if (res != 0)
            {
                // 错误代码响起
                ErrorAnalyser.Parse(Controller.PathCode, ("执行关节运动到点失败".GTR()));
            }
        }

        // 操作：generate
        public void OnGenerate()
        {
            // An index not matched by any case keeps METHOD_DIRECT and writes no points.
            var curCalibMethod = CurCalibMethod.METHOD_DIRECT;
            switch (CurrentMethod)
            {
                case (int)UserCoordCalibMethod.Direct:
                    curCalibMethod = CurCalibMethod.METHOD_DIRECT;
                    break;
                case (int)UserCoordCalibMethod.ThreePoint:
                    curCalibMethod = CurCalibMethod.METHOD_3P;
                    WriteCalibPosition();
                    break;
                case (int)UserCoordCalibMethod.RotationMethod:
                    curCalibMethod = CurCalibMethod.METHOD_ROTATION;
                    WriteCalibPosition();
                    break;
            }
            // Uses the 0x0002 high word for user frames, but the call goes through ToolCoordParam.
            uint param = 0x0002_0000 | (uint)curCalibMethod;
            // The high word selects the frame kind and the low bits carry the method; a nonzero
            // result means failure, so nothing is read back.
            if (Controller.ToolCoordParam.CalculateCalibResult(param) != 0)
            {
                Logger.PrintTranslatedError("标定失败");
                return;
            }

            // The result is read and shown only when calculation succeeded.
            var axisParams = Controller.UserCoordParam.ReadCalibResult(33);
            // The result replaces CoordParams[0]'s frame data, then the data set is rebuilt to
            // show it.
            CoordParams[0].RefreshCoordData(axisParams);
            RefreshDataSet();
        }

        // 操作：写3个点位
        public void WriteCalibPosition()
        {
            // Always writes three points, even for the RotationMethod method.
            for (var i = 0; i < 3; i++)
            {
                // Writes calibration points 0, 1 and 2 to the controller before the calculation in
                // OnGenerate.
                Controller.UserCoordParam.WritePosition(i);
            }
        }
        #endregion
    }
}
