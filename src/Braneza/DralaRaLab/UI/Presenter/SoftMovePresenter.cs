/*
 * Reads and writes soft-move parameters for the parameter index the view selects, through the
 * soft-move object of the MController singleton, and checks action-range input against limits read
 * from the controller. Loading the view registers the presenter for show-refresh and then reads
 * the parameters; destroying the view unregisters it. Save and refresh do nothing unless the robot
 * type is RBTYPE_SIXR_A. Save is also refused while the controller is enabled, and refresh needs a
 * connected controller. The read and write helpers return integer codes, where zero means success.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class SoftMovePresenter : SimpleParamPresenter<ISoftMoveView>, IViewShowRefresh
    {
        private ISoftMoveView _view;

        public Controller Controller { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="view">软浮动视图</param>
        public SoftMovePresenter(ISoftMoveView view) : base(view)
        {
            this._view = view;
        }

        /// <summary>
        /// 保存存储
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void SaveData(object sender, EventArgs e)
        {
            // For every robot type other than RBTYPE_SIXR_A, the method returns without a message
            // and nothing is written.
            M_RBTTYPE_E _eModeType = MController.GetInstance().GetRobotType();
            if (_eModeType != M_RBTTYPE_E.RBTYPE_SIXR_A)
            {
                return;
            }
            // A warning is printed and nothing is sent while the controller is enabled, so
            // soft-move parameters can only change in the non-enabled state.
            if (Controller.EnableState == true)
            {
                Logger.PrintTranslatedWarning("请在非使能状态下设置软浮动参数，本次操作无效");
                return;
            }
            Logger.LogTranslatedOperation(@"控制器参数配置->运动参数->高级功能->软浮动功能->保存");
            // The parameters and the index are taken from the view at save time, so unsaved edits
            // in the view are what gets sent.
            M_SoftMovePara softMovePara = base.View.ViewParam;
            short paraIndex = base.View.ParaIndex;
           
            WriteSoftMoveParam(paraIndex, softMovePara);
        }

        /// <summary>
        ///  
        ///   功能:刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void RefreshData(object sender, EventArgs e)
        {
           

            // Refresh checks the connection first and returns without logging, so an unconnected
            // view keeps its old values.
            if (Controller==null || Controller.IsConnected() == false)
                return;
           
            M_RBTTYPE_E _eModeType = MController.GetInstance().GetRobotType();
            if (_eModeType != M_RBTTYPE_E.RBTYPE_SIXR_A)
            {
                return;
            }
            Logger.LogTranslatedOperation(@"控制器参数配置->运动参数->高级功能->软浮动功能->刷新");
            M_SoftMovePara softMovePara = new M_SoftMovePara();
            float[] actionLimt;
            int result = ReadSoftMoveParam(base.View.ParaIndex, out softMovePara, out actionLimt,true);
            // The view is updated and redrawn only when the result is zero; on failure it keeps
            // its previous values and the read helper prints the error.
            if (result == 0)
            {
                base.View.ViewParam = softMovePara;
                base.View.ViewShowRefresh(null, 0);
            }
        }


        /// <summary>
        /// 功能:显示
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        public void OnViewLoad(object sender, EventArgs e)
        {
            // The presenter registers for show-refresh before the first read, so later
            // show-refresh notifications reach it.
            AddShowRefresh(this);
            RefreshData(null, null);
        }

        /// <summary>
        /// 功能:释放资源
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            RemoveShowRefresh(this);
        }

        /// <summary>
        ///  读取当前指定参数的软浮动参数
        /// </summary>
        /// <param name="paraIndex">参数序号</param>
        /// <param name="param">设置的参数</param>
        /// <param name="actionLimt">动作范围（平移+/-,旋转+/-,全局）</param>
        /// <returns>返回是否成功</returns>
        public int ReadSoftMoveParam(short paraIndex, out M_SoftMovePara param, out float[] actionLimt,bool isPrintMsg)
        {
            int result = 0;
            param = new M_SoftMovePara();
            // The three limits are written into this array by the soft-move read call; they stay
            // zero if that call does not run.
            actionLimt = new float[3] { 0, 0, 0 };
           
            MSoftMove softMove = MController.GetInstance().GetSoftMove();
            if (softMove == null)
            {
                // With no soft-move object, the method returns zero with default parameters and
                // all-zero limits, so callers see success.
                return result;
            }
            result = softMove.ReadSoftMoveParam(paraIndex, ref param, actionLimt);
            if (result != 0)
            {
                if (isPrintMsg == true)
                {
                    Logger.PrintTranslatedError("软浮动参数读取失败");
                }
            }
            return result;
        }

        /// <summary>
        /// 功能:写入当前指定编号的软浮动参数
        /// </summary>
        /// <param name="paraIndex">编号</param>
        /// <param name="param">参数</param>
        /// <returns>返回是否成功</returns>
        public int WriteSoftMoveParam(short paraIndex, M_SoftMovePara param)
        {
            int result = 0;
            MSoftMove softMove = MController.GetInstance().GetSoftMove();
            if (softMove == null)
            {
                // As in the read helper, a missing soft-move object returns zero and prints no
                // message.
                return result;
            }
            result = softMove.WriteSoftMoveParm(paraIndex, ref param);
            // Any nonzero result is reported as a failed send, and zero as success.
            if (result != 0 || result == -61166)
            {
                Logger.PrintTranslatedError("软浮动参数下发失败");
            }
            else
            {
                Logger.PrintTranslatedMessage("软浮动参数下发成功");
            }

            return result;
        }

        /// <summary>
        /// 功能:检测动作范围是否有效
        /// </summary>
        /// <param name="editIndex">编辑框索引</param>
        /// <param name="actionValue">动作范围</param>
        /// <returns>返回是否有效</returns>
        public bool CheckActionValueValid(int editIndex, double actionValue)
        {
            M_SoftMovePara softMovePara = new M_SoftMovePara();
            float[] actionLimt;
           
            // The read is done with messages turned off, so checking input does not print read
            // errors.
            int result = ReadSoftMoveParam(base.View.ParaIndex, out softMovePara, out actionLimt, false);
            if (result != 0)
            {
                // If the read fails, every limit falls back to 500.
                actionLimt[0] = 500;
                actionLimt[1] = 500;
                actionLimt[2] = 500;
            }
            // All-zero limits also fall back to 500. For example, limits {0,0,0} become 500, so a
            // value of 600 in edit box 1 is rejected and the message shows 1-500mm.
            if (actionLimt[0] == 0 && actionLimt[1] == 0 && actionLimt[2] == 0)
            {
                actionLimt[0] = 500;
                actionLimt[1] = 500;
                actionLimt[2] = 500;
            }
            // editIndex must be 0, 1 or 2, because the limit array has three entries. The range is
            // 1 to the limit, both inclusive. With a limit of 200, the value 0.5 is rejected and
            // 200 is accepted.
            if (actionValue > actionLimt[editIndex] || actionValue < 1)
            {
                // The placeholder is replaced after translation, so the translated text must keep
                // {0}.
                XtraMessageBox.Show(DTOTools.GTR(@"动作范围：1-{0}mm").Replace("{0}", actionLimt[editIndex].ToString()), DTOTools.GTR("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                
                return false;
            }
            return true;
        }

    }
}
