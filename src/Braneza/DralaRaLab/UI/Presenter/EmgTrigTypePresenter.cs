/*
 * Reads and writes the quick-stop trigger method as a single ushort item in the system-config
 * path. SaveData sends the enum's numeric value and updates the view. When the saved choice is
 * TeachPendantAndDralaRaLab, it also offers to disconnect the controller. RefreshData reads the
 * item while connected and converts it back to the enum for the view.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class EmgTrigTypePresenter : SimpleParamPresenter<IEmgTrigTypeView>
    {
        private IEmgTrigTypeView _view;

        public Controller Controller { get; set; }

        public EmgTrigTypePresenter(IEmgTrigTypeView view) : base(view)
        {
            _view = view;
        }

        /// <summary>
        /// 获取系统参数段的路径编码
        /// </summary>
        /// <returns></returns>
        private string GetPathCode()
        {
            if (Controller == null)
            {
                return null;
            }

            return Command.GetItemPathCode(Controller.PathCode, DTOPathLib.pathSystemConfig);
        }

        public override void SaveData(object sender, EventArgs e)
        {
            EmgTrigType type = View.GetTypeSelection();
            // Unknown means no choice has been made, so it is never sent.
            if (type == EmgTrigType.Unknown)
            {
                Logger.PrintTranslatedWarning("请选择一种快速停机触发方式");
                return;
            }

            if (Controller == null)
            {
                return;
            }

            // For an int-backed enum, GetHashCode equals the member's value, so a member with
            // value 2 is sent as 2. Convert.ToUInt16 throws OverflowException for a negative
            // value.
            ushort typeData = Convert.ToUInt16(type.GetHashCode());
            int ret = Command.SetData(GetPathCode(), (int)SysConfig.EmgTrigType, typeData);
            if (ret != 0)
            {
                Logger.PrintWarning(DTOTools.GTR("保存快速停机触发方式失败，返回值={0}").Replace("{0}", ret.ToString()));
                return;
            }

            Logger.PrintTranslatedMessage("保存快速停机触发方式成功");

            View.SetType(type);
            Logger.LogTranslatedOperation("控制器参数配置->系统设置->快速停机触发方式->保存");

            // Runs only after a successful save. Answering Yes calls Disconnect(true); No leaves
            // the connection open.
            if (type == EmgTrigType.TeachPendantAndDralaRaLab)
            {
                DialogResult result = MessageBox.Show(DTOTools.GTR("是否断开控制器连接以便使用手持示教器?"),
                    DTOTools.GTR("提示"),
                    MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    Controller.Disconnect(true);
                }
            }
        }

        public override void RefreshData(object sender, EventArgs e)
        {
            if (Controller == null || !Controller.IsConnected())
            {
                return;
            }

            object data = new object();
            int ret = Command.GetData(GetPathCode(), (int)SysConfig.EmgTrigType, ref data);
            if (ret != 0)
            {
                Logger.PrintWarning(DTOTools.GTR("读取快速停机触发方式失败，返回值={0}").Replace("{0}", ret.ToString()));
                return;
            }

            // data must hold an integral type, or Enum.ToObject throws. A number with no named
            // member still reaches the view as that value.
            View.SetType((EmgTrigType)Enum.ToObject(typeof(EmgTrigType), data));

            Logger.LogTranslatedOperation("控制器参数配置->系统设置->快速停机触发方式->刷新");
        }
    }
}
