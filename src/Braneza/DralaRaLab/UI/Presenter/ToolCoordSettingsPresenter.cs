/*
 * Drives the tool coordinate calibration settings screen. It loads the selected tool's coordinate
 * parameters from the controller and lays them out in a data set whose point list depends on the
 * chosen calibration method. The user can then teach points, move the robot to them and compute
 * the tool frame. Controller must be assigned and RefreshData run before the point and generate
 * handlers, since they all work on CoordParams[0]. Method and tool selections go through
 * range-checked setters, and a rejected index leaves the old selection with no further action.
 * After teaching or generating, the data set is rebuilt from CoordParams so the view shows the new
 * values.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class ToolCoordSettingsPresenter : ParamPresenter<IToolCoordSettingsView>
    {
        public ToolCoordSettingsPresenter(IToolCoordSettingsView view)
            : base(view)
        {
            // Assigning through the properties pushes both lists to the view with index 0
            // selected, which matches the zero-initialised CurrentMethod and CurrentTool.
            Methods = ToolCoordCalibration.Methods;
            Tools = ToolCoordCalibration.Instance().Tools;
            _dataSource = new CoordCalibDataSet(CoordCalibDataSet.ToolCoordName, CoordCalibDataSet.ToolPointRelation);
        }


        #region Attributes
        private List<string> _methods;
        private List<string> _tools;
        /// <summary>
        /// Assigning RobotType through its property also swaps the illustration, and RefreshData is
        /// where that assignment happens.
        /// </summary>
        private MelraLia.M_RBTTYPE_E _robotType;
        private int _currentMethod;
        private int _currentTool;
        /// <summary>
        /// Set by RefreshData from the controller's tool parameters. Every loader and point handler
        /// uses only its first element, so RefreshData must run before them.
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

        private List<string> Tools
        {
            get => _tools;
            set
            {
                _tools = value;
                View.SetCoords(_tools, 0);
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

        // 控制器数据u
        public int CurrentMethod
        {
            get => _currentMethod;
            set
            {
                // Out-of-range indexes are ignored without error. Callers detect a rejection by
                // reading the property back, as OnSelectMethod does.
                if (value < 0 || value >= Methods.Count)
                    return;
                _currentMethod = value;
            }
        }

        public int CurrentTool
        {
            get => _currentTool;
            set
            {
                if (value < 0 || value >= Tools.Count)
                    return;
                _currentTool = value;
            }
        }

        public Controller Controller { get; set; }

        public override object Parameters
        {
            get => _dataSource;
            // A value of any other type is cast to null and replaces the data source.
            set => _dataSource = value as CoordCalibDataSet;
        }

        #endregion


        #region Methods
        protected override void ClearParameters()
        {
            _dataSource.Clear();
        }

        public override void SaveData(object sender, EventArgs e)
        {
            // Nothing is copied from _dataSource here; SetParameter is called on whatever the
            // controller's ToolCoordParam currently holds.
            Controller.ToolCoordParam.SetParameter();
            Logger.LogTranslatedOperation("控制器参数配置->工具坐标系设置->保存");
        }

        public override void RefreshData(object sender, EventArgs e)
        {
            // Loading must come before RefreshDataSet, which indexes CoordParams[0]. RobotType is
            // set afterwards so the image matches the current robot.
            Controller.ToolCoordParam.GetParameter(CurrentTool); // 文件数据
            CoordParams = Controller.ToolCoordParam.CoordParams;
            RefreshDataSet();

            RobotType = Controller.RobotCollect.CurrentRobot.RobotType;

            Logger.LogTranslatedOperation("控制器参数配置->工具坐标系设置->刷新");
        }

        public void OnSelectMethod(int method)
        {
            // Re-selecting the current method does nothing. With five methods, selecting 7 is
            // rejected by the setter, CurrentMethod stays the same, and the check below returns
            // before the data set is rebuilt.
            if (CurrentMethod == method)
                return;
            CurrentMethod = method;
            if (CurrentMethod != method)
                return;

            RefreshDataSet();
        }

        public void OnSelectToolCoord(int user)
        {
            if (CurrentTool == user)
                return;
            CurrentTool = user;
            if (CurrentTool != user)
                return;

            // A tool change reloads from the controller rather than only rebuilding the data set,
            // because GetParameter is keyed by CurrentTool.
            RefreshData(this, EventArgs.Empty);
        }

        private void RefreshDataSet()
        {
            // Clearing first means rows from the previous method or tool do not remain when the
            // new layout has fewer points.
            ClearParameters();
            LoadParamToDataSet();
        }

        private void LoadParamToDataSet()
        {
            // Only CoordParams[0] is shown. A CurrentMethod that matches no case leaves the data
            // set cleared and empty.
            switch (CurrentMethod)
            {
                case (int)ToolCoordCalibMethod.Direct:
                    LoadParamForDirectMethod(CoordParams[0]);
                    break;
                case (int)ToolCoordCalibMethod.ThreePointTcp:
                    LoadParamForThreePoint(CoordParams[0]);
                    break;
                case (int)ToolCoordCalibMethod.FivePointTcp:
                    LoadParamForFivePoint(CoordParams[0]);
                    break;
                case (int)ToolCoordCalibMethod.ThreePointTcpZx:
                    LoadParamForThreePointZx(CoordParams[0]);
                    break;
                case (int)ToolCoordCalibMethod.FivePointTcpZx:
                    LoadParamForFivePointZx(CoordParams[0]);
                    break;
            }
            
            View.ExpandAllLevels();
        }

        public void LoadParamForDirectMethod(CoordParam coordParam)
        {
            _dataSource.LoadCoord(coordParam);
        }

        public void LoadParamForThreePoint(CoordParam coordParam)
        {
            _dataSource.LoadCoord(coordParam);
            var listPointName = ToolCoordCalibration.Instance().GetPointName(ToolCoordCalibMethod.ThreePointTcp);
            // RenamePoints changes coordParam itself, so the method's point names stay on the
            // shared CoordParams entry after it is displayed.
            coordParam.RenamePoints(listPointName);
            _dataSource.LoadPoint(coordParam, 3);
        }

        public void LoadParamForFivePoint(CoordParam coordParam)
        {
            _dataSource.LoadCoord(coordParam);
            var listPointName = ToolCoordCalibration.Instance().GetPointName(ToolCoordCalibMethod.FivePointTcp);
            coordParam.RenamePoints(listPointName);
            _dataSource.LoadPoint(coordParam, 5);
        }

        public void LoadParamForThreePointZx(CoordParam coordParam)
        {
            _dataSource.LoadCoord(coordParam);
            var listPointName = ToolCoordCalibration.Instance().GetPointName(ToolCoordCalibMethod.ThreePointTcpZx);
            coordParam.RenamePoints(listPointName);
            // The three-point ZX layout shows six points, and the five-point ZX layout below shows
            // eight.
            _dataSource.LoadPoint(coordParam, 6);
        }

        public void LoadParamForFivePointZx(CoordParam coordParam)
        {
            _dataSource.LoadCoord(coordParam);
            var listPointName = ToolCoordCalibration.Instance().GetPointName(ToolCoordCalibMethod.FivePointTcpZx);
            coordParam.RenamePoints(listPointName);
            _dataSource.LoadPoint(coordParam, 8);
        }

        public void RefreshImage()
        {
            // The SCARA_A robot type gets the _4 illustration; every other type gets the _6 one.
            if (RobotType == MelraLia.M_RBTTYPE_E.RBTYPE_SCARA_A)
            {
                View.RefreshImage(DTO.Core.ImageHelper.ImageHelper.Dir + "teach_set_tool_coord_4.jpg");
            }
            else
            {
                View.RefreshImage(DTO.Core.ImageHelper.ImageHelper.Dir + "teach_set_tool_coord_6.jpg");
            }
        }

        // 示教
        public void OnTeachPoint()
        {
            // 当前点
            int currentPointIndex = View.GetCurrentPointIndex();

            // 读取当前位置
            var currentPosition = BLL.Common.RobotPositionReader.ReadCurrentPositionFor(Controller.PathCode);

            // 刷新
            CoordParams[0].RefreshPointData(currentPointIndex, currentPosition);

            // 全部显示到界面上去
            RefreshDataSet();
        }

        // 运动到点
        public void OnMoveToPoint(MoveType moveType, List<double> listJumpValue)
        {
            int currCaliPoint = View.GetCurrentPointIndex();
            // A failed conversion is logged and no move is sent.
            MelraLia.M_Position dest = CoordParams[0].GetPoint(currCaliPoint);

            var jointPosition = new MelraLia.M_Position();
            if (RcInterpreter.AlltoJointCrd(dest, ref jointPosition) != 0)
            {
                Logger.PrintTranslatedError("坐标系变换失败");
                return;
            }
            // A joint move to the converted position is sent on this controller's path. A nonzero
            // result is passed to ErrorAnalyser with a translated message rather than thrown.
            int res = Command.SendCommand(Controller.PathCode, (uint)CommandType.MOVJ_2_POSITION,
                jointPosition, 0);

            if (res != 0)
            {
                // 错误代码响起
                ErrorAnalyser.Parse(Controller.PathCode, ("执行关节运动到点失败".GTR()));
            }
        }

        // 停到点
        public void OnStopToPoint(MoveType moveType)
        {
            // Converts the selected point and sends the same joint move to it as OnMoveToPoint,
            // with the same handling of conversion and send failures.
            int currCaliPoint = View.GetCurrentPointIndex();
            MelraLia.M_Position dest = CoordParams[0].GetPoint(currCaliPoint);

            var jointPosition = new MelraLia.M_Position();
            if (RcInterpreter.AlltoJointCrd(dest, ref jointPosition) != 0)
            {
                Logger.PrintTranslatedError("坐标系变换失败");
                return;
            }
            int res = Command.SendCommand(Controller.PathCode, (uint)CommandType.MOVJ_2_POSITION,
                jointPosition, 0);

            if (res != 0)
            {
                // 错误代码响起
                ErrorAnalyser.Parse(Controller.PathCode, ("执行关节运动到点失败".GTR()));
            }
        }

        // 操作
        public void OnGenerate()
        {
            // METHOD_DIRECT is the default, so a CurrentMethod matching no case also computes with
            // it. The direct method writes no positions first.
            var curCalibMethod = CurCalibMethod.METHOD_DIRECT;
            switch (CurrentMethod)
            {
                case (int)ToolCoordCalibMethod.Direct:
                    curCalibMethod = CurCalibMethod.METHOD_DIRECT;
                    break;
                case (int)ToolCoordCalibMethod.ThreePointTcp:
                    curCalibMethod = CurCalibMethod.METHOD_3P_TCP;
                    WriteCalibPosition(3);
                    break;
                case (int)ToolCoordCalibMethod.FivePointTcp:
                    curCalibMethod = CurCalibMethod.METHOD_5P_TCP;
                    WriteCalibPosition(5);
                    break;
                case (int)ToolCoordCalibMethod.ThreePointTcpZx:
                    curCalibMethod = CurCalibMethod.METHOD_3P_TCP_ZX;
                    // Positions written per method: 3 for three-point, 5 for five-point and
                    // three-point ZX, and 7 for five-point ZX.
                    WriteCalibPosition(5);
                    break;
                case (int)ToolCoordCalibMethod.FivePointTcpZx:
                    curCalibMethod = CurCalibMethod.METHOD_5P_TCP_ZX;
                    WriteCalibPosition(7);
                    break;
            }
            // The method code sits in the low bits with 0x0001_0000 ORed in, so a method value of
            // 2 would give 0x00010002.
            uint param = 0x0001_0000 | (uint)curCalibMethod;
            if (Controller.ToolCoordParam.CalculateCalibResult(param) != 0)
            {
                Logger.PrintTranslatedError("标定失败");
                return;
            }

            // The result is read and shown only when calculation succeeded.
            var axisParams = Controller.UserCoordParam.ReadCalibResult(32);
            // The values read back go into CoordParams[0], and rebuilding the data set shows them
            // in the view.
            CoordParams[0].RefreshCoordData(axisParams);
            RefreshDataSet();
        }

        public void WriteCalibPosition(int num)
        {
            // Writes position indexes 0 through num-1, so a num of 0 or less writes nothing.
            for (var i = 0; i < num; i++)
            {
                Controller.ToolCoordParam.WritePosition(i);
            }
        }
        #endregion
    }
}
