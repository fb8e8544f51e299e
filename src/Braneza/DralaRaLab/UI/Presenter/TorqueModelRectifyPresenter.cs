/*
 * Edits the per-axis torque rectification coefficients of one Controller, which must be set before
 * InitialDataTable builds one row per axis (J1..Jn) holding a coefficient and a learned result.
 * RefreshData reads both columns from the controller through a path code built from
 * Controller.PathCode. SaveData writes the coefficient column back as an eight-slot array and asks
 * the controller to save. OnStartAutoLearn sends the learn command and starts a 200 ms timer;
 * GetAutoLearnProgress polls the learn status until it stops or 30 seconds pass, then fills the
 * learned-result column. OnApplyLearnResult copies the clamped learned values into the
 * coefficients, which reach the controller only through SaveData.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.ShowingStrategy;
using DralaRa.Business;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 力矩校正系数设置Presenter
    /// </summary>
    public class TorqueModelRectifyPresenter: SimpleParamPresenter<ITorqueModelRectifyView>
    {
        /// <summary>
        /// 设置当前所处理的控制器
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// 力矩校正系数和学习结果数据集
        /// </summary>
        private DataTable _rectifyDataTable;
        /// <summary>
        /// 自动学习状态查询定时器
        /// </summary>
        private System.Windows.Forms.Timer _autoLearnTimer;
        /// <summary>
        /// 请求力矩校正系数自动学习的时间
        /// </summary>
        private DateTime _startLearnTime = DateTime.Now;
        /// <summary>
        /// 自动学习执行超时时间
        /// </summary>
        private readonly TimeSpan _learnTimeout = new TimeSpan(0, 0, 30);

        public TorqueModelRectifyPresenter(ITorqueModelRectifyView view):base(view)
        {
            // The timer starts disabled and OnStartAutoLearn enables it. Each tick runs
            // GetAutoLearnProgress, which turns the timer off again unless learning is still in
            // progress.
            _autoLearnTimer = new System.Windows.Forms.Timer {Enabled = false, Interval = 200};
            _autoLearnTimer.Tick += GetAutoLearnProgress;
        }

        #region 数据调用
        private string GetConfigPathcode()
        {
            // Path code of the controller model item, which is the target of the auto-learn start
            // command.
            var pathcodeModel = BLL.Core.Command.GetItemPathCode(Controller.PathCode, (uint)DataItem.机器人控制器模型);
            return pathcodeModel;
        }

        private string GetMotionPathcode()
        {
            // Chains three lookups: controller, then model, then motion parameters, then the
            // torque rectify item used for every GetData and SetData here.
            var pathcodeModel = BLL.Core.Command.GetItemPathCode(Controller.PathCode, (uint)DataItem.机器人控制器模型);
            var pathcodeMotion = BLL.Core.Command.GetItemPathCode(pathcodeModel, (uint)DataItem.Robot_Motion_Para);
            var pathcodeTorqueModelRectify = BLL.Core.Command.GetItemPathCode(pathcodeMotion, (uint)DataItem.Robot_Motion_Para_TorqueRectify);
            return pathcodeTorqueModelRectify;
        }

        #endregion

        #region DataTable

        public void InitialDataTable()
        {
            // The field is passed by reference, so the first call creates the table and later
            // calls rebuild the same instance.
            InitialDatatable(ref _rectifyDataTable);
        }

        /// <summary>
        /// The rows and columns of an existing table are cleared first, so calling this again
        /// rebuilds the same columns. With no controller
        /// the table has columns but no rows.
        /// </summary>
        private void InitialDatatable(ref DataTable dt)
        {
            if (dt == null)
            {
                dt = new DataTable();
            }
            else
            {
                dt.Clear();
                dt.Columns.Clear();
            }
            // 列名
            dt.Columns.Add(TorqueModelRectifyDataStr.ParaName, typeof(string));
            // Both value columns are typed double, which the (double) casts in SaveData and
            // OnApplyLearnResult depend on.
            dt.Columns.Add(TorqueModelRectifyDataStr.RectifyPara, typeof(double));
            dt.Columns.Add(TorqueModelRectifyDataStr.LearnResult, typeof(double));

            if (Controller == null)
            {
                return;
            }
            // With an AxisCount of 6 this adds rows J1 to J6, each with both values set to
            // RectifyDefault.
            for (var i = 0; i < Controller.AxisCount; i++)
            {
                dt.Rows.Add(
                    string.Format("J{0}", i + 1),
                    TorqueModelRectifyRules.RectifyDefault,
                    TorqueModelRectifyRules.RectifyDefault);
            }
        }

        /// <summary>
        /// 力矩校正系数和学习结果数据集
        /// </summary>
        public DataTable RectifyDatatable { get { return _rectifyDataTable; } }
        #endregion

        #region 操作

        /// <summary>
        /// 力矩校正系数设置界面的保存按钮执行时
        /// </summary>
        public override void SaveData(object sender, EventArgs e)
        {
            if (!CheckOperationPromission())
            {
                return;
            }
            // The array always has eight slots, filled in row order; with six axes, slots 6 and 7
            // are sent as 0.0.
            var para_TorqueRectify = new double[8];
            for (var i = 0; i < _rectifyDataTable.Rows.Count; i++)
            {
                para_TorqueRectify[i] = (double)_rectifyDataTable.Rows[i][TorqueModelRectifyDataStr.RectifyPara];
            }
           
            var ret = BLL.Core.Command.SetData(GetMotionPathcode(),(uint)MDataItemMapping.para_TorqueRectify,para_TorqueRectify);
            // Any nonzero result counts as a failure, and the controller is then not asked to
            // save.
            if (0 !=  ret)
            {
                Logger.PrintTranslatedWarning("设置力矩校正系数失败");
            }
            else
            {
                Controller.SaveFlieCommand();
            }
            // The operation is logged whether or not the write succeeded.
            Logger.LogTranslatedOperation("控制器参数配置->运动参数->高级功能->力矩模型校正->保存");
        }

        /// <summary>
        /// 力矩校正系数设置界面的刷新按钮执行时
        /// </summary>
        public override void RefreshData(object sender, EventArgs e)
        {
            // 未连接则不刷新
            if (!Controller.IsConnected())
            {
                return;
            }
            object doubleRectifyParaTmp = new object();
            // Coefficients are read first. Each failure returns early, so the coefficients may
            // update while the learn results do not, and the refresh is logged only when both
            // reads succeed.
            var ret = BLL.Core.Command.GetData(GetMotionPathcode(), (uint)MDataItemMapping.para_TorqueRectify, ref doubleRectifyParaTmp);
            if (ret != 0)
            {
                Logger.PrintTranslatedWarning("读取力矩校正系数失败");
                return;
            }
            var torqueRectifys = (double[]) doubleRectifyParaTmp;
            // Entries beyond the row count are ignored; for example, eight values with six rows
            // fill J1 to J6.
            if (torqueRectifys == null || torqueRectifys.Length < _rectifyDataTable.Rows.Count)
            {
                Logger.PrintTranslatedWarning("读取力矩校正系数异常");
                return;
            }
            for (var i = 0; i < _rectifyDataTable.Rows.Count; i++)
            {
                _rectifyDataTable.Rows[i][TorqueModelRectifyDataStr.RectifyPara] = torqueRectifys[i];
            }
           

            // 自动学习结果
            object autoLearnParaTmp = new object();
            ret = BLL.Core.Command.GetData(GetMotionPathcode(), (uint)MDataItemMapping.para_TorqueRectifyAutoLearn, ref autoLearnParaTmp);
            if (ret != 0)
            {
                Logger.PrintTranslatedWarning("读取力矩模型校正自动学习结果失败");
                return;
            }
            var autoLearnPara = (MelraLia.M_TorqueRectifyAutoLearnPara)autoLearnParaTmp;
            // Only the first row-count entries of learnRet are copied into the learned-result
            // column.
            if (autoLearnPara == null || autoLearnPara.learnRet.Length < _rectifyDataTable.Rows.Count)
            {
                Logger.PrintTranslatedWarning("读取力矩模型校正自动学习结果数量异常");
                return;
            }
            for (var i = 0; i < _rectifyDataTable.Rows.Count; i++)
            {
                _rectifyDataTable.Rows[i][TorqueModelRectifyDataStr.LearnResult] = autoLearnPara.learnRet[i];
            }
            Logger.LogTranslatedOperation("控制器参数配置->运动参数->高级功能->力矩模型校正->刷新");
        }


        #endregion

        #region 权限检查
        private bool CheckOperationPromission()
        {
            // && short-circuits, so checking stops at the first failing condition: connection,
            // teach-pad control, edit user level, teach run mode, ConfirmDebugging(false), then
            // ConfirmEnable(false).
            return Controller.ConfirmConnected() &&
                   Controller.ConfirmCtrlAuthority(MelraLia.M_CTL_AUTHORITY.AUTHORITY_TEACHPAD) &&
                   Controller.ConfirmUserAuthority(MelraLia.M_EUSER_MODE.USER_EDIT) &&
                   Controller.ConfirmRunMode(MelraLia.M_RunMode.RUN_MODE_TEACH) &&
                   Controller.ConfirmDebugging(false) &&
                   Controller.ConfirmEnable(false);
        }
        #endregion

        public void OnStartAutoLearn(object sender, EventArgs e)
        {
            if (!CheckOperationPromission())
            {
                return;
            }

            object autoLearnParaTmp = new object();
            // The current status is read first, so a start request is refused while a learn is
            // already running.
            var ret = BLL.Core.Command.GetData(GetMotionPathcode(), (uint)MDataItemMapping.para_TorqueRectifyAutoLearn, ref autoLearnParaTmp);
            if (ret != 0)
            {
                Logger.PrintTranslatedWarning("读取力矩模型校正自动学习状态失败");
                return;
            }

            // The controller's status is converted through its string form, so that text has to
            // match a member name or number of TorqueModelRectifyLearnStatus, or Enum.Parse
            // throws.
            TorqueModelRectifyLearnStatus autoLearnStatus =
                (TorqueModelRectifyLearnStatus)
                Enum.Parse(typeof(TorqueModelRectifyLearnStatus), ((MelraLia.M_TorqueRectifyAutoLearnPara)autoLearnParaTmp).learnSts.ToString());

            if (autoLearnStatus == TorqueModelRectifyLearnStatus.Learning)
            {
                Logger.PrintTranslatedWarning("力矩模型校正自动学习正在进行中，请稍后再试");
                return;
            }

            ret = BLL.Core.Command.SendCommand(GetConfigPathcode(), (uint)MelraLia.M_CFG_CMD.M_CFG_CMD_TRQ_CFG_INI_LEARN, 0, 0u);

            // Only a negative result counts as a failure here; zero and positive results start
            // polling.
            if (ret < 0)
            {
                Logger.PrintTranslatedError("启动力矩模型校正自动学习报错");
                return;
            }
            // The calling thread pauses 100 ms before the start time is recorded, so the 30-second
            // timeout counts from after the pause.
            Thread.Sleep(100);
            _startLearnTime = DateTime.Now;
            _autoLearnTimer.Enabled = true;
            Logger.PrintTranslatedMessage("正在启动力矩模型校正自动学习");
        }

        /// <summary>
        /// 采用自动学习的结果
        /// </summary>
        public void OnApplyLearnResult(object sender, EventArgs e)
        {
            if (!CheckOperationPromission())
            {
                return;
            }
            // Each learned value is clamped to [RectifyMinValue, RectifyMaxValue]; for example, a
            // value below RectifyMinValue is stored as RectifyMinValue.
            foreach (DataRow row in _rectifyDataTable.Rows)
            {
                var learnRet = (double) row[TorqueModelRectifyDataStr.LearnResult];
                if (learnRet < TorqueModelRectifyRules.RectifyMinValue)
                {
                    learnRet = TorqueModelRectifyRules.RectifyMinValue;
                }
                else if (learnRet > TorqueModelRectifyRules.RectifyMaxValue)
                {
                    learnRet = TorqueModelRectifyRules.RectifyMaxValue;
                }
                // Only the table changes here; SaveData is what sends the coefficients to the
                // controller.
                row[TorqueModelRectifyDataStr.RectifyPara] = learnRet;
            }
        }

        private void GetAutoLearnProgress(object sender, EventArgs e)
        {
            // The Windows Forms timer ticks on the UI thread. At 200 ms intervals the 30-second
            // limit allows roughly 150 polls.
            var elapsedTime = DateTime.Now - _startLearnTime;
            if (elapsedTime > _learnTimeout)
            {
                Logger.PrintTranslatedWarning("等待力矩模型校正自动学习完成超时");
                _autoLearnTimer.Enabled = false;
                return;
            }
            object autoLearnParaTmp = new object();
            var ret = BLL.Core.Command.GetData(GetMotionPathcode(), (uint)MDataItemMapping.para_TorqueRectifyAutoLearn, ref autoLearnParaTmp);
            if (ret != 0)
            {
                Logger.PrintTranslatedWarning("读取力矩模型校正自动学习状态失败");
            }
            else if (autoLearnParaTmp == null)
            {
                Logger.PrintTranslatedWarning("读取力矩模型校正自动学习结果数量异常");
            }
            else
            {
                TorqueModelRectifyLearnStatus autoLearnStatus = (TorqueModelRectifyLearnStatus)Enum.Parse(typeof(TorqueModelRectifyLearnStatus), ((MelraLia.M_TorqueRectifyAutoLearnPara)autoLearnParaTmp).learnSts.ToString());
                switch (autoLearnStatus)
                {
                    // Learning is the only outcome that keeps the timer running for another tick.
                    case TorqueModelRectifyLearnStatus.Learning:
                        return;
                    case TorqueModelRectifyLearnStatus.UnStarted:
                        Logger.PrintTranslatedWarning("力矩模型校正自动学习尚未启动");
                        break;
                    case TorqueModelRectifyLearnStatus.Failed:
                        Logger.PrintTranslatedWarning("无效的学习结果，请参考手册中力矩模型校正部分提供的其他方法进行调试");
                        break;
                    case TorqueModelRectifyLearnStatus.Finished:
                        Logger.PrintTranslatedMessage("力矩模型校正自动学习已完成");
                        // A finished learn fills only the learned-result column; the coefficients
                        // change only through OnApplyLearnResult.
                        var autoLearnPara = (MelraLia.M_TorqueRectifyAutoLearnPara) autoLearnParaTmp;
                        if (autoLearnPara == null || autoLearnPara.learnRet.Length < _rectifyDataTable.Rows.Count)
                        {
                            Logger.PrintTranslatedWarning("读取力矩模型校正自动学习结果数量异常");
                        }
                        else
                        {
                            for (var i = 0; i < _rectifyDataTable.Rows.Count; i++)
                            {
                                _rectifyDataTable.Rows[i][TorqueModelRectifyDataStr.LearnResult] = autoLearnPara.learnRet[i];
                            }
                        }
                        break;
                    default:
                        // After translation, the {0} placeholder is replaced with the raw status
                        // text.
                        Logger.PrintWarning("读到未识别的力矩校正自动学习状态={0}".GTR()
                            .Replace("{0}", ((MelraLia.M_TorqueRectifyAutoLearnPara)autoLearnParaTmp).learnSts.ToString()));
                        break;
                }
            }
            // Every outcome other than Learning stops polling, including a failed read or a null
            // result on a single tick.
            _autoLearnTimer.Enabled = false;

        }

    }
}
