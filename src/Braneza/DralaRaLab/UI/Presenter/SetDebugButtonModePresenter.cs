/*
 * Reads and writes whether debug buttons work in hold or click mode, stored as a byte in the
 * controller's system config. The result is mirrored into MainViewPresenter.CurDebugButtonMode.
 * SaveData updates both the view and that shared mode only after a successful write. RefreshData
 * does the same after a successful read and returns silently on any failure.
 */
using System;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 本类用于设置按钮模式组件View的逻辑处理
    /// </summary>
    public class SetDebugButtonModePresenter : SimpleParamPresenter<ISetDebugButtonModeView>
    {
        private ISetDebugButtonModeView _view;

        public Controller Controller { get; set; }

        public SetDebugButtonModePresenter(ISetDebugButtonModeView view) : base(view)
        {
            _view = view;
        }

        private string GetPathCode()
        {
            if ( Controller == null)
            {
                return null;
            }
            return Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
        }

        public override void SaveData(object sender, EventArgs e)
        {
            DebugButtonMode mode = _view.GetTypeSelection();
            if (mode == DebugButtonMode.UNKOWN)
            {
                Logger.PrintTranslatedWarning("请选择按钮模式: 保持或点击");
                return;
            }

            if (Controller == null)
            {
                return;
            }

            // The byte is the enum's GetHashCode result; Convert.ToByte throws OverflowException
            // outside 0..255.
            byte buttonMode = Convert.ToByte(mode.GetHashCode());
            int ret = Command.SetData(GetPathCode(), (uint)SystemConfigParaType.DEBUG_BYN_MODE, buttonMode);
            if (ret != 0)
            {
                // The code is printed as at least four lowercase hex digits: for example, 18 gives
                // 0x0012 and -1 gives 0xffffffff.
                Logger.PrintWarning(DTOTools.GTR("保存按钮模式失败，返回值0x{0:x4}").Replace("{0:x4}", ret.ToString("x4")));
                return;
            }
            Logger.PrintTranslatedMessage("保存按钮模式成功");
            _view.SetMode(mode);
            // The shared mode used by the main view never holds UNKOWN; UNKOWN is replaced by
            // CLICK.
            MainViewPresenter.CurDebugButtonMode = mode == DebugButtonMode.UNKOWN ? DebugButtonMode.CLICK : mode;
            Logger.LogTranslatedOperation(@"控制器参数配置->系统设置->选择按钮模式->保存");
        }

        public override void RefreshData(object sender, EventArgs e)
        {
            if (Controller == null || !Controller.IsConnected())
            {
                return;
            }

            object buttonMode = new object();
            int ret = Command.GetData(GetPathCode(), (uint)SystemConfigParaType.DEBUG_BYN_MODE, ref buttonMode);
            if (ret != 0)
            {
                return;
            }

            // GetData must return a boxed byte for this unbox to succeed. A stored UNKOWN is shown
            // in the view as it is, while the shared mode gets CLICK.
            DebugButtonMode selection = (DebugButtonMode)Enum.ToObject(typeof(DebugButtonMode), (byte)buttonMode);
            _view.SetMode(selection);
            MainViewPresenter.CurDebugButtonMode = selection == DebugButtonMode.UNKOWN ?  DebugButtonMode.CLICK : selection;
            Logger.LogTranslatedOperation(@"控制器参数配置->系统设置->选择按钮模式->刷新");
        }
    }
}
