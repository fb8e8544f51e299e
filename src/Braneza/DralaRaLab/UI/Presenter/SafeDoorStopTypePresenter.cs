/*
 * Reads and writes the safety-door stop type in the controller's system config and keeps it
 * consistent with the emergency-stop type. Both settings use a two-element ushort pair of [class,
 * variant]: class 0, class 1 with variant 0 (joint) or 1 (trajectory), and class 2. SaveData first
 * reads the emergency-stop pair, then refuses safety-door choices that setting rules out,
 * restoring the view to the type named by its current label. Only when no rule refuses the choice
 * does it write the pair. RefreshData reads the stored pair back and shows it, or Unknown for any
 * other pair.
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
    /// 本类用于安全门停机方式View的逻辑处理
    /// </summary>
    public class SafeDoorStopTypePresenter : SimpleParamPresenter<ISafeDoorStopTypeView>
    {
        private ISafeDoorStopTypeView _view;

        public Controller Controller { get; set; }

        public SafeDoorStopTypePresenter(ISafeDoorStopTypeView view) : base(view)
        {
            _view = view;
        }

        /// <summary>
        /// Builds the path of the SYS_CONFIG item under the controller's path code, or returns null
        /// when no Controller is set.
        /// </summary>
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
            object typesObj = new object();
            // The emergency-stop pair is read before the view is consulted, so a failed read ends
            // the save with a warning and nothing is written.
            int ret = Command.GetData(GetPathCode(), (uint)SystemConfigParaType.EMG_STOP_TYPE, ref typesObj);
            if (ret != 0)
            {
                Logger.PrintWarning(DTOTools.GTR("读取急停停机方式失败，返回值={0}").Replace("{0}", ret.ToString()));
                return;
            }

            ushort[] types = typesObj as ushort[];
            if (types == null)
            {
                return;
            }

            // Condenses the emergency-stop pair into one code: [1,0] gives 1, [1,1] gives 2, and
            // any other pair gives 3. Only codes 1 and 2 take part in the checks below.
            ushort eStopStopType = 0;
            if (types[0] == 0)
            {
                eStopStopType = 0;
            }
            if (types[0] == 1 && types[1] == 0)
            {
                eStopStopType = 1;
            }
            else if (types[0] == 1 && types[1] == 1)
            {
                eStopStopType = 2;
            }
            else
            {
                eStopStopType = 3;
            }


            // Unknown stands for "nothing selected", so a save needs an explicit choice.
            SafeDoorTrigedStopType safedoorType = _view.GetTypeSelection();
            if (safedoorType == SafeDoorTrigedStopType.Unknown)
            {
                Logger.PrintTranslatedWarning("请选择一种安全门停机方式");
                return;
            }

            if (Controller == null)
            {
                return;
            }

            // When the emergency stop is class 1 in either variant, a class-0 safety door is
            // refused. The dialog explains why, and the view is set back to the type matching its
            // current label so the refused choice does not stay displayed.
            if ((eStopStopType == 1 || eStopStopType == 2) && safedoorType == SafeDoorTrigedStopType.Type0)
            {
                CommFunClass.ShowDialogOK(DTOTools.GTR("当急停设为1类停机时，安全门不能设为0类停机!"), MessageBoxIcon.Asterisk);
                string switchLabel = _view.GetCurTypeLabel();
                SafeDoorTrigedStopType safeDoorTrigedStopType;
                // Maps the label text to a type; a label matching none of Type0, Type1Joint or
                // Type1Traj falls through to Type2.
                if (switchLabel == SafeDoorStopTypeString.Type0)
                {
                    safeDoorTrigedStopType = SafeDoorTrigedStopType.Type0;
                }
                else if (switchLabel == SafeDoorStopTypeString.Type1Joint)
                {
                    safeDoorTrigedStopType = SafeDoorTrigedStopType.Type1Joint;
                }
                else if (switchLabel == SafeDoorStopTypeString.Type1Traj)
                {
                    safeDoorTrigedStopType = SafeDoorTrigedStopType.Type1Traj;
                }
                else
                {
                    safeDoorTrigedStopType = SafeDoorTrigedStopType.Type2;
                }
                _view.SetType(safeDoorTrigedStopType);
                return;
            }

            // When the emergency stop is class 1 trajectory (code 2), the safety door may not be
            // class 1 joint either. The view is restored the same way as above.
            if (eStopStopType == 2 && safedoorType == SafeDoorTrigedStopType.Type1Joint)
            {
                CommFunClass.ShowDialogOK(DTOTools.GTR("急停为1类停机(原轨迹), 安全门不能设为1类停机(关节)."), MessageBoxIcon.Asterisk);
                string switchLabel = _view.GetCurTypeLabel();
                SafeDoorTrigedStopType safeDoorTrigedStopType;
                if (switchLabel == SafeDoorStopTypeString.Type0)
                {
                    safeDoorTrigedStopType = SafeDoorTrigedStopType.Type0;
                }
                else if (switchLabel == SafeDoorStopTypeString.Type1Joint)
                {
                    safeDoorTrigedStopType = SafeDoorTrigedStopType.Type1Joint;
                }
                else if (switchLabel == SafeDoorStopTypeString.Type1Traj)
                {
                    safeDoorTrigedStopType = SafeDoorTrigedStopType.Type1Traj;
                }
                else
                {
                    safeDoorTrigedStopType = SafeDoorTrigedStopType.Type2;
                }
                _view.SetType(safeDoorTrigedStopType);
                return;
            }

            // A new ushort array starts as [0,0], so Type0 is sent as [0,0] and Type2 as [2,0]
            // without assigning the unset slots. RefreshData decodes exactly these pairs.
            ushort[] param = new ushort[2];
            if (safedoorType == SafeDoorTrigedStopType.Type1Joint)
            {
                param[0] = 1;
                param[1] = 0;
            }
            else if (safedoorType == SafeDoorTrigedStopType.Type1Traj)
            {
                param[0] = 1;
                param[1] = 1;
            }
            else if (safedoorType == SafeDoorTrigedStopType.Type2)
            {
                param[0] = 2;
            }

            ret = Command.SetData(GetPathCode(), (uint)SystemConfigParaType.SAFEDOOR_TRIG_STOP_TYPE, param);

            if (ret != 0)
            {
                Logger.PrintWarning(DTOTools.GTR("安全门停机方式下发失败，返回值={0}").Replace("{0}", ret.ToString()));
                return;
            }

            // The view is updated only after SetData returned 0.
            _view.SetType(safedoorType);
            Logger.LogTranslatedOperation(@"控制器参数配置->系统设置->安全门停机方式->保存");
        }

        public override void RefreshData(object sender, EventArgs e)
        {
            // Nothing is read unless a Controller is set and connected; in that case the view
            // keeps what it showed before.
            if (Controller == null || !Controller.IsConnected())
            {
                return;
            }

            object retObj = new object();
            int ret = Command.GetData(GetPathCode(), (uint)SystemConfigParaType.SAFEDOOR_TRIG_STOP_TYPE, ref retObj);
            if (ret != 0)
            {
                Logger.PrintWarning(DTOTools.GTR("读取安全门停机方式失败，返回值={0}").Replace("{0}", ret.ToString()));
                return;
            }

            SafeDoorTrigedStopType selection = SafeDoorTrigedStopType.Unknown;
            ushort[] types = retObj as ushort[];
            if (types == null)
            {
                Logger.PrintWarning(DTOTools.GTR("读取停机方式失败，参数异常"));
                return;
            }
            // Decodes the [class, variant] pair written by SaveData. Any other combination shows
            // as Unknown, which means no selection.
            if (types[0] == 0)
            {
                selection = SafeDoorTrigedStopType.Type0;
            }
            else if (types[0] == 1 && types[1] == 0)
            {
                selection = SafeDoorTrigedStopType.Type1Joint;
            }
            else if (types[0] == 1 && types[1] == 1)
            {
                selection = SafeDoorTrigedStopType.Type1Traj;
            }
            else if (types[0] == 2)
            {
                selection = SafeDoorTrigedStopType.Type2;
            }
            else
            {
                selection = SafeDoorTrigedStopType.Unknown;
            }

            _view.SetType(selection);
            Logger.LogTranslatedOperation(@"控制器参数配置->系统设置->安全门停机方式->刷新");
        }
    }
}
