/*
 * Reads and writes the servo verification switch in the controller's system config. SaveData
 * refuses the Unknown choice and a missing Controller, sends the selection as a ushort, and tells
 * the user the change applies after a restart. RefreshData needs a connected Controller and shows
 * the stored value as a ServoVerifySwitchSts.
 */
using System;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 本类用于伺服校验View的逻辑处理
    /// </summary>
    public class ServoVerifyPresenter : SimpleParamPresenter<IServoVerifyView>
    {
        private IServoVerifyView _view;

        public Controller Controller { get; set; }

        public ServoVerifyPresenter(IServoVerifyView view) : base(view)
        {
            _view = view;
        }

        private string GetPathCode()
        {
            if (Controller == null)
            {
                return null;
            }
            return Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
        }

        public override void SaveData(object sender, EventArgs e)
        {
            // Unknown stops the save with a warning before any controller access.
            ServoVerifySwitchSts selection = _view.GetTypeSelection();
            if (selection == ServoVerifySwitchSts.Unknown)
            {
                Logger.PrintTranslatedWarning("请选择一种伺服校验状态");
                return;
            }

            if (Controller == null)
            {
                return;
            }

            // The ushort sent is the enum's GetHashCode result. Convert.ToUInt16 throws
            // OverflowException if that value is negative or above 65535.
            ushort verify = Convert.ToUInt16(selection.GetHashCode());
            int ret = Command.SetData(GetPathCode(), (uint)SystemConfigParaType.SERVO_CHECK_SWITCH, verify);
            if (ret != 0)
            {
                Logger.PrintWarning(DTOTools.GTR("保存伺服校验开关状态失败，返回值={0}").Replace("{0}", ret.ToString()));
                return;
            }
            // Shown only after SetData returned 0; the view is then set to the saved choice.
            XtraMessageBox.Show(UserLookAndFeel.Default, DTOTools.GTR("保存伺服校验开关状态成功，重启之后生效"), DTOTools.GTR("提示"), MessageBoxButtons.OK);

            _view.SetType(selection);
            Logger.LogTranslatedOperation(@"控制器参数配置->系统设置->伺服校验->保存");
        }

        public override void RefreshData(object sender, EventArgs e)
        {
            if (Controller == null || !Controller.IsConnected())
            {
                return;
            }

            object verify = new object();
            int ret = Command.GetData(GetPathCode(), (uint)SystemConfigParaType.SERVO_CHECK_SWITCH, ref verify);
            if (ret != 0)
            {
                Logger.PrintWarning(DTOTools.GTR("读取伺服校验开关状态失败，返回值={0}").Replace("{0}", ret.ToString()));
                return;
            }

            // GetData must hand back a boxed ushort, because unboxing any other type throws
            // InvalidCastException. Enum.ToObject accepts numbers with no matching member, so such
            // a value reaches the view without a name.
            _view.SetType((ServoVerifySwitchSts)Enum.ToObject(typeof(ServoVerifySwitchSts), (ushort)verify));
            Logger.LogTranslatedOperation(@"控制器参数配置->系统设置->伺服校验->刷新");
        }
    }
}
