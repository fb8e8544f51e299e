/*
 * Maps the emergency-stop method to a two-element ushort array in the system-config path, and back
 * again. SaveData writes the view's choice, skips Unknown, does nothing without a Controller, and
 * then shows the saved type. RefreshData reads the array while connected and turns it into a type
 * for the view. The mapping is not symmetric: Type0 is always written as {1,1}, but it is read
 * back from {1,1} and also from any array whose first element is 0.
 */
using System;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class EmgStopTypePresenter : SimpleParamPresenter<IEmgStopTypeView>
    {
        private IEmgStopTypeView _view;

        public Controller Controller { get; set; }

        public EmgStopTypePresenter(IEmgStopTypeView view) : base(view)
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
            EmgStopType type = View.GetTypeSelection();
            // Unknown is the "no valid selection" value and is never written.
            if (type == EmgStopType.Unknown)
            {
                Logger.PrintTranslatedWarning("请选择一种急停停机方式");
                return;
            }

            if (Controller == null)
            {
                return;
            }

            // Starts as {0,0}. A selection other than Unknown, Type1Joint or Type0 would be sent
            // unchanged as {0,0}.
            ushort[] data = new ushort[2];
            if (type == EmgStopType.Type1Joint)
            {
                data[0] = 1;
                data[1] = 0;
            }
            else if (type == EmgStopType.Type0)
            {
                data[0] = 1;
                data[1] = 1;
            }

            // GetPathCode cannot return null here, because Controller was checked just above.
            int ret = Command.SetData(GetPathCode(), (int)SysConfig.EmgStopType, data);
            if (ret != 0)
            {
                Logger.PrintWarning(DTOTools.GTR("保存急停停机方式失败，返回值={0}").Replace("{0}", ret.ToString()));
                return;
            }

            View.SetType(type);
            Logger.LogTranslatedOperation("控制器参数配置->系统设置->急停停止方式->保存");
        }

        public override void RefreshData(object sender, EventArgs e)
        {
            if (Controller == null || !Controller.IsConnected())
            {
                return;
            }

            object data = new object();
            int ret = Command.GetData(GetPathCode(), (int)SysConfig.EmgStopType, ref data);
            if (ret != 0)
            {
                Logger.PrintWarning(DTOTools.GTR("读取急停停机方式失败，返回值={0}").Replace("{0}", ret.ToString()));
                return;
            }

            EmgStopType type = EmgStopType.Unknown;
            // The reply must be a ushort array; a boxed value of any other type is reported and
            // leaves the view unchanged.
            if (!(data is ushort[] arrData))
            {
                Logger.PrintWarning(DTOTools.GTR("读取停机方式失败，参数异常"));
                return;
            }

            // A first element of 0 gives Type0 whatever the second is, {1,0} gives Type1Joint, and
            // {1,1} gives Type0. For example, reading {1,0} shows Type1Joint.
            if ((arrData[0] == 0))
            {
                type = EmgStopType.Type0;
            }
            else if ((arrData[0] == 1) && (arrData[1] == 0))
            {
                type = EmgStopType.Type1Joint;
            }
            else if ((arrData[0] == 1) && (arrData[1] == 1))
            {
                type = EmgStopType.Type0;
            }
            else
            {
                // Any other first value is shown as Unknown, which the save path refuses to write
                // back.
                type = EmgStopType.Unknown;
            }

            View.SetType(type);

            Logger.LogTranslatedOperation("控制器参数配置->系统设置->急停停止方式->刷新");
        }
    }
}
