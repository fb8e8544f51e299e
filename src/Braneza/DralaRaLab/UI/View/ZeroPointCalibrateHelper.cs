/*
 * Static helpers shared by the zero-point calibration views. One applies a fixed display setup to
 * a grid view, two start and stop calibration on the controller, and one turns calibration status
 * notifications into label text. Notifications are filtered by motion type on the calling thread.
 * Only then are label updates posted through the supplied SynchronizationContext, so the labels
 * are changed only from that context.
 */
using System;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MelraLia;
using System.Threading;

namespace Braneza.DralaRaLab.UI.View
{
    public class ZeroPointCalibrateHelper
    {
        /// <summary>
        /// Allows copying with column headers but turns off column moving, filtering, sorting,
        /// menus, the find panel, multi-selection and editing. The result is a display-only grid
        /// whose column widths the user can still resize.
        /// </summary>
        public static void GridViewSetting(GridView gridView)
        {
            //复制
            gridView.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            gridView.OptionsClipboard.CopyCollapsedData = DevExpress.Utils.DefaultBoolean.True;
            gridView.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.True;

            //定制
            gridView.OptionsCustomization.AllowColumnMoving = false;
            gridView.OptionsCustomization.AllowFilter = false;
            gridView.OptionsCustomization.AllowColumnResizing = true;
            gridView.OptionsCustomization.AllowSort = false;

            //查找
            gridView.OptionsFind.AllowFindPanel = false;

            //菜单
            gridView.OptionsMenu.EnableColumnMenu = false;
            gridView.OptionsMenu.EnableFooterMenu = false;
            gridView.OptionsMenu.EnableGroupPanelMenu = false;
            gridView.OptionsMenu.ShowAutoFilterRowItem = false;
            gridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            gridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            gridView.OptionsMenu.ShowSplitItem = false;

            //选择
            gridView.OptionsSelection.MultiSelect = false;

            //视图
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowIndicator = false;
            gridView.GroupFormat = "{1}";
            gridView.OptionsBehavior.ReadOnly = true;
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsView.ColumnAutoWidth = true;
        }
        /// <summary>
        /// 开始校准
        /// </summary>
        /// <param name="presenter">零点校准Presenter</param>
        public static void StartCalibrate(ZeroPointCalibratePresenter presenter)
        {
            //用户权限校验
            if (!presenter.CheckUserPermission(false, true)) return;

            //开始校准
            MController.GetInstance().GetZeroPointCalibrate().StartCalibrate();
        }

        /// <summary>
        /// 停止校准
        /// </summary>
        /// <param name="presenter">零点校准Presenter</param>
        public static void StopCalibrate(ZeroPointCalibratePresenter presenter)
        {
            // The stop command is sent only while the calibration thread is running; otherwise the
            // call does nothing.
            if (!MController.GetInstance().GetZeroPointCalibrate().ThreadIsRunning())
                return;

            MController.GetInstance().GetZeroPointCalibrate().StopCalibrate();
        }

        /// <summary>
        /// 时间变化是触发更新自动校准状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="syncContext"></param>
        /// <param name="type"></param>
        /// <param name="labelStatus"></param>
        /// <param name="labelValue"></param>
        public static void OnStatusChanged(Object sender, SynchronizationContext syncContext, int type, LabelControl labelStatus, LabelControl labelValue = null)
        {
            // Returns without doing anything if the sender or the status label is missing; the
            // value label is optional.
            if (sender == null || labelStatus == null) return;

            // Notifications for a motion type other than the caller's are dropped before anything
            // is posted.
            if (MController.GetInstance().GetZeroPointCalibrate().GetMotionType() != type)
                return;


            // Post queues the delegate on the given context and returns at once, so the labels are
            // changed there and later. syncContext must not be null.
            syncContext.Post(
            delegate (Object state)
            {
                // A sender of any other type gives null, and no label changes.
                M_ZeroPointCalibrateParam param = sender as M_ZeroPointCalibrateParam;
                if (param != null && labelStatus != null)
                {
                    switch (param.i16Status)
                    {
                        // Rotating and seeking are both shown as moving. The value label is reset
                        // to the default text only when it differs.
                        case (short)EN_MOTION_BALANCE_STATUS.MOTION_ROTATING:
                        case (short)EN_MOTION_BALANCE_STATUS.MOTION_SEEKING:
                            {
                                labelStatus.Text = DTOTools.GTR("运动中...");
                                if (labelValue != null && labelValue.Text != ZeroPointCalibrateModel.DEFAULT_STATUS)
                                    labelValue.Text = ZeroPointCalibrateModel.DEFAULT_STATUS;
                                break;
                            }
                        case (short)EN_MOTION_BALANCE_STATUS.MOTION_STOP:
                            {
                                // mode starts at 0, so a failed read takes the else branch below;
                                // the failure is only logged.
                                int mode = 0;
                                int ret = M_IRC.M_OK;
                                ret = MController.GetInstance().GetZeroPointCalibrate().ReadCalibrateMode(ref mode);
                                if (ret != M_IRC.M_OK)
                                {
                                    Braneza.DralaRaLab.BLL.Log.Logger.PrintTranslatedMessage("读取校准模式失败！");
                                }
                                // In mode 2 the value label is reset. In other modes it shows the
                                // calibrated value of the current axis, but only for motion type
                                // 1. The status label shows success in every case.
                                if (mode == 2)
                                {
                                    if (labelValue != null)
                                        labelValue.Text = ZeroPointCalibrateModel.DEFAULT_STATUS;
                                }
                                else
                                {
                                    // The motion type is read again when the delegate runs, not
                                    // from the earlier check.
                                    if (MController.GetInstance().GetZeroPointCalibrate().GetMotionType() == 1)
                                    {
                                        int axisNo = MController.GetInstance().GetZeroPointCalibrate().GetCalibratingAxisNo();
                                        if (labelValue != null)
                                            labelValue.Text = MController.GetInstance().GetZeroPointCalibrate().GetCalibrateValue(axisNo).ToString();
                                    }
                                }
                                labelStatus.Text = DTOTools.GTR("成功");
                                break;
                            }
                        // These three error statuses are shown as failure. Any status not listed
                        // in this switch leaves both labels unchanged.
                        case (short)EN_MOTION_BALANCE_STATUS.BF_ERR_OTHER_THREAD_RUNNING:
                        case (short)EN_MOTION_BALANCE_STATUS.BF_VELOCITY_ERROR:
                        case (short)EN_MOTION_BALANCE_STATUS.BF_EXPECTED_ERROR:
                            {
                                labelStatus.Text = DTOTools.GTR("失败");
                                break;
                            }
                        // Shows the stopping state as stop.
                        case (short)EN_MOTION_BALANCE_STATUS.MOTION_STOPING:
                            {
                                labelStatus.Text = DTOTools.GTR("停止");
                                break;
                            }
                    }
                }
            }, null);
        }
    }
}
