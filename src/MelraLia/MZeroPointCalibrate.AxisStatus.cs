using FennoRex;

namespace MelraLia
{
    public partial class MZeroPointCalibrate
    {
        /// <summary>
        /// 通知控制柜是否为开发者模式
        /// </summary>
        public unsafe int WriteIsDeveloperMode(bool isDeveloperMode) { return _zeroPoint->WriteIsDeveloperMode(isDeveloperMode); }

        /// <summary>
        /// 切换运行模式(1:示教 6:零点模式)
        /// </summary>
        public unsafe bool TransformMode(int mode) { return _zeroPoint->TransformMode(mode); }

        public unsafe int SwitchModeToHoming() { return _zeroPoint->SwitchModeToHoming(); }

        /// <summary>
        /// 是否选择了轴号
        /// </summary>
        public unsafe bool CheckBoxIsSelected() { return _zeroPoint->CheckBoxIsSelected(); }

        public unsafe void SetCalibratingAxisNo(int axisNo) { _zeroPoint->SetCalibratingAxisNo(axisNo); }

        public unsafe void SetMotionType(int motionType) { _zeroPoint->SetMotionType(motionType); }

        public unsafe void SetIsApplied(bool isApplied) { _zeroPoint->SetIsApplied(isApplied); }

        /// <summary>
        /// 读取预校准位置是否为零
        /// </summary>
        public unsafe int ReadJposPreIsZero(byte axisNo) { return _zeroPoint->ReadJposPreIsZero(axisNo); }

        public unsafe bool GetJposPreIsZero(int axisNo) { return _zeroPoint->GetJposPreIsZero(axisNo); }

        /// <summary>
        /// 读取轴的碰撞方式
        /// </summary>
        public unsafe int ReadAxisCollisionMode(byte axisNo) { return _zeroPoint->ReadAxisCollisionMode(axisNo); }

        public unsafe int GetCollisionMode(int axisNo) { return _zeroPoint->GetCollisionMode(axisNo); }

        /// <summary>
        /// 开关碰撞传感器
        /// </summary>
        public unsafe int WriteSwitchSensorStatusCheck(M_ZeroPointSensorSwitch sensorSwitch)
        {
            return _zeroPoint->WriteSwitchSensorStatusCheck(sensorSwitch.i8AxisNo, sensorSwitch.bSwitchFlag);
        }

        public unsafe bool GetSensorConnectionStatus() { return _zeroPoint->GetSensorConnectionStatus(); }

        /// <summary>
        /// 轴的验证状态(0:通过)
        /// </summary>
        public unsafe int GetUiStatus(int axisNo) { return _zeroPoint->GetUiStatus(axisNo); }

        /// <summary>
        /// 是否存在选定但未校准的轴，并给出下一轴号
        /// </summary>
        public unsafe bool IsExistUncalibratedAxis(ref int nextAxisNo)
        {
            int axisNo = nextAxisNo;
            bool exist = _zeroPoint->IsExistUncalibratedAxis(&axisNo);
            nextAxisNo = axisNo;
            return exist;
        }
    }
}
