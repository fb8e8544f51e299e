/*
 * Manages the nine robot teach points used for vision-to-conveyor calibration of the follow craft.
 * A nine-row DataTable bound by the view holds X and Y for each point. Depending on the view's
 * IsNoOffSet flag, it shows either the raw teach points or those points shifted by the belt travel
 * since the vision capture. OnViewLoad must run first to cache CraftFollow; OnRefreshData then
 * loads the stored points, and OnGetRobotCurTeachPos and OnGetBeltCurTeachPos capture live values.
 * OnCalibration computes the calibration matrix and errors from the grid and the stored vision
 * points, and OnSaveData persists the points and belt data unless the last calibration failed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;

namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters
{
    public class DetectSettingTeachPointsPresenter : Presenter<IDetectSettingTeachPointsPage>
    {
        /// <summary>
        /// Column name for the 1-based point number. It goes through DTOTools.GTR, so it follows
        /// the translated UI text, while the X and Y names stay fixed.
        /// </summary>
        public static readonly string PointIndexName = DTOTools.GTR("点号");
        public const string XName = "X";
        public const string YName = "Y";
        public DataTable Dt { get; private set; }
        /// <summary>
        /// _teachPoints holds the raw robot points and _offsetPoints the belt-shifted copy. Both
        /// are 9 by 2 arrays with X in column 0 and Y in column 1.
        /// </summary>
        private double[,] _offsetPoints;
        private double[,] _teachPoints;
        private bool _isSaved = true;
        private long _beltCntPos;
        private bool _isInitialized = false;
        /// <summary>
        /// Starts true so a save works before any calibration. OnCalibration sets it false on every
        /// failure path and true on success, and OnSaveData refuses to write while it is false.
        /// </summary>
        private bool _isCalibration = true;
        public DetectSettingTeachPointsPresenter(IDetectSettingTeachPointsPage view) : base(view)
        {
            // Rows are created only here, numbered 1 to 9 with zero coordinates. Later code only
            // overwrites cells and relies on exactly nine rows.
            Dt = new DataTable();
            Dt.Columns.Add(PointIndexName, typeof(int));
            Dt.Columns.Add(XName, typeof(double));
            Dt.Columns.Add(YName, typeof(double));
            for (var i = 0; i < 9; i++)
            {
                Dt.Rows.Add(i + 1, 0.0, 0.0);
            }
            _offsetPoints = new double[9, 2];
            _teachPoints = new double[9, 2];
        }

        public Controller Controller { get; set; }
        private CraftFollow CraftFollow { get; set; }

        public void OnViewLoad(object sender, EventArgs e)
        {
            CraftFollow = Controller.CraftManager.CraftFollow;
        }

        public void OnRefreshData(object sender, EventArgs e)
        {
            _isInitialized = false;
            View.CurTeachBeltPos = CraftFollow.BeltPosForTeach;
            View.OffsetValue = CraftFollow.BeltOffsetDistForTeach;
            // This takes a copy of the controller's array, so edits to _teachPoints only reach
            // CraftFollow.RobotPoints on save.
            _teachPoints = CraftFollow.RobotPoints;
            // When a stored offset flag is set, the grid shows the shifted points computed from
            // the loaded teach points; the IsRefresh argument skips re-reading the grid. Otherwise
            // the grid shows the teach points as stored.
            if (!CraftFollow.HasOffsetForTeach)
            {
                RefreshPoints(_teachPoints);
            }
            else
            {
                OffsetRobotPoints(true,true);
            }
            View.IsNoOffSet = !CraftFollow.HasOffsetForTeach;
            _isInitialized = true;
        }

        public void OnSaveData(object sender, EventArgs e)
        {
            // Validation runs before the dirty check, so an invalid or all-zero grid blocks even a
            // prompted save. IsAllEffective is evaluated first, so IsAllZero never casts an empty
            // cell.
            if (!IsAllEffective() || IsAllZero())
            {
                Logger.PrintTranslatedError("示教点数据设置异常，数据不予下发，请检查示教点数据！");
                return;
            }
            //参数1 强制是否需要保存  2 是否考虑保存状态
            var para = (bool[])sender;
            // When element 1 of the sender array is true, a clean page returns without writing and
            // a dirty page prompts. When it is false, the write happens whatever _isSaved holds.
            if (para[1] && _isSaved)
                return;
            if (para[1] && !_isSaved)
            {
                var ret = XtraMessageBox.Show(DTOTools.GTR("当前页面数据存在修改，是否保存？"), DTOTools.GTR("提示"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (ret == DialogResult.No)
                {
                    _isSaved = true;
                    return;
                }
            }
            if (!_isCalibration
                )
            {
                Logger.PrintTranslatedError("标定计算错误，不予将跟随工艺配置文件下发至控制器！");
                return;
            }
            CraftFollow.BeltPosForTeach = View.CurTeachBeltPos;
            // Grid values go to _teachPoints in raw mode and to _offsetPoints in offset mode. Only
            // _teachPoints is assigned to RobotPoints below.
            if (View.IsNoOffSet)
            {
                for (var i = 0; i < 9; i++)
                {
                    _teachPoints[i, 0] = (double)Dt.Rows[i][XName];
                    _teachPoints[i, 1] = (double)Dt.Rows[i][YName];
                }
            }
            else
            {
                for (var i = 0; i < 9; i++)
                {
                    _offsetPoints[i, 0] = (double)Dt.Rows[i][XName];
                    _offsetPoints[i, 1] = (double)Dt.Rows[i][YName];
                }
            }
            CraftFollow.RobotPoints = _teachPoints;
            _beltCntPos = View.CurTeachBeltPos;
            CraftFollow.HasOffsetForTeach = !View.IsNoOffSet;
            if (!View.IsNoOffSet)
            {
                // Example: view belt 12000, vision capture at 2000, EncoderRatio 100 gives an
                // offset distance of 100. A NaN result is stored as 0.
                var ds = (_beltCntPos - CraftFollow.BeltPosForVision) / CraftFollow.EncoderRatio;
                CraftFollow.BeltOffsetDistForTeach = double.IsNaN(ds) ? 0 : ds;
            }
            CraftFollow.WriteFollowCraftCfgToFile(true);
            CraftFollow.WriteParaPageVisionCalibrationResult();
            _isSaved = true;
        }
        public bool AllowCalibration()
        {
            // Before OnViewLoad the camera type is unknown, so only the authority check applies.
            // CameraDataType 0 disables calibration.
            if (CraftFollow == null)
                return Authority;
            switch (CraftFollow.CameraDataType)
            {
                case 0: return false;
                default: return Authority;
            }
        }

        public void OnGetBeltCurTeachPos(object sender, EventArgs e)
        {
            // On failure the view keeps its previous belt position.
            if (!(CraftFollow.GetBeltPos(0, ref _beltCntPos)))
            {
                Logger.PrintMessage(DTOTools.GTR("取当前传送带位置错误"));
                return;
            }
            View.CurTeachBeltPos = _beltCntPos;

        }

        public void OnGetRobotCurTeachPos(object sender, EventArgs e)
        {
            // CurRobotTeachPos is 1-based and is clamped to rows 0 to 8, so a value of 0 maps to
            // row 0 and a value of 12 maps to row 8.
            var curRow = View.CurRobotTeachPos - 1;
            if (curRow > 8) curRow = 8;
            if (curRow < 0) curRow = 0;
            var pos = new MelraLia.M_RobPos();
            if (!(CraftFollow.GetCurUsrPos(ref pos)))
            {
                Logger.PrintMessage(DTOTools.GTR("取当前点错误"));
                return;
            }
            // The captured X and Y go into both _teachPoints and the grid row, and the rest of the
            // robot position is ignored.
            _teachPoints[curRow, 0] = pos.RPosData[0];
            _teachPoints[curRow, 1] = pos.RPosData[1];
            Dt.Rows[curRow][XName] = pos.RPosData[0];
            Dt.Rows[curRow][YName] = pos.RPosData[1];
            // Selection then moves to the next point and stops at 9; for example, after capturing
            // point 3 the view selects point 4.
            var idx = View.CurRobotTeachPos;
            if (idx < 9)
                View.CurRobotTeachPos = idx + 1;
        }
        public void OnCalibration(object sender, EventArgs e)
        {
            if (!IsAllEffective() || IsAllZero())
            {
                Logger.PrintTranslatedError("示教点数据设置异常，标定计算失败！");
                _isCalibration = false;
                return;
            }
            double[,] beltSensorPoints;
            //机器人示教点
            _beltCntPos = View.CurTeachBeltPos;
            MelraLia.M_CNVOR_CALI_POINT teachCaliPoints;
            MelraLia.M_CNVOR_CALI_RESULT caliResult;
            double[] preVal;
            bool isChangd;
            double[] vals;
            // The grid is read into whichever array matches the current display mode, and that
            // array becomes the robot side of the calibration pairs.
            if (View.IsNoOffSet)
            {
                for (int i = 0; i < 9; i++)
                {
                    _teachPoints[i, 0] = (double)Dt.Rows[i][XName];
                    _teachPoints[i, 1] = (double)Dt.Rows[i][YName];
                }
                beltSensorPoints = _teachPoints;
            }
            else
            {
                for (int i = 0; i < 9; i++)
                {
                    _offsetPoints[i, 0] = (double)Dt.Rows[i][XName];
                    _offsetPoints[i, 1] = (double)Dt.Rows[i][YName];
                }
                beltSensorPoints = _offsetPoints;
            }
            teachCaliPoints = new MelraLia.M_CNVOR_CALI_POINT();
            // Pair i combines stored vision image point i with grid row i, so the grid order must
            // match the order of the vision points.
            for (ushort i = 0; i < 9; i++)
            {
                //视觉图像点
                teachCaliPoints.imageInputPoints[i].X = CraftFollow.VisionPoints[i].X;
                teachCaliPoints.imageInputPoints[i].Y = CraftFollow.VisionPoints[i].Y;
                //机器人点
                teachCaliPoints.robotInputPoints[i].X = beltSensorPoints[i, 0];
                teachCaliPoints.robotInputPoints[i].Y = beltSensorPoints[i, 1];
            }
            caliResult = new MelraLia.M_CNVOR_CALI_RESULT();
            // A failed calculation leaves VisionCaliMat and VisionCaliErr untouched.
            if (!CraftFollow.CalculateCaliResult(teachCaliPoints, ref caliResult))
            {
                Logger.PrintError(DTOTools.GTR("数值不合理，标定计算失败"));
                _isCalibration = false;
                return;
            }
            Logger.PrintMessage(DTOTools.GTR("X平均误差") + $"：{caliResult.caliErrPara.xAvgError:F3}; " + DTOTools.GTR("Y平均误差") + $"： {caliResult.caliErrPara.yAvgError:F3}");
            //精度超过10，提示标定失败，不往控制器中写标定结果
            if (caliResult.caliErrPara.xAvgError > 10 || caliResult.caliErrPara.yAvgError > 10)
            {
                // An average error above 10 in X or Y rejects the result before anything is
                // stored. Between 1 and 10 only a warning is shown and the result is kept.
                XtraMessageBox.Show(DTOTools.GTR("标定误差 > 10mm，标定失败，请重新进行标定"), DTOTools.GTR("提示"), MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                _isCalibration = false;
                return;
            }
            //精度超过1，提示标定误差比较大
            if (caliResult.caliErrPara.xAvgError > 1 || caliResult.caliErrPara.yAvgError > 1)
            {
                XtraMessageBox.Show(DTOTools.GTR("标定误差 > 1mm，影响跟随工艺精度，建议重新标定"), DTOTools.GTR("提示"), MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            _isCalibration = true;

            preVal = new double[16];
            for (var i = 0; i < 16; i++)
            {
                preVal[i] = 0;
            }

            var curBeltIndx = CraftFollow.CurBeltIndex;
            
            // Only the first nine entries of the stored matrix are compared and replaced; any
            // entries beyond index 8 are written back as read.
            preVal = CraftFollow.VisionCaliMat;
            isChangd = false;
            // A difference above 0.0001 in any of the nine entries counts as a change and marks
            // the page dirty, so a later prompted save will ask. An unchanged result is only
            // logged.
            for (var i = 0; i < 9; i++)
            {
                if (Math.Abs(preVal[i] - caliResult.caliMatrix[i]) > 0.0001)
                    isChangd = true;
            }
            if (isChangd == false)
            {
                Logger.PrintMessage(DTOTools.GTR("标定结果无变化"));
            }
            else
            {
                _isSaved = false;
            }
            for (var i = 0; i < 9; i++)
            {
                preVal[i] = caliResult.caliMatrix[i];
            }
            CraftFollow.VisionCaliMat = preVal;

            vals = new double[8];
            // Error array order: X and Y average, X and Y maximum, X and Y mm per pixel, then X
            // and Y tool offset.
            vals[0] = caliResult.caliErrPara.xAvgError;
            vals[1] = caliResult.caliErrPara.yAvgError;
            vals[2] = caliResult.caliErrPara.xMaxError;
            vals[3] = caliResult.caliErrPara.yMaxError;
            vals[4] = caliResult.caliErrPara.xMmPerPixel;
            vals[5] = caliResult.caliErrPara.yMmPerPixel;
            vals[6] = caliResult.caliErrPara.toolOffsetX;
            vals[7] = caliResult.caliErrPara.toolOffsetY;
            CraftFollow.VisionCaliErr = vals;
        }

        public void OnOffsentCheckedChanged(object sender, EventArgs e)
        {
            // Ignored while OnRefreshData sets IsNoOffSet, so loading does not recompute the grid.
            if (!_isInitialized)
                return;
            if (View.IsNoOffSet)
            {
                // Switching to raw mode shows _teachPoints as last loaded, captured or recomputed.
                // Grid edits made in offset mode are not carried over.
                NOffsetRobotPoints(true);
            }
            else
            {
                OffsetRobotPoints(true);
            }
        }

        /// <summary>
        /// 当前页面数据有修改
        /// </summary>
        public void OnSettingsChanged(object sender, EventArgs e)
        {
            //初始化加载时修改isSaved状态，当加载完成后，后续修改会进入到该事件处理函数中
            if (_isInitialized)
                _isSaved = false;
        }

        private void NOffsetRobotPoints(bool isShowToView)
        {
            RefreshPoints(_teachPoints);
        }
        //计算示教点偏移转换后的坐标
        private void OffsetRobotPoints(bool isShowEdit,bool IsRefresh = false)
        {
            // The shift uses the belt position currently shown in the view, not the stored
            // BeltPosForTeach.
            _beltCntPos = View.CurTeachBeltPos;
            // On a user toggle (IsRefresh false) the grid is taken as the raw points. The load
            // path keeps the points just read from CraftFollow.
            if (!IsRefresh)
            {
                for (var i = 0; i < 9; i++)
                {
                    _teachPoints[i, 0] = (double)Dt.Rows[i][XName];
                    _teachPoints[i, 1] = (double)Dt.Rows[i][YName];
                }
            }
            var rate = CraftFollow.EncoderRatio;
            // Example: view belt 8000, vision belt 3000, EncoderRatio 50 gives distDiff 100. On a
            // straight belt a point with X 250 becomes X 150, and Y is unchanged.
            var distDiff = (_beltCntPos - CraftFollow.BeltPosForVision) / rate;
            View.OffsetValue = distDiff;
            switch (CraftFollow.BeltType) //传送带类型0：直线；1：圆形
            {
                case 0:
                    for (var i = 0; i < 9; i++)
                    {
                        _offsetPoints[i, 0] = _teachPoints[i, 0] - distDiff;
                        _offsetPoints[i, 1] = _teachPoints[i, 1];
                    }
                    if (isShowEdit)
                        RefreshPoints(_offsetPoints);
                    break;
                case 1:
                    var dests = new double[9, 2];
                    // For a circular belt, all nine points go through the controller's circular
                    // offset with the negated distance. On failure, or for a belt type other than
                    // 0 or 1, the method returns before the grid or the offset flag changes,
                    // though OffsetValue has already been updated.
                    if (!(CraftFollow.CalculateCircleCnvBeltOffsetPoint(9, -distDiff, _teachPoints, ref dests)))
                        return;
                    for (var i = 0; i < 9; i++)
                    {
                        _offsetPoints[i, 0] = dests[i, 0];
                        _offsetPoints[i, 1] = dests[i, 1];
                    }
                    if (isShowEdit)
                        RefreshPoints(_offsetPoints);
                    break;
                default: return;
            }


            if (isShowEdit)
            {
                View.IsNoOffSet = false;
            }
        }


        private void RefreshPoints(double[,] points)
        {
            for (var i = 0; i < 9; i++)
            {
                Dt.Rows[i][XName] = points[i, 0];
                Dt.Rows[i][YName] = points[i, 1];
            }
        }
        /// <summary>
        /// A nonzero return code, or a value of another type, yields a default-constructed
        /// parameter rather than null.
        /// </summary>
        private MelraLia.M_AXIS_DBPARAM GetUserCsParam(int index)
        {
            object value = new object();
            int result = Command.GetData(Controller.PathCode, (uint)RobotControllerParaType.UserCsParamWithIndex,
                ref value, index);
            if (result != 0)
                return new MelraLia.M_AXIS_DBPARAM();
            var usCsParam = value as MelraLia.M_AXIS_DBPARAM;
            return usCsParam ?? new MelraLia.M_AXIS_DBPARAM();
        }

        /// <summary>
        /// Returns null after logging when the read fails. It also returns null, without logging,
        /// when the value is not a double array.
        /// </summary>
        private double[] GetVisionResultStd(ushort index)
        {
            var ret = new object();
            var result = Command.GetData(Controller.PathCode, (uint)RobotControllerParaType.VisionCommStd,
                ref ret, index);
            if (result != 0)
            {
                Logger.PrintError(DTOTools.GTR("读取标定结果失败"));
                return null;
            }

            return ret as double[];
        }

        private int SetVisionResultStd(ushort index, double[] results)
        {
            return Command.SetData(Controller.PathCode, (uint)RobotControllerParaType.VisionCommStd,
                index, results);
        }

        /// <summary>
        /// Returns the raw result code. errs is null whenever the value is not a 2-D double array,
        /// whatever the code.
        /// </summary>
        private int GetVisionResultErrs(ref double[,] errs)
        {
            var ret = new object();
            var result = Command.GetData(Controller.PathCode, (uint)RobotControllerParaType.VisionResultErrs,
                ref ret);
            errs = ret as double[,];
            return result;
        }

        private int SetVisionResultErrs(double[,] errs)
        {
            return Command.SetData(Controller.PathCode, (uint)RobotControllerParaType.VisionResultErrs,
                errs, null);
        }

        public int GetBeltType()
        {
            return CraftFollow.BeltType; //传送带类型0：直线；1：圆形
        }

        //检测是否所有示教点位置均为0，供Presenter内部使用
        public bool IsAllZero()
        {
            // True only when every X and Y cell is exactly zero. The cells must hold doubles,
            // because the cast throws on DBNull.
            for (var i = 0; i < 9; i++)
            {
                if ((double)Dt.Rows[i][XName] != 0 || (double)Dt.Rows[i][YName] != 0)
                {
                    return false;
                }
            }

            return true;
        }
        //检测是否为有效数据，供Presenter内部使用
        public bool IsAllEffective()
        {
            // Any empty cell, whether DBNull or null, fails the check.
            for (var i = 0; i < 9; i++)
            {
                if (Dt.Rows[i][XName]  == DBNull.Value|| Dt.Rows[i][XName] == null
                    || Dt.Rows[i][YName] == DBNull.Value || Dt.Rows[i][YName] == null)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Evaluated on each access through Controller rather than the cached CraftFollow, so it
        /// works before OnViewLoad as long as Controller is set.
        /// </summary>
        public bool Authority => Controller.CraftManager.CraftFollow.CheckAuthority();
    }
}
