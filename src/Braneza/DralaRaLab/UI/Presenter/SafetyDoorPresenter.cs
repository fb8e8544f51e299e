/*
 * Shows and saves the safety-door state and its stop behaviour as a two-byte SAFE_DOOR value in
 * the controller's system config. Byte 0 is the door state and byte 1 is the stop-machine state.
 * RefreshData and SaveData log the operation and hand over to OnGetState and OnConfirmSelect, and
 * both of those read through GetBytes. Results and failures are written to the view's OperateState
 * text. IsConfirm is set so that OnTimer can later clear that text.
 */
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using System.Threading;
using Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class SafetyDoorPresenter : SimpleParamPresenter<UI.Presenter.ISafetyDoorView>
    {

        /// <summary>
        /// Maps translated display text to door states, so the keys depend on the current
        /// translation.
        /// </summary>
        public Dictionary<string, SafetyDoorState> SafetyDoorStateDic = new Dictionary<string, SafetyDoorState>
        {
            { DTOTools.GTR("关闭"), SafetyDoorState.Close},
            { DTOTools.GTR("开启"), SafetyDoorState.Open}
        };
        public Dictionary<string, StopMachineState> StopMachineStateDic = new Dictionary<string, StopMachineState>
        {
            { DTOTools.GTR("停止"), StopMachineState.Stop},
            { DTOTools.GTR("暂停"), StopMachineState.Pause} 
        };

        public SafetyDoorPresenter(UI.Presenter.ISafetyDoorView view) : base(view)
        {
        }

        public override void SaveData(object sender, System.EventArgs e)
        {
            Logger.LogTranslatedOperation(@"控制器参数配置->系统设置->安全门->保存");
            OnConfirmSelect();
        }

        public override void RefreshData(object sender, System.EventArgs e)
        {
            Logger.LogTranslatedOperation(@"控制器参数配置->系统设置->安全门->刷新");
            OnGetState();
        }
        public void OnConfirmSelect()
        {
            View.IsConfirm = true;
            string operateState = "";
            if (!View.Controller.IsConnected())
            {
                operateState = DTOTools.GTR("控制器未连接，保存失败");
                View.OperateState = operateState;
                Logger.PrintMessage(operateState);
                return;
            }
            // -1 is how the view reports that no door state is chosen.
            if ((int)View.SafetyDoorChecked == -1)
            {
                operateState = DTOTools.GTR("请选择安全门状态");
                View.OperateState = operateState;
                Logger.PrintMessage(operateState);
                return;
            }
            // When the door is set to closed, the stop-machine value is not taken from the user.
            // The controller's current byte 1 is kept, or Stop is used if it cannot be read.
            if (View.SafetyDoorChecked == SafetyDoorState.Close)
            {
                byte[] bytes = new byte[0];
                if (GetBytes(ref bytes))
                {
                    View.StopMachineChecked = (StopMachineState)bytes[1];
                }
                else
                {
                    View.StopMachineChecked = StopMachineState.Stop;
                }
            }
            // Packed as [door, stop] in that order, matching the indexes GetBytes and OnGetState
            // read back. Convert.ToByte throws if either enum value is outside 0..255.
            object param = new byte[]
            {
                System.Convert.ToByte((int)View.SafetyDoorChecked),
                System.Convert.ToByte((int)View.StopMachineChecked)
            };
            int ret = Command.SetData(Command.GetItemPathCode(View.Controller.PathCode, (uint)NodeItemType.SYS_CONFIG), (uint)SystemConfigParaType.SAFE_DOOR, param);
            // Here only a negative return counts as failure, so 0 or any positive code is reported
            // as saved.
            if (ret < 0)
            {
                operateState = DTOTools.GTR("保存失败");
                View.OperateState = operateState;
                Logger.PrintMessage(operateState);
                return;
            }
            else
            {
                operateState = DTOTools.GTR("保存成功");
                View.OperateState = operateState;
                View.SafetyDoorChecked = View.SafetyDoorChecked;
                View.StopMachineChecked = View.StopMachineChecked;
            }
        }
        public void OnSubViewLoad(object sender, System.EventArgs e)
        {
            RefreshData(null, null);
        }

        public void OnGetState()
        {
            View.IsConfirm = true;
            string operateState = "";
            if (!View.Controller.IsConnected())
            {
                operateState = DTOTools.GTR("控制器未连接");
                View.OperateState = operateState;
                Logger.PrintMessage(operateState);
                return;
            }
            byte[] bytes = new byte[0];
            // On a failed read GetBytes has already reported the error, and the view's selections
            // are left unchanged.
            if (GetBytes(ref bytes))
            {
                View.SafetyDoorChecked = (SafetyDoorState)bytes[0];
                View.StopMachineChecked = (StopMachineState)bytes[1];
            }
        }


        public bool GetBytes(ref byte[] bytes)
        {
            string operateState = "";
            object param = new object[] { };
            int ret = Command.GetData(Command.GetItemPathCode(View.Controller.PathCode, (uint)NodeItemType.SYS_CONFIG), (uint)SystemConfigParaType.SAFE_DOOR, ref param);
            bytes = (byte[])param;

            // A read counts only if the return is non-negative and exactly two bytes came back.
            // Otherwise the failure text is shown and false is returned.
            if(!(ret >= 0 && bytes != null) || !(bytes.Length == 2))
            {
                operateState = DTOTools.GTR("获取安全门状态失败");
                View.OperateState = operateState;
                Logger.PrintMessage(operateState); return false;
            }
            return true;
        }
        public void OnTimer()
        {
            // Does nothing unless a save or read has set IsConfirm since the last clear. When it
            // does act, it sleeps one second on the calling thread before clearing the message.
            if (View.IsConfirm)
            {
                Thread.Sleep(1000);
                View.OperateState = "";
                View.IsConfirm = false;
            }
        }
    }
}
