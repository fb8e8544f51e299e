/*
 * Backs the tool coordinate parameter page. For the selected tool it holds editable copies of the
 * main parameters, the calibration points and the load parameters, and writes them back into the
 * project's per-tool arrays. OnViewLoad has to run first: it refreshes the project data, registers
 * this presenter as the document, fills the lists, and sets images and grid columns by axis count.
 * OnToolNoSelectChanged loads one tool into the three holders. Recording points, clearing and
 * calibrating set Modified and clear Synchronized. Save persists the data locally, while OnSave
 * writes the same data and then syncs it to the controller.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;
using Braneza.DralaRaLab.UI.ShowingStrategy;
using MelraLia;

#endregion

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class ToolCsParamPresenter : Presenter<IToolCsParamView>, IDocument, IViewShowRefresh
    {
        /// <summary>
        /// Index into the Items, MethodDatas and LoadParams arrays, set only by
        /// OnToolNoSelectChanged. It starts at 0, so saving before any selection writes tool 0.
        /// </summary>
        private int _curToolNo;
        /// <summary>
        /// Method stored as MethodType on save. Only OnMethodSelectChanged updates it, so it keeps
        /// its last value when the tool changes.
        /// </summary>
        private int _curMethod;

        /// <summary>
        /// Editing holders for the current tool. GetData reads them back on save, and GetRow reads
        /// single calibration rows.
        /// </summary>
        public CsParamData CsParamData = new CsParamData();
        public ToolCsParamPointsV2 CalibPointsData = new ToolCsParamPointsV2();
        public ToolCsParamLoad LoadData = new ToolCsParamLoad();

        public ToolCsParamPresenter(IToolCsParamView view) : base(view)
        {
        }

        public RcProject RcProject { get; set; }

        private M_RBTTYPE_E RobotType => RcProject.Controller.RobotCollect.CurrentRobot.RobotType;

        /// <summary>
        /// Six axes selects the six-joint layout; every other count falls back to the four-axis
        /// layout.
        /// </summary>
        private int AxisCount => RcProject.Controller.AxisCount;

        public string Name
        {
            get { return View.Name; }
            set { View.Name = value; }
        }

        public string Text
        {
            get => View.Text;
            set => View.Text = value;
        }

        public bool ReadOnly
        {
            get => View.ReadOnly;
            set => View.ReadOnly = value;
        }

        /// <summary>
        /// If closing throws, the error is logged and false is returned, which tells the caller the
        /// page is still open.
        /// </summary>
        public bool Close()
        {
            try
            {
                DocumentManager.CloseDocument(View.Name);
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("工具参数页面关闭错误");
                Logger.LogException(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Like the other edit commands below, it does nothing and reports success.
        /// </summary>
        public bool Rename(string newName) //打开文档重命名指令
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

        public bool Cut()
        {
            return true;
        }

        public bool Paste()
        {
            return true;
        }

        /// <summary>
        /// When nothing is modified it returns true without touching the project. Editors are
        /// closed before the holders are read, so the values read come after any open editor has
        /// ended.
        /// </summary>
        public bool Save() //文档保存指令，区别于另存为
        {
            try
            {
                if (Modified == false)
                    return true;

                CloseEditors();

                var posVar = CsParamData.GetData();
                var recordData = CalibPointsData.GetData();
                var loadData = LoadData.GetData();

                // Replaces all three entries at _curToolNo. The calibration entry is rebuilt from
                // _curMethod and the current record flags rather than edited in place.
                RcProject.ToolCsParam.Data.Items[_curToolNo] = posVar;
                RcProject.ToolCsParam.Data.MethodDatas[_curToolNo] = new CsCalibPoints
                {
                    MethodType = _curMethod,
                    RecordFlags = CalibPointsData.GetRecordFlags(),
                    Points = recordData
                };
                RcProject.ToolCsParam.Data.LoadParams[_curToolNo] = loadData;

                // Persists locally only; OnSave is the path that pushes to the controller.
                RcProject.ToolCsParam.SaveData(); //保存工具参数
                Modified = false;
            }
            catch (Exception)
            {
                // Any exception leaves Modified set, so the document stays dirty.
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

        /// <summary>
        /// Set by point recording, clearing, calibration and editor changes, and cleared only by
        /// Save and OnSave.
        /// </summary>
        public bool Modified { get; private set; }

        public bool AboutToClose()
        {
            return DocumentOperator.DocumentAboutToClose(this);
        }

        public void SetValue(object objHeader, object objContent)
        {
        }

        public void CloseEditors()
        {
            View.CloseEditors();
        }

        /// <summary>
        /// The A, B and C columns of the load grid are always hidden. With AxisCount 6, B and C
        /// show in the main and calibration grids, and Ix and Iy show in the load grid. With
        /// AxisCount 4 all of these are hidden.
        /// </summary>
        private void RefreshColVisible()
        {
            View.SetGridViewLoadColVisible("A(°)", false);
            View.SetGridViewLoadColVisible("B(°)", false);
            View.SetGridViewLoadColVisible("C(°)", false);

            var axisCount = AxisCount;

            switch (axisCount)
            {
                case 6: //六轴
                    View.SetGridViewMainColVisible("B(°)", true);
                    View.SetGridViewMainColVisible("C(°)", true);

                    View.SetGridViewCalibPointsColVisible("B(°)", true);
                    View.SetGridViewCalibPointsColVisible("C(°)", true);

                    View.SetGridViewLoadColVisible("Ix(kg·㎡)", true);
                    View.SetGridViewLoadColVisible("Iy(kg·㎡)", true);

                    break;

                default: //四轴
                    View.SetGridViewMainColVisible("B(°)", false);
                    View.SetGridViewMainColVisible("C(°)", false);

                    View.SetGridViewCalibPointsColVisible("B(°)", false);
                    View.SetGridViewCalibPointsColVisible("C(°)", false);

                    View.SetGridViewLoadColVisible("Ix(kg·㎡)", false);
                    View.SetGridViewLoadColVisible("Iy(kg·㎡)", false);

                    break;
            }
        }

        private void RefreshImage()
        {
            var axisCount = AxisCount;

            switch (axisCount)
            {
                case 6: //六轴
                    View.SetCalibImage(ImageHelper.SettingToolCsCalibSixJoint);
                    View.SetLoadImage(ImageHelper.SettingToolLoadSixJoint);
                    break;

                default: //四轴
                    View.SetCalibImage(ImageHelper.SettingToolCsCalibScara);
                    View.SetLoadImage(ImageHelper.SettingToolLoadScara);
                    break;
            }
        }

        /// <summary>
        /// The sender carries the tool index as a boxed int, and the cast throws on anything else.
        /// View.Method is set from the stored method before the points load, so the view matches
        /// the stored points.
        /// </summary>
        public void OnToolNoSelectChanged(object sender, EventArgs e)
        {
            _curToolNo = (int) sender;

            var posVar = RcProject.ToolCsParam.Data.Items[_curToolNo];
            CsParamData.SetData(posVar);

            var dataCalibPoints = RcProject.ToolCsParam.Data.MethodDatas[_curToolNo];
            View.Method = dataCalibPoints.MethodType;
            CalibPointsData.SetData(dataCalibPoints.MethodType, dataCalibPoints.Points, dataCalibPoints.RecordFlags);

            var m = RcProject.ToolCsParam.Data.LoadParams;
            LoadData.SetData(_curToolNo, m[_curToolNo]);
        }

        /// <summary>
        /// If the stored points were taken for another method, the holder is reset with no points
        /// or flags. Switching back to the stored method reloads the stored points, which replaces
        /// unsaved recordings.
        /// </summary>
        public void OnMethodSelectChanged(object sender, EventArgs e)
        {
            _curMethod = (int) sender;

            var dataCalibPoints = RcProject.ToolCsParam.Data.MethodDatas[_curToolNo];
            if (dataCalibPoints.MethodType != _curMethod)
                CalibPointsData.SetData(_curMethod, null, null);
            else
                CalibPointsData.SetData(_curMethod, dataCalibPoints.Points, dataCalibPoints.RecordFlags);
        }

        /// <summary>
        /// Maps View.Method to a calibration method and a point count: 1 gives 3, 2 gives 5, 3
        /// gives 6 and 4 gives 8. Method 0 returns at once. Any other value leaves METHOD_DIRECT
        /// and a count of 0, so both point checks pass with nothing to check.
        /// </summary>
        public void OnGetResult(object sender, EventArgs e)
        {
            var success = false;
            var calibMethod = CurCalibMethod.METHOD_DIRECT;
            var pointCount = 0;
            switch (View.Method)
            {
                case 0:
                    calibMethod = CurCalibMethod.METHOD_DIRECT;
                    Logger.PrintTranslatedMessage("直接法无需生成");
                    return;

                case 1:
                    calibMethod = CurCalibMethod.METHOD_3P_TCP;
                    pointCount = 3;
                    break;

                case 2:
                    calibMethod = CurCalibMethod.METHOD_5P_TCP;
                    pointCount = 5;
                    break;

                case 3:
                    calibMethod = CurCalibMethod.METHOD_3P_TCP_ZX;
                    pointCount = 6;
                    break;

                case 4:
                    calibMethod = CurCalibMethod.METHOD_5P_TCP_ZX;
                    pointCount = 8;
                    break;
            }

            if (!ConfirmGetEnoughPoints(pointCount))
            {
                Logger.PrintTranslatedError("标定失败");
                return;
            }

            if (!ConfirmPointsNotClose(calibMethod, pointCount))
            {
                Logger.PrintTranslatedError("标定失败");
                return;
            }

            // Checks that each of the first pointCount rows exists and stops at the first gap.
            success = WriteCalibPosition(pointCount);

            // Combines a fixed high flag with the method's enum value by bitwise OR.
            var functCode = 0x00010000 | (uint) calibMethod;
            // Zero from the calculation means success. Any other result, or a missing row, logs a
            // failure and keeps the current state.
            if (!success || 0 != RcProject.ToolCsParam.CalculateCalibResult(functCode))
            {
                Logger.PrintTranslatedError("标定失败");
                return;
            }

            // Indexes 0, 1 and 2 fill the maximum, minimum and average slots of the message.
            // "0.###" keeps up to three decimals, so 0.12345 prints as 0.123.
            var dVarDeviation = RcProject.ToolCsParam.GetDeviation();
            var str = DTOTools.GTR("工具坐标系标定，最大误差：{0}，最小误差：{1}，平均误差：{2}");
            str = str.Replace("{0}", dVarDeviation[0].ToString("0.###"));
            str = str.Replace("{1}", dVarDeviation[1].ToString("0.###"));
            str = str.Replace("{2}", dVarDeviation[2].ToString("0.###"));
            Logger.PrintMessage(str);

            //刷新标定结果
            M_AXIS_DBPARAM tcpCalibResultVar = RcProject.ToolCsParam.ReadCalibResult(0x00000020, _curToolNo);

            // Marks the data as unsynced and dirty so that a later Save or OnSave writes it.
            RcProject.ToolCsParam.Synchronized = false;
            Modified = true;
        }

        public bool WriteCalibPosition(int num)
        {
            for (int i = 0; i < num; i++)
                if (!WritePosition(i))
                    return false;
            return true;
        }

        /// <summary>
        /// A negative count fails. Only the first pointCount record flags are checked, and the log
        /// names the first unrecorded point using the names for _curMethod.
        /// </summary>
        private bool ConfirmGetEnoughPoints(int pointCount)
        {
            if (pointCount < 0)
                return false;

            var recordStatus = CalibPointsData.GetRecordFlags();
            for (var i = 0; i < pointCount; i++)
                if (!recordStatus[i])
                {
                    var nameOfProcessPoint = CsCalibMethod.GetToolCalibPointNames(_curMethod);
                    Logger.PrintError(nameOfProcessPoint[i] + DTOTools.GTR("未取点"));
                    return false;
                }

            return true;
        }

        public bool IsPointRecorded(int index)
        {
            return CalibPointsData.RecordFlags[index];
        }

        /// <summary>
        /// Matches by exact, case-sensitive comparison against the six position column headers.
        /// </summary>
        public bool IsPositionDataFieldName(string filedName)
        {
            if (string.IsNullOrWhiteSpace(filedName))
                return false;

            if ("X(mm)" == filedName ||
                "Y(mm)" == filedName ||
                "Z(mm)" == filedName ||
                "A(°)" == filedName ||
                "B(°)" == filedName ||
                "C(°)" == filedName)
                return true;

            return false;
        }

        /// <summary>
        /// Groups are checked by method. 3P checks rows 0 to 2, and 3P_ZX also checks rows 3 to 5.
        /// 5P checks rows 0 to 4, and 5P_ZX also checks rows 5 to 7. METHOD_DIRECT checks nothing
        /// and passes.
        /// </summary>
        private bool ConfirmPointsNotClose(CurCalibMethod method, int pointCount)
        {
            var calibPosition = new List<M_Position>();
            for (var i = 0; i < pointCount; i++)
                calibPosition.Add(CalibPointsData.GetRow(i));

            if (method == CurCalibMethod.METHOD_3P_TCP ||
                method == CurCalibMethod.METHOD_3P_TCP_ZX)
            {
                if (IsExsitTooClosePoints(new[] {calibPosition[0], calibPosition[1], calibPosition[2]}))
                {
                    Logger.PrintTranslatedError("点1、点2、点3必须为不同位置！");
                    return false;
                }

                if (method == CurCalibMethod.METHOD_3P_TCP_ZX)
                    if (IsExsitTooClosePoints(new[] {calibPosition[3], calibPosition[4], calibPosition[5]}))
                    {
                        Logger.PrintTranslatedError("基准点、Z延伸点、X延伸点必须为不同位置！");
                        return false;
                    }
            }
            else if (method == CurCalibMethod.METHOD_5P_TCP ||
                     method == CurCalibMethod.METHOD_5P_TCP_ZX)
            {
                if (IsExsitTooClosePoints(new[] {calibPosition[0], calibPosition[1], calibPosition[2],
                        calibPosition[3], calibPosition[4]}))
                {
                    Logger.PrintTranslatedError("点1、点2、点3、点4、点5必须为不同位置！");
                    return false;
                }

                if (method == CurCalibMethod.METHOD_5P_TCP_ZX)
                    if (IsExsitTooClosePoints(new[] {calibPosition[5], calibPosition[6], calibPosition[7]}))
                    {
                        Logger.PrintTranslatedError("基准点、Z延伸点、X延伸点必须为不同位置！");
                        return false;
                    }
            }

            return true;
        }

        /// <summary>
        /// Compares each unordered pair once, since only pairs with j greater than i are tested.
        /// Five points give 10 pairs, and the first close pair returns true. A null array counts as
        /// no close points.
        /// </summary>
        public static bool IsExsitTooClosePoints(M_Position[] posVars)
        {
            if (posVars == null)
                return false;

            for (var i = 0; i < posVars.Length; i++)
            for (var j = 0; j < posVars.Length; j++)
            {
                if (j <= i)
                    continue;

                if (IsTooClose(posVars[i], posVars[j]))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Uses the straight-line distance over the first three PosData values only, so orientation
        /// is ignored. For example, (0,0,0) against (0.005,0.005,0) gives about 0.00707, which is
        /// below 0.01, so the points count as too close.
        /// </summary>
        public static bool IsTooClose(M_Position p1, M_Position p2)
        {
            var x1 = p1.PosData[0];
            var y1 = p1.PosData[1];
            var z1 = p1.PosData[2];

            var x2 = p2.PosData[0];
            var y2 = p2.PosData[1];
            var z2 = p2.PosData[2];

            var distance = Math.Sqrt(Math.Pow(x1 - x2, 2) + Math.Pow(y1 - y2, 2) + Math.Pow(z1 - z2, 2));

            return distance < 0.01;
        }

        /// <summary>
        /// Only checks that the row exists. Point names here come from View.Method, not from
        /// _curMethod.
        /// </summary>
        public bool WritePosition(int posIdx)
        {
            var posVar = CalibPointsData.GetRow(posIdx);
            if (posVar == null)
            {
                var nameOfProcessPoint = CsCalibMethod.GetToolCalibPointNames(View.Method);
                Logger.PrintError(DTOTools. GTR("标定过程点\"{0}\"，未取点").Replace("{0}",nameOfProcessPoint[posIdx].ToString()));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Unlike Save, it writes even when Modified is false and does not close the editors first.
        /// </summary>
        public void OnSave(object sender, EventArgs e)
        {
            try
            {
                var posVar = CsParamData.GetData();
                var recordData = CalibPointsData.GetData();
                var loadData = LoadData.GetData();

                RcProject.ToolCsParam.Data.Items[_curToolNo] = posVar;
                RcProject.ToolCsParam.Data.MethodDatas[_curToolNo] = new CsCalibPoints
                {
                    MethodType = _curMethod,
                    RecordFlags = CalibPointsData.GetRecordFlags(),
                    Points = recordData
                };
                RcProject.ToolCsParam.Data.LoadParams[_curToolNo] = loadData;

                // Unlike Save, this pushes the data to the controller. Modified is cleared only
                // when the sync succeeds.
                RcProject.ToolCsParam.SyncToRc(); //同步到控制器
                Modified = false;
            }
            catch (Exception exception)
            {
                Logger.LogException(exception);
            }
        }

        public void OnClearCalibPts(object sender, EventArgs e)
        {
            try
            {
                // Resets the main result and the current method's points in the holders only. The
                // project arrays change on the next save.
                CsParamData.SetData(new M_Position());
                CalibPointsData.ClearData(_curMethod);
                RcProject.ToolCsParam.Synchronized = false;
                Modified = true;

                Logger.LogOperation(DTOTools.GTR("工具标定->TOOL{0}清除所有标定点和结果").Replace("{0}", _curToolNo.ToString()));
            }
            catch (Exception exception)
            {
                Logger.LogException(exception);
            }
        }

        /// <summary>
        /// The view reports press or release: a press starts motion to the selected point, and a
        /// release stops it.
        /// </summary>
        public void OnMoveToPointNew(object sender, EventArgs e)
        {
            if (View.IsClickDown)
                MoveToPoint();
            else
                StopToPoint();
        }

        private void MoveToPoint()
        {
            Logger.PrintTranslatedMessage("开始执行运动到点");

            var curCalibPointIndex = View.CurCalibPointIndex;
            // Returns without moving when no calibration row is selected.
            if (curCalibPointIndex < 0)
                return;

            // The controller's tool and user parameters are confirmed in sync before moving, so
            // the motion uses the current parameters.
            RcProject.Controller.ConfirmToolAndUserParamSynchronized(true);

            var allDatas = CalibPointsData.GetData();
            var posVar = allDatas[curCalibPointIndex];

#pragma warning disable 618 //Obsolete
            RcProject.Controller.TagetPoint = posVar;
#pragma warning restore 618 //Obsolete

#pragma warning disable 618
            RcProject.Controller.ConfrimArmParamsSameWithCurrent(posVar, true);
#pragma warning restore 618

            // The first element selects the motion type (0 Movj, 1 Movl, 2 Jump). Jump also
            // carries the three values from the view.
            object inPara = new object();
            switch (View.MoveType)
            {
                case MoveType.Movj:
                    inPara = new object[] {(ushort) 0, posVar};
                    break;
                case MoveType.Movl:
                    inPara = new object[] {(ushort) 1, posVar};
                    break;
                case MoveType.Jump:
                    inPara = new object[] {(ushort) 2, posVar, View.LhValue, View.MhValue, View.RhValue};
                    break;
            }

            // A nonzero result goes to ErrorAnalyser together with the motion type in the message.
            var lRes = Command.SendCommand(RcProject.Controller.PathCode, (uint)CommandType.DirectMove, inPara, 0u);
            if (0 != lRes)
                ErrorAnalyser.Parse(RcProject.Controller.PathCode,
                    DTOTools.GTR("执行 {0} 运动到点失败").Replace("{0}", View.MoveType.ToString()));
        }

        /// <summary>
        /// Clears the target point first, then sends DirectMove with no parameters to stop the
        /// motion.
        /// </summary>
        private void StopToPoint()
        {
#pragma warning disable 618
            RcProject.Controller.TagetPoint = null;
#pragma warning restore 618

            //停止到点并不需要传参数
            var lRes = Command.SendCommand(RcProject.Controller.PathCode, (uint)CommandType.DirectMove, null, 0u);
            if (0 != lRes)
                ErrorAnalyser.Parse(RcProject.Controller.PathCode,
                    DTOTools.GTR("执行 {0} 停止到点失败").Replace("{0}", View.MoveType.ToString()));
        }

        /// <summary>
        /// IsGetPointData tells the view whether recording worked; it is false when no row is
        /// selected or the position read fails.
        /// </summary>
        public void OnRecordPoint(object sender, EventArgs e)
        {
            var curCalibPointIndex = View.CurCalibPointIndex;
            if (curCalibPointIndex < 0)
            {
                View.IsGetPointData = false;
                return;
            }

            var robPos = new M_Position();
            if (!ControllerManager.GetActiveController().GetCurPosition(ref robPos, false))
            {
                Logger.PrintTranslatedError("取当前点失败");
                View.IsGetPointData = false;
                return;
            }
            // The true flag marks the row as recorded, which ConfirmGetEnoughPoints checks later.
            CalibPointsData.SetRow(curCalibPointIndex, robPos, true);

            RcProject.ToolCsParam.Synchronized = false;
            Modified = true;

            View.IsGetPointData = true;
        }

        /// <summary>
        /// Undoes the registration done in OnViewLoad so the project no longer points to a
        /// destroyed view.
        /// </summary>
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            RemoveShowRefresh(this);
            RcProject.ToolCsParam.Document = null;
        }

        public override void OnViewShowRefresh(object controller, uint refreshType)
        {
            // Editability is checked again on every refresh, so ReadOnly follows the controller's
            // current state.
            ReadOnly = !RcProject.Controller.ConfirmEditable(false);

            base.OnViewShowRefresh(controller, refreshType);
        }

        /// <summary>
        /// Order matters here. Data is refreshed and the document linked before the lists are
        /// filled, and the layout is built before show-refresh registration begins.
        /// </summary>
        public void OnViewLoad(object sender, EventArgs e)
        {
            ReadOnly = !RcProject.Controller.ConfirmEditable(false);

            RcProject.ToolCsParam.RefreshData();
            RcProject.ToolCsParam.Document = this;

            var allCsNoName = new List<string>();
            // Produces names such as "Tool 0" up to ItemsCount minus one, in array-index order.
            for (var i = 0; i < RcProject.ToolCsParam.Data.ItemsCount; i++)
                allCsNoName.Add(string.Format("Tool {0}", i));
            View.SetCsNoItems(allCsNoName.ToArray());

            // Method names follow the dictionary's enumeration order of ToolDict values.
            var methodName = CsCalibMethod.ToolDict.Select(method => method.Value).ToList();
            View.SetMethodItems(methodName.ToArray());

            View.InitDataShow();

            RefreshImage();

            RefreshColVisible();

            AddShowRefresh(this);
        }

        /// <summary>
        /// Any editor change marks the data dirty and unsynced without reading the edited value.
        /// </summary>
        public void DataChangedByEditor(object sender, EventArgs e)
        {
            RcProject.ToolCsParam.Synchronized = false;
            Modified = true;
        }
    }
}
