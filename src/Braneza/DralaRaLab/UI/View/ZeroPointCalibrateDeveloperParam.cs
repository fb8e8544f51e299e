/*
 * Shows the developer zero-point calibration parameters of six axes in a read-only grid and lets
 * the user switch between three load modes and send calculate, apply and reset commands to the
 * controller. The constructor sets up state, hooks the button handlers and fills the grid once.
 * Every handler ends by calling updateGridControl, which re-reads the parameters from the
 * controller and rebuilds four rows: torque, offset, K and B. _loadMode chooses which torque and
 * offset arrays are shown, while the K and B rows are the same in every mode.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class ZeroPointCalibrateDeveloperParam : XtraForm
    {
        /// <summary>
        /// 表格显示数据源
        /// </summary>
        private DataTable _dtParam;
        /// <summary>
        /// 开发者校准参数
        /// </summary>
        private M_ZeroPointParamDeveloper _param;
        /// <summary>
        /// 当前的负载模式
        /// </summary>
        private int _loadMode;
        /// <summary>
        /// 初始化中标志
        /// </summary>
        private bool _initFlag;

        public ZeroPointCalibrateDeveloperParam()
        {
            InitializeComponent();

            try
            {
                // Set before the first fill so that updateGridControl does not show the
                // read-failure dialog while the form is being constructed.
                _initFlag = true;

                //初始化
                initData();

                //绑定事件
                eventBind();

                //更新GridControl列表参数
                updateGridControl();

                // Cleared after the first grid fill; if an exception skips this line the catch
                // below clears it, so later read failures are still reported.
                _initFlag = false;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                _initFlag = false;
            }
        }

        /// <summary>
        /// 初始数据
        /// </summary>
        private void initData()
        {
            // This instance is passed by ref to ReadKBParam; if a read fails, the grid is still
            // drawn from whatever _param holds at that point.
            _param = new M_ZeroPointParamDeveloper();
            _dtParam = new DataTable();
            // Mode 0 makes updateGridControl show f32TrqLoad0 and i32OffSetLoad0.
            _loadMode = 0;
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void eventBind()
        {
            // All three radio buttons share one handler, which takes the mode from the last
            // character of the clicked button's Name.
            this.btnLoadMode0.Click += btnLoadMode_Click;
            this.btnLoadMode1.Click += btnLoadMode_Click;
            this.btnLoadMode2.Click += btnLoadMode_Click;

            this.btnApply.Click += btnApply_Click;
            this.btnCalculate.Click += btnCalculate_Click;
            this.btnReset.Click += btnReset_Click;
        }

        /// <summary>
        /// 更新GridControl列表参数
        /// </summary>
        private void updateGridControl()
        {
            // A failed read does not return early: the dialog is shown (outside construction) and
            // the grid is still rebuilt from the current _param.
            if (MController.GetInstance().GetZeroPointCalibrate().ReadKBParam(ref _param) != M_IRC.M_OK)
            {
                if (!_initFlag)
                    CommFunClass.ShowDialogOK(DTOTools.GTR("读取开发者模式零点参数失败"), CommFunClass.StrPrompt, MessageBoxIcon.Asterisk);
            }

            if (_dtParam == null)
                _dtParam = new DataTable();

            // Columns are created only on the first call: a blank label column followed by J1..J6,
            // seven in all. Later calls keep them and only replace the rows.
            if (_dtParam.Columns.Count == 0)
            {
                _dtParam.Clear();
                _dtParam.Columns.Add(" ");
                _dtParam.Columns.Add("J1");
                _dtParam.Columns.Add("J2");
                _dtParam.Columns.Add("J3");
                _dtParam.Columns.Add("J4");
                _dtParam.Columns.Add("J5");
                _dtParam.Columns.Add("J6");
            }

            // These zero-filled arrays are shown only when _loadMode is outside 0..2; otherwise
            // the switch replaces them with _param's own arrays.
            float[] torque = new float[ZeroPointCalibrateModel.AXIS_NUM_SIX];
            int[] offSet = new int[ZeroPointCalibrateModel.AXIS_NUM_SIX];

            switch (_loadMode)
            {
                case 0:
                    torque = _param.f32TrqLoad0; offSet = _param.i32OffSetLoad0; break;
                case 1:
                    torque = _param.f32TrqLoad1; offSet = _param.i32OffSetLoad1; break;
                case 2:
                    torque = _param.f32TrqLoad2; offSet = _param.i32OffSetLoad2; break;
            }

            DataRow drTorque = _dtParam.NewRow();
            DataRow drOffSet = _dtParam.NewRow();
            DataRow drCompenK = _dtParam.NewRow();
            DataRow drCompenB = _dtParam.NewRow();

            drTorque[" "] = DTOTools.GTR("碰撞前电流");
            drOffSet[" "] = DTOTools.GTR("零点偏置");
            drCompenK[" "] = DTOTools.GTR("参数K");
            drCompenB[" "] = DTOTools.GTR("参数B");

            // Column 0 holds the row label, so axis i goes to column i+1. For example, index 1
            // writes torque[0] into J1 and index 6 writes torque[5] into J6. Every source array
            // must have at least AXIS_NUM_SIX elements.
            for (int index = 1; index < ZeroPointCalibrateModel.AXIS_NUM_SIX + 1; index++)
            {
                drTorque[index] = torque[index - 1];
                drOffSet[index] = offSet[index - 1];
                drCompenK[index] = _param.f32CompensationK[index - 1];
                drCompenB[index] = _param.f32CompensationB[index - 1];
            }

            // Old rows are removed before the four new ones are added, so each refresh leaves
            // exactly four rows.
            _dtParam.Rows.Clear();
            _dtParam.Rows.Add(drTorque);
            _dtParam.Rows.Add(drOffSet);
            _dtParam.Rows.Add(drCompenK);
            _dtParam.Rows.Add(drCompenB);

            // The data source is rebound and the view options are applied again on every refresh.
            gridControlParam.DataSource = _dtParam;
            ZeroPointCalibrateHelper.GridViewSetting(gridViewParam);
        }

        #region 界面操作

        /// <summary>
        /// 切换负载模式
        /// </summary>
        private void btnLoadMode_Click(object sender, EventArgs e)
        {
            //日志埋点
            Logger.LogTranslatedOperation("控制器参数配置->零点设置->零点校准->开发者零点参数->负载模式选择");

            // A sender that is not an InoRadioButton gives null here, and the click is then
            // ignored.
            InoRadioButton btnLoadMode = sender as InoRadioButton;
            if (btnLoadMode != null)
            {
                // "btnLoadMode2" ends in '2', which gives mode 2. Each button's name must
                // therefore end in its mode digit, because Convert.ToInt32 throws on a non-digit.
                _loadMode = Convert.ToInt32(btnLoadMode.Name[btnLoadMode.Name.Length - 1].ToString());
                updateGridControl();
            }
        }
        /// <summary>
        /// 计算
        /// </summary>
        private void btnCalculate_Click(object sender, EventArgs e)
        {
            //日志埋点
            Logger.LogTranslatedOperation("控制器参数配置->零点设置->零点校准->开发者零点参数->计算");

            //执行计算操作
            if ( MController.GetInstance().GetZeroPointCalibrate().WriteKBParamCalculate() != M_IRC.M_OK)
            {
                // Even when the command fails, the grid is refreshed afterwards, so it shows the
                // controller's current values.
                CommFunClass.ShowDialogOK(DTOTools.GTR("开发者模式零点参数计算操作失败"), CommFunClass.StrPrompt, MessageBoxIcon.Asterisk);
            }

            //更新GridControl
            updateGridControl();
        }

        /// <summary>
        /// 应用
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            //日志埋点
            Logger.LogTranslatedOperation("控制器参数配置->零点设置->零点校准->开发者零点参数->应用");

            //执行应用操作
            if (MController.GetInstance().GetZeroPointCalibrate().WriteKBParamApply() != M_IRC.M_OK)
            {
                CommFunClass.ShowDialogOK(DTOTools.GTR("开发者模式零点参数应用操作失败"), CommFunClass.StrPrompt, MessageBoxIcon.Asterisk);
            }

            // Refreshes whether or not the apply succeeded, so the grid matches what the
            // controller now holds.
            updateGridControl();
        }

        /// <summary>
        /// 重置
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            //日志埋点
            Logger.LogTranslatedOperation("控制器参数配置->零点设置->零点校准->开发者零点参数->重置");

            if (MController.GetInstance().GetZeroPointCalibrate().WriteKBParamReset() != M_IRC.M_OK)
            {
                CommFunClass.ShowDialogOK(DTOTools.GTR("开发者模式零点参数重置操作失败"), CommFunClass.StrPrompt, MessageBoxIcon.Asterisk);
            }

            // As with calculate and apply, the grid is re-read after the reset whatever its
            // result.
            updateGridControl();
        }
        #endregion
    }
}
