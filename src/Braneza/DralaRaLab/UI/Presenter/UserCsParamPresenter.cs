/*
 * Edits one user coordinate system of the controller project at a time. A selected user number
 * picks an entry in the project's Items and MethodDatas, and that entry is loaded into CsParamData
 * and CalibPointsData for the view to edit. Recording points reads the robot's current position
 * into calibration rows. OnGetResult checks three points and asks the project to compute the
 * coordinate system. Save or OnSave writes the edited pair back to the same index, to project data
 * or out to the controller. Between view load and view destruction the presenter is the project's
 * user-parameter document and receives show-refresh callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class UserCsParamPresenter : Presenter<IUserCsParamView>, IDocument, IViewShowRefresh
    {        
        /// <summary>
        /// Index of the user coordinate system being edited. It stays 0 until the view raises a
        /// selection, so Save and OnSave write into entry 0 by default.
        /// </summary>
        private int _curUserNo;
        /// <summary>
        /// Calibration method code from the view's method selector: 0 direct, 1 rotation, 2
        /// three-point, as mapped in OnGetResult.
        /// </summary>
        private int _curMethod;

        #region 属性
        public RcProject RcProject { get; set; }
        /// <summary>
        /// Working copies of the selected entry. They are filled from project data on selection and
        /// read back with GetData on save, so edits stay here until Save or OnSave runs.
        /// </summary>
        public CsParamData CsParamData = new CsParamData();
        public UserCsParamPoints CalibPointsData = new UserCsParamPoints();
        private int AxisCount => RcProject.Controller.AxisCount;
        private M_RBTTYPE_E RobotType => RcProject.Controller.RobotCollect.CurrentRobot.RobotType;
        public string Name
        {
            get { return View.Name; }
            set { View.Name = value; }
        }

        public string Text
        {
            get { return View.Text; }
            set { View.Text = value; }
        }

        public bool ReadOnly
        {
            get { return View.ReadOnly; }
            set { View.ReadOnly = value; }
        }

        /// <summary>
        /// Returns false instead of throwing when closing fails, after logging the error.
        /// </summary>
        public bool Close()
        {
            try
            {
                DocumentManager.CloseDocument(View.Name);
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("用户参数页面关闭错误");
                Logger.LogException(ex);
                return false;
            }   
            return true;
        }

        public bool Rename(string newName)
        {
            return true;
        }

        public bool Copy()
        {
            return true;
        }

        public bool CopyAll()
        {
            return true;
        }

        public bool Cut() { return true; }

        public bool Paste() { return true; }

        public bool Save()
        {
            try
            {
                // Returns true with nothing written when nothing changed since the last save or
                // load.
                if (!Modified)
                {
                    return true;
                }
                // Closing editors first commits any cell still being edited into the working
                // copies, so GetData below sees it.
                CloseEditors();

                var newData = CsParamData.GetData();
                var newCalibPoints = CalibPointsData.GetData();
                RcProject.UserCsParam.Data.Items[_curUserNo] = newData;
                // The stored calibration record takes the currently selected method, not the one
                // it was loaded with, together with the current record flags.
                RcProject.UserCsParam.Data.MethodDatas[_curUserNo] = new CsCalibPoints
                {
                    MethodType = _curMethod,
                    RecordFlags = CalibPointsData.GetRecordFlags(),
                    Points = newCalibPoints
                };
                RcProject.UserCsParam.SaveData();
                Modified = false;
            }
            catch (Exception)
            {
                // Any exception leaves Modified set and is reported only as false.
                return false;
            }
            return true;
        }

        public bool Undo()
        {
            return true;
        }

        public bool Redo()
        {
            return true;
        }

        public bool Find()
        {
            return true;
        }

        public bool Replace()
        {
            return true;
        }
        public bool Forward()
        {
            return true;
        }

        public bool Backward()
        {
            return true;
        }
        public bool Modified { get; private set; }

        public bool AboutToClose()
        {
            return DocumentOperator.DocumentAboutToClose(this);
        }

        #endregion

        public UserCsParamPresenter(IUserCsParamView view) : base(view) { }

        #region 公用方法
        public void SetValue(object objHeader, object objContent) { }

        public void CloseEditors()
        {
            View.CloseEditors();
        }

        public override void OnViewShowRefresh( object controller, uint refreshType)
        {
            // Read-only is re-evaluated on every refresh with the same check OnViewLoad uses.
            ReadOnly = !RcProject.Controller.ConfirmEditable( false);
            base.OnViewShowRefresh(controller, refreshType);
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
            ReadOnly = !RcProject.Controller.ConfirmEditable( false);
            // Project data is refreshed before the selector lists are built, so ItemsCount
            // reflects the loaded data; with three items the list reads User 0, User 1, User 2.
            RcProject.UserCsParam.RefreshData();
            // This registration is undone in OnViewDestroyed, together with the refresh
            // registration added at the end of this method.
            RcProject.UserCsParam.Document = this;
            var csNoItems = new List<string>();
            for (var i = 0; i < RcProject.UserCsParam.Data.ItemsCount; i++)
                csNoItems.Add($"User {i}");
            View.SetCsNoItems(csNoItems.ToArray());
            var methodItems = CsCalibMethod.UserDict.Select(method => method.Value).ToList();
            View.SetMethodItems(methodItems.ToArray());
            View.InitViewShow();
            // 图示
            RefreshImage();
            RefreshColVisible();
            AddShowRefresh(this);
        }

        private void RefreshColVisible()
        {
            var axisCount = AxisCount;
            // Only a six-axis arm shows the B and C columns; any other count, such as four, hides
            // both.
            switch (axisCount)
            {
                default:
                    View.SetGridViewCalibPointsColVisible("B(°)", false);
                    View.SetGridViewCalibPointsColVisible("C(°)", false);
                    break;
                case 6:
                    View.SetGridViewCalibPointsColVisible("B(°)", true);
                    View.SetGridViewCalibPointsColVisible("C(°)", true);
                    break;
            }
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            RemoveShowRefresh(this);
            RcProject.UserCsParam.Document = null;
        }
        #endregion
        #region 详细信息页面

        private void RefreshImage()
        {
            // The six-joint picture is shown only for RBTYPE_SIXR_A; every other robot type gets
            // the SCARA picture.
            View.SetCalibImage(RobotType == M_RBTTYPE_E.RBTYPE_SIXR_A ? ImageHelper.SettingUserCsCalibSixJoint : ImageHelper.SettingUserCsCalibScara);
        }
        #endregion

        #region 标定图片页面
        public void OnToolNoSelectChanged(object sender, EventArgs e)
        {
            // The sender carries the selected index itself and is unboxed as int, which throws if
            // it is anything else.
            _curUserNo = (int) sender;
            var csParam = RcProject.UserCsParam.Data.Items[_curUserNo];
            CsParamData.SetData(csParam);
            var calibPoints = RcProject.UserCsParam.Data.MethodDatas[_curUserNo];
            // The view's method selector follows this entry's stored method, and the point table
            // is loaded with that method's points and flags.
            View.Method = calibPoints.MethodType;
            CalibPointsData.SetData(calibPoints.MethodType, calibPoints.Points, calibPoints.RecordFlags);
        }

        public void OnMethodSelectChanged(object sender, EventArgs e)
        {
            _curMethod = (int) sender;
            var calibPoints = RcProject.UserCsParam.Data.MethodDatas[_curUserNo];
            // Switching to a method other than the stored one starts an empty point table.
            // Switching back reloads the stored points, so unsaved points entered under another
            // method are not kept.
            if (calibPoints.MethodType != _curMethod)
            {
                CalibPointsData.SetData(_curMethod, null, null);
            }
            else
            {
                CalibPointsData.SetData(_curMethod, calibPoints.Points, calibPoints.RecordFlags);
            }
        }

        public void OnGetResult(object sender, EventArgs e)
        {
            CurCalibMethod method;
            var writed = false;
            // Direct method (0) needs no computation and returns at once. Rotation (1) and
            // three-point (2) first write their three positions. Any other code keeps writed
            // false, so once the point checks pass it ends in the failure message.
            switch (_curMethod)
            {
                case 0:
                    method = CurCalibMethod.METHOD_DIRECT;
                    Logger.PrintTranslatedMessage("直接法无需生成");
                    return;
                case 1:
                    method = CurCalibMethod.METHOD_ROTATION;
                    writed = WriteCalibPosition();
                    break;
                case 2:
                    method = CurCalibMethod.METHOD_3P;
                    writed = WriteCalibPosition();
                    break;
                default:
                    method = CurCalibMethod.METHOD_DIRECT;
                    break;
            }
            // Each check logs its own specific error before this general failure message; the
            // distance check runs only when all three points are recorded.
            if (!ConfirmGetEnoughPoints() || !ConfirmPointsNotClose())
            {
                Logger.PrintTranslatedError("标定失败");
                return;
            }
            // The coordinate-result flag is OR-ed with the method's value, so both travel in one
            // word to the calculation.
            uint paramers = (uint)ArryItemEndFlag.ArrayItemEndFlagUseCoordResult | (uint) method;
            // A nonzero return from the calculation counts as failure. On success the entry is
            // marked unsynchronized and modified, but nothing is saved yet.
            if (!writed || RcProject.UserCsParam.CalculateCalibResult(paramers) != 0)
            {
                Logger.PrintTranslatedError("标定失败");
                return;
            }
            Logger.PrintTranslatedMessage("用户坐标系参数已生成");
            RcProject.UserCsParam.Synchronized = false;
            Modified = true;
        }

        private bool ConfirmPointsNotClose()
        {
            // Reuses the tool-coordinate presenter's closeness check on the first three rows.
            var isTooClose = ToolCsParamPresenter.IsExsitTooClosePoints(new[]
            {
                CalibPointsData.GetRow(0),
                CalibPointsData.GetRow(1),
                CalibPointsData.GetRow(2)
            });
            if (isTooClose)
            {
                Logger.PrintTranslatedError("点1、点2、点3必须为不同位置！");
            }
            return !isTooClose;
        }

        private bool ConfirmGetEnoughPoints()
        {
            var recordFlags = CalibPointsData.GetRecordFlags();
            // Only the first three record flags are checked. The first missing point is named by
            // its method-specific label and ends the check.
            for (var i = 0; i < 3; i++)
            {
                if (!recordFlags[i])
                {
                    var pointNames = CsCalibMethod.GetToolCalibPointNames(_curMethod);
                    Logger.PrintError(pointNames[i] + DTOTools.GTR("未取点"));
                    return false;
                }
            }
            return true;
        }

        public bool IsPointRecorded(int index)
        {
            return CalibPointsData.RecordFlags[index];
        }

        public bool IsPositionDataFieldName(string filedName)
        {
            // Matches the six position column headers exactly, case included; null, empty or blank
            // names are never position fields.
            if (string.IsNullOrWhiteSpace(filedName))
                return false;
            if ("X(mm)" == filedName || "Y(mm)" == filedName || "Z(mm)" == filedName || "A(°)" == filedName ||
                "B(°)" == filedName || "C(°)" == filedName)
                return true;
            return false;
        }

        public bool WriteCalibPosition()
        {
            // Stops at the first position that fails to write, leaving later indices unwritten.
            for (var i = 0; i < 3; i++)
            {
                if (!WritePosition(i))
                    return false;
            }
            return true;
        }

        public bool WritePosition(int posIdx)
        {
            return true;
        }
        /// <summary>
        /// Unlike Save, this pushes the data to the controller; failures are logged and Modified
        /// stays set when the sync threw.
        /// </summary>
        public void OnSave(object sender, EventArgs e)
        {
            try
            {
                var csParam = CsParamData.GetData();
                var calibPoints = CalibPointsData.GetData();
                RcProject.UserCsParam.Data.Items[_curUserNo] = csParam;
                // Builds the same record as Save, but without the Modified check or CloseEditors,
                // so it writes and pushes whenever it is called.
                RcProject.UserCsParam.Data.MethodDatas[_curUserNo] = new CsCalibPoints
                {
                    MethodType = _curMethod,
                    RecordFlags = CalibPointsData.GetRecordFlags(),
                    Points = calibPoints
                };
                RcProject.UserCsParam.SyncToRc();
                Modified = false;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public void OnClearCalibPts(object sender, EventArgs e)
        {
            try
            {
                // Resets the coordinate values to a new default position as well as clearing the
                // points of the current method.
                CsParamData.SetData(new M_Position());
                CalibPointsData.ClearData(_curMethod);
                Modified = true;
                // The translated template's {0} is replaced by the user number, e.g. 2 gives
                // USER2.
                Logger.LogOperation(DTOTools.GTR("用户标定->USER{0}清除所有标定点").Replace("{0}", _curUserNo.ToString()));
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public void OnMoveToPoint(object sender, EventArgs e)
        {
            var row = View.CurCalibPointIndex;
            var position = CalibPointsData.GetRow(row);
            if(position == null) return;
            var pos = new M_Position();
            // The recorded row is converted to joint coordinates, and that joint position is what
            // the move command receives; a nonzero conversion result aborts without moving.
            if (RcInterpreter.AlltoJointCrd(position, ref pos) != 0)
            {
                Logger.PrintTranslatedError("坐标系变换失败");
               return;
            }
            var code = Command.SendCommand(RcProject.Controller.PathCode, (uint)CommandType.MOVJ_2_POSITION, pos);
            if (code != 0)
                ErrorAnalyser.Parse(RcProject.Controller.PathCode,
                    DTOTools.GTR("执行关节运动到点失败"));
        }

        public void OnMoveToPointNew(object sender, EventArgs e)
        {
            // Pressing the button starts a direct move and releasing it sends the stop, so motion
            // runs while the button is held.
            if (View.IsClickDown)
                MoveToPoint();
            else
                StopToPoint();
        }

        private void MoveToPoint()
        {
            Logger.PrintTranslatedMessage("开始执行运动到点");
            var row = View.CurCalibPointIndex;
            if (row < 0)
                return;
            // Both confirmations run with true before the move. The target is stored on the
            // controller, and StopToPoint clears it.
            RcProject.Controller.ConfirmToolAndUserParamSynchronized(true);
            var points = CalibPointsData.GetData();
            // Row must lie within the points array; only negative rows are filtered above.
            var targetPoint = points[row];
            RcProject.Controller.TagetPoint = targetPoint;
            RcProject.Controller.ConfrimArmParamsSameWithCurrent(targetPoint, true);
            object param = new object();
            // The first array element selects the motion kind: 0 joint, 1 linear, 2 jump. Any
            // other MoveType leaves param as a bare object.
            switch (View.MoveType)
            {
                case MoveType.Movj:
                    param = new object[] { (ushort)0, targetPoint };
                    break;
                case MoveType.Movl:
                    param = new object[] { (ushort)1, targetPoint };
                    break;
                case MoveType.Jump:
                    // Jump motion also carries the three hand values from the view.
                    param = new object[] { (ushort)2, targetPoint
                    , View.LhValue, View.MhValue, View.RhValue};
                    break;
            }
            var code = Command.SendCommand(RcProject.Controller.PathCode, (uint)CommandType.DirectMove, param, 0u);
            if (code != 0)
                ErrorAnalyser.Parse(RcProject.Controller.PathCode,
                    DTOTools.GTR("执行 {0} 运动到点失败").Replace("{0}", View.MoveType.ToString()));
        }

        private void StopToPoint()
        {
            RcProject.Controller.TagetPoint = null;
            // A DirectMove with a null parameter is what ends the motion started by MoveToPoint.
            var code = Command.SendCommand(RcProject.Controller.PathCode, (uint)CommandType.DirectMove, null, 0u);
            if (code != 0)
                ErrorAnalyser.Parse(RcProject.Controller.PathCode,
                    DTOTools.GTR("执行 {0} 停止到点失败").Replace("{0}", View.MoveType.ToString()));
        }

        public void OnRecordPoint(object sender, EventArgs e)
        {
            var row = View.CurCalibPointIndex;
            if (row < 0)
            {
                // IsGetPointData tells the view whether a point was captured. It is false when no
                // row is selected and when the position read fails.
                View.IsGetPointData = false;
                return;
            }
            var robPos = new M_Position();
            // Reads from the active controller rather than from RcProject.Controller.
            if (!ControllerManager.GetActiveController().GetCurPosition(ref robPos,false))
            {
                Logger.PrintTranslatedError("取当前点失败");
                View.IsGetPointData = false;
                return;
            }
            var armParams = new M_AXIS_DBPARAM();
            // Storing the row with true marks the point as recorded, which ConfirmGetEnoughPoints
            // later requires.
            CalibPointsData.SetRow(row, robPos, true);
            RcProject.UserCsParam.Synchronized = false;
            Modified = true;
            View.IsGetPointData = true;
        }
        #endregion
        public void OnDataChangedByEditor(object sender, EventArgs e)
        {
            // Any editor change marks the entry unsynchronized and modified, so a later Save will
            // write it.
            RcProject.UserCsParam.Synchronized = false;
            Modified = true;
        }
    }
}
