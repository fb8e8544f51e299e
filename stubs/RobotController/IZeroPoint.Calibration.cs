// Stand-in for the native zero-point calibration object (IZeroPoint). The calibration itself (the
// axes driven against their mechanical reference) happens in the controller: here the zero found
// for an axis is what the controller holds under "ZeroPointCalibrateValue" (index = axis, 0 when
// none was set). A run in zero mode (run mode 6, the axis-by-axis wizard) calibrates the axis being
// calibrated (SetCalibratingAxisNo), otherwise every checked axis at once, reporting each axis's
// ZeroPointCalibrateParam record (10 bytes: axis, value, status, checked, success) through
// OnStateChange, then OnCalibrateIsSuccessed and OnCalibrateIsExit. The reset parameters, the
// developer parameters and the load compensation are kept as written.
using System;

namespace FennoRex
{
    public unsafe partial struct IZeroPoint
    {
        public const int AxisCount = 8;
        private const int ParamSize = 10;
        /// <summary>Axis status values of a record: started, calibrated, stopped.</summary>
        public const short StatusStart = 0, StatusOk = 2, StatusStop = 5;

        private fixed byte _params[AxisCount * ParamSize];
        private int _calibratingAxis;
        private int _motionType;
        private byte _applied;
        private byte _oneAxisRun;

        private byte* Param(int axis)
        {
            fixed (byte* p = _params) return p + axis * ParamSize;
        }

        private static bool Valid(int axis) { return axis >= 0 && axis < AxisCount; }

        public void SetAxisIsChecked(int axis, bool isChecked) { if (Valid(axis)) Param(axis)[8] = (byte)(isChecked ? 1 : 0); }
        public bool GetAxisIsChecked(int axis) { return Valid(axis) && Param(axis)[8] != 0; }
        public void SetCalibrateIsSuccess(int axis, bool success) { if (Valid(axis)) Param(axis)[9] = (byte)(success ? 1 : 0); }
        public bool GetCalibrateIsSuccess(int axis) { return Valid(axis) && Param(axis)[9] != 0; }
        public int GetCalibrateValue(int axis) { return Valid(axis) ? *(int*)(Param(axis) + 2) : 0; }
        public int GetCalibratingAxisNo() { return _calibratingAxis; }
        public int GetMotionType() { return _motionType; }
        /// <summary>A run ends before StartCalibrate returns, so no calibration thread is ever left running.</summary>
        public bool ThreadIsRunning() { return false; }
        public bool IsApplied() { return _applied != 0; }
        public void SetIsApplied(bool applied) { _applied = (byte)(applied ? 1 : 0); }

        /// <summary>Reports every axis's record again (the views redraw from them).</summary>
        public void RefreshParameterStruct()
        {
            for (int axis = 0; axis < AxisCount; axis++)
            {
                *(short*)Param(axis) = (short)axis;
                fixed (IZeroPoint* self = &this) self->OnStateChange.Raise("StateChanged", (IntPtr)Param(axis));
            }
        }

        /// <summary>Calibrates the checked axes (in zero mode the one being calibrated); refused offline or with none checked.</summary>
        public int StartCalibrate()
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return VirtualController.ErrNotConnected;
            bool any = false;
            _oneAxisRun = (byte)(vc.RunMode == 6 ? 1 : 0);
            fixed (IZeroPoint* self = &this)
            {
                for (int axis = 0; axis < AxisCount; axis++)
                {
                    if (!GetAxisIsChecked(axis) || (_oneAxisRun != 0 && axis != _calibratingAxis)) continue;
                    any = true;
                    byte* p = Param(axis);
                    *(short*)p = (short)axis;
                    _calibratingAxis = axis;
                    *(short*)(p + 6) = StatusStart;
                    self->OnStateChange.Raise("StateChanged", (IntPtr)p);
                    *(int*)(p + 2) = vc.Read<int>("ZeroPointCalibrateValue", axis);
                    *(short*)(p + 6) = StatusOk;
                    p[9] = 1;
                    self->OnStateChange.Raise("StateChanged", (IntPtr)p);
                }
                if (!any) return VirtualController.ErrBadIndex;
                _applied = 0;
                vc.Command("ZeroPointCalibrate");
                self->OnCalibrateIsSuccessed.Raise("CalibrateIsSuccessed", true);
            }
            return 0;
        }

        /// <summary>Nothing runs after StartCalibrate returns, so a stop only reports the checked axes as stopped.</summary>
        public void StopCalibrate()
        {
            fixed (IZeroPoint* self = &this)
            {
                for (int axis = 0; axis < AxisCount; axis++)
                {
                    if (!GetAxisIsChecked(axis)) continue;
                    *(short*)(Param(axis) + 6) = StatusStop;
                    self->OnStateChange.Raise("StateChanged", (IntPtr)Param(axis));
                }
            }
        }

        /// <summary>Ends the calibration session.</summary>
        public bool IsFinished()
        {
            fixed (IZeroPoint* self = &this) self->OnCalibrateIsExit.Raise("CalibrateIsExit", true);
            return true;
        }

        /// <summary>Records the current joint position as a calibration point.</summary>
        public int RecordCurrentPos()
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return VirtualController.ErrNotConnected;
            return vc.Write("ZeroPointCalibrateRecordPos", (double[])vc.JointPos.Clone());
        }

        public int WriteCalibrateMode(int mode)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return VirtualController.ErrNotConnected;
            vc.ZeroPointCalibrateMode = mode;
            vc.Raise("ZeroPointCalibrateMode", mode);
            return 0;
        }

        /// <summary>Copies the reset parameters the controller holds (zeroes when none were written).</summary>
        public int ReadZeroParam(ZeroPointResetParam* param)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return VirtualController.ErrNotConnected;
            vc.ReadBlob("ZeroPointResetParam", param, sizeof(ZeroPointResetParam));
            return 0;
        }

        public int WriteResetParam(ZeroPointResetParam* param)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return VirtualController.ErrNotConnected;
            vc.WriteBlob("ZeroPointResetParam", param, sizeof(ZeroPointResetParam));
            vc.Raise("ZeroPointResetParam", null);
            return 0;
        }

        public int ReadKBParam(_ZEROPOINT_PARAMETER_DEVELOPER_* param)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return VirtualController.ErrNotConnected;
            vc.ReadBlob("ZeroPointKBParam", param, sizeof(_ZEROPOINT_PARAMETER_DEVELOPER_));
            return 0;
        }

        /// <summary>The developer-parameter commands: "Calculate", "Apply" or "Reset".</summary>
        public int WriteKBParamCommand(string command)
        {
            return VirtualController.Instance.Command("ZeroPointKBParam" + command);
        }

        /// <summary>The six load-compensation values (zeroes when none were written).</summary>
        public int ReadLoadCompensation(double[] values)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return VirtualController.ErrNotConnected;
            for (int i = 0; i < values.Length; i++) values[i] = vc.Read<double>("ZeroPointLoadCompensation", i);
            return 0;
        }

        public int WriteLoadCompensation(double[] values)
        {
            object[] v = new object[values.Length];
            for (int i = 0; i < values.Length; i++) v[i] = values[i];
            return VirtualController.Instance.Write("ZeroPointLoadCompensation", v);
        }

        /// <summary>Whether the robot is a model up to 35 kg (the "Robot35kgType" flag the controller holds; none by default).</summary>
        public bool ControllerIs35kgType() { return VirtualController.Instance.Read<int>("Robot35kgType") != 0; }

        /// <summary>Starts or stops the dowel-pin check.</summary>
        public int DowelCheck(bool start)
        {
            return VirtualController.Instance.Command(start ? "ZeroPointDowelCheck" : "ZeroPointStopDowelCheck");
        }
    }
}
