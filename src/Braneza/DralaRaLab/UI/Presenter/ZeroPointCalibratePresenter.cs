/*
 * Presenter that passes start, stop, point recording, apply, result and parameter calls to the
 * shared MZeroPointCalibrate object, fetched once in the constructor. When that object is null,
 * each method returns null, false, -1 or CommonRetCodeFail instead of throwing. SaveData runs
 * CheckPermission before applying: connection, factory user, teach-pad, save flag, not reappear
 * mode, not debugging, then the object's own save check. Apply applies without those checks.
 * OnViewLoad registers for show refresh and refreshes the parameter structure at once.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 零点校准控制器
    /// </summary>
    public class ZeroPointCalibratePresenter : SimpleParamPresenter<IZeroPointCalibrateView>, IViewShowRefresh
    {
        public BLL.ControllerManager.Controller Controller { get; set; }
        private readonly string logStr = DTOTools.GTR("控制器参数配置->零点设置->零点校准->");
        private MZeroPointCalibrate _zeroPoint;
        /// <summary>
        /// Number of axis values InitData copies from the absolute-zero read.
        /// </summary>
        private static int AXIS_NUM = 8;

        public ZeroPointCalibratePresenter(IZeroPointCalibrateView view) : base(view)
        {
            // Fetched only here; if the singleton has none at construction, every forwarding
            // method takes its fallback branch for the presenter's lifetime.
            _zeroPoint = MController.GetInstance().GetZeroPointCalibrate();
        }

        /// <summary>
        /// 获取当前零点值
        /// </summary>
        /// <returns></returns>
        public List<double> InitData()
        {
            // Returns null when there is no calibration object or the read fails; otherwise it
            // returns the eight values in axis order.
            double[] zeroPosList = new double[AXIS_NUM];
            List<double> zeroPosListTmp = new List<double>();
            if (_zeroPoint == null)
                return null;

            if (_zeroPoint.GetAbsZero(ref zeroPosList))
            {
                for (int i = 0; i < AXIS_NUM; i++)
                {
                    zeroPosListTmp.Add(zeroPosList[i]);
                }
                return zeroPosListTmp;
            }
            else
                return null;
        }

        public override void RefreshData(object sender, EventArgs e)
        {
            RefreshParameterStruct();
        }

        public override void SaveData(object sender, EventArgs e)
        {
            if (!CheckPermission())
                return;
            // Applies only after CheckPermission passes; the boolean result is discarded.
            _zeroPoint?.ApplyValue();
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
            this.AddShowRefresh(this);
            // Refreshes right after registering so the view starts from current controller data.
            RefreshData(null, null);
        }

        public override void OnViewShowRefresh(object controller,uint refreshType)
        {
            // Passes the call straight to the base handler.
            base.OnViewShowRefresh(controller, refreshType);
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            this.RemoveShowRefresh(this);
        }

        /// <summary>
        /// 启动校准
        /// </summary>
        public void StartCalibrate()
        {
            Logger.LogTranslatedOperation(logStr + DTOTools.GTR("启动校准"));
            _zeroPoint?.StartCalibrate();
        }

        /// <summary>
        /// 停止校准
        /// </summary>
        public void StopCalibrate()
        {
            Logger.LogTranslatedOperation(logStr + DTOTools.GTR("停止校准"));
            _zeroPoint?.StopCalibrate();
        }

        public bool Apply()
        {
            Logger.LogTranslatedOperation(logStr + DTOTools.GTR("应用校准值"));
            if (_zeroPoint != null)
                return _zeroPoint.ApplyValue();
            return false;
        }

        /// <summary>
        /// 参数重置校准
        /// </summary>
        public void ParamResetLog()
        {
            Logger.LogTranslatedOperation(logStr + DTOTools.GTR("参数重置"));
        }

        /// <summary>
        /// 设置哪些轴选中
        /// </summary>
        /// <param name="index"></param>
        /// <param name="isChecked"></param>
        public void SetAxisIsChecked(int index, bool isChecked)
        {
            _zeroPoint?.SetAxisIsChecked(index, isChecked);
        }
        /// <summary>
        /// 获取哪些轴选中
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool GetAxisIsChecked(int index)
        {
            if (_zeroPoint != null)
                return _zeroPoint.GetAxisIsChecked(index);
            return false;
        }

        /// <summary>
        /// checkSaveFlag adds the write-and-save flag check; isShowMsg is passed only to the
        /// user-authority check.
        /// </summary>
        public bool CheckUserPermission(bool checkSaveFlag = false, bool isShowMsg = true)
        {
            if (!Controller.ConfirmConnected())
                return false;
            if (!Controller.ConfirmUserAuthority(M_EUSER_MODE.USER_FACTORY, isShowMsg))
                return false;
            if (!Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD))
                return false;
            if(checkSaveFlag && !Controller.ConfirmCanWriteAndSaveParamFlag())
                return false;

            //运行状态
            if (Controller.RunMode() == (int)M_RunMode.RUN_MODE_REAPPEAR)
            {
                Logger.PrintMessage(DTOTools.GTR("自动模式不允许此操作"));
                return false;
            }

            // The debugging check reads the active controller from ControllerManager, not the
            // Controller property used above.
            if (BLL.ControllerManager.ControllerManager.GetActiveController().IsDebugging)
            {
                Logger.PrintMessage(DTOTools.GTR("调试模式不允许此操作"));
                return false;
            }
            return true;
        }

        public bool CheckPermission()
        {
            if (!CheckUserPermission(true))
                return false;

            if (_zeroPoint != null)
            {
                // The calibration object's own save check runs only after the presenter's checks
                // pass.
                if (!_zeroPoint.CheckSavePermission())
                    return false;
            }

            return true;
        }

        public void RefreshParameterStruct()
        {
            _zeroPoint?.RefreshParameterStruct();
        }

        /// <summary>
        /// 点位录入
        /// </summary>
        /// <returns>-1 操作无效</returns>
        public int RecordCurrentPos()
        {
            // Returns -1 when there is no calibration object; otherwise it returns the object's
            // result.
            if (_zeroPoint != null)
                return _zeroPoint.RecordCurrentPos();
            return -1;
        }

        public bool IsFinished()
        {
            // Logs an exit operation on every call, before asking whether calibration is finished.
            Logger.LogTranslatedOperation(logStr + DTOTools.GTR("退出") );
            if (_zeroPoint != null)
                return _zeroPoint.IsFinished();
            return false;
        }

        /// <summary>
        /// 获取校准结果
        /// </summary>
        /// <param name="axisNo">目标轴号 0~7</param>
        /// <returns></returns>
        public bool CalibrateIsSuccess(int axisNo)
        {
            if (_zeroPoint != null)
                return _zeroPoint.GetCalibrateIsSuccess(axisNo);
            return false;
        }

        /// <summary>
        /// 是否已应用
        /// </summary>
        /// <returns></returns>
        public bool IsApplied()
        {
            if (_zeroPoint != null)
                return _zeroPoint.IsApplied();
            return false;
        }

        public int ReadZeroParam(ref M_ZeroPointResetParam config)
        {
            if (_zeroPoint != null)
                return _zeroPoint.ReadZeroParam(ref config);
            return GlobalErrorTranslator.CommonRetCodeFail;
        }

        public int WriteResetParam(M_ZeroPointResetParam config)
        {
            if (_zeroPoint != null)
                return _zeroPoint.WriteResetParam(config);
            // The write methods fall back to -1, while the read methods fall back to
            // CommonRetCodeFail.
            return -1;
        }

        public int ReadLoadCompensation(ref double[] loadCompensation)
        {
            if (_zeroPoint != null)
                return _zeroPoint.ReadLoadCompensation(ref loadCompensation);
            return GlobalErrorTranslator.CommonRetCodeFail;
        }

        public int WriteLoadCompensation(double[] loadCompensation)
        {
            if (_zeroPoint != null)
                return _zeroPoint.WriteLoadCompensation(loadCompensation);
            return -1;
        }

        public int WriteCalibrateMode(int mode)
        {
            if (_zeroPoint != null)
                return _zeroPoint.WriteCalibrateMode(mode);
            return -1;
        }

        public int ReadCalibrateMode(ref int mode)
        {
            if (_zeroPoint != null)
                return _zeroPoint.ReadCalibrateMode(ref mode);
            return GlobalErrorTranslator.CommonRetCodeFail;
        }
    }
}
