/*
 * Switches which side holds control of the controller and shows the current holder and the station
 * booking speed. Saving and the confirm handler both go through ConfirmChange, which asks the
 * controller to switch and then shows either the new holder or what the controller reports.
 * RefreshView reads the speed and the holder for display. Outside the controller settings form, a
 * waiting form covers the switch and a successful switch may close the view.
 */
using System;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class ControlAuthorityPresenter : SimpleParamPresenter<IControlAuthorityView>
    {
        /// <summary>
        /// Translated caption compared with the hosting form's caption, to tell whether the view
        /// sits inside the controller settings form.
        /// </summary>
        private static readonly string ControllerSettingsViewName = DTOTools.GTR("控制器参数设置");

        public Controller Controller { get; set; }

        public ControlAuthorityPresenter(IControlAuthorityView view) : base(view)
        {
        }

        #region 控件事件

        public override void SaveData(object sender, EventArgs e)
        {
            ConfirmChange();

            Logger.LogTranslatedOperation("控制器参数配置->系统设置->控制权限->保存");
        }

        public override void RefreshData(object sender, EventArgs e)
        {
            RefreshView();

            Logger.LogTranslatedOperation("控制器参数配置->系统设置->控制权限->刷新");
        }

        public void OnConfirmChange(object sender, EventArgs e)
        {
            ConfirmChange();
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
            RefreshData(null, null);
        }

        #endregion

        #region 处理事件

        private void ConfirmChange()
        {
            string formCaption = View.ParenFormCaption;

            if (formCaption != ControllerSettingsViewName)
                FormsManage.CreateWaitingForm(DTOTools.GTR("切换控制权"), DTOTools.GTR("正在进行中..."));

            try
            {
                var closeForm = false;
                // SetAuthority gets the selection and the speed and may set closeForm; the view
                // closes only if closeForm is true and the view is not inside the settings form.
                if (Controller.CtrlAuthority.SetAuthority(View.CtrlAuthoritySelected, ref closeForm, View.SpeedValue))
                {
                    View.CtrlAuthorityNameCurrent =
                        CtrlAuthority.CtrlAuthorityNameDict[View.CtrlAuthoritySelected];
                    if ( formCaption != ControllerSettingsViewName && closeForm )
                        View.CloseView();
                }
                else
                {
                    // On failure the selection is put back to the authority the controller
                    // actually holds.
                    View.CtrlAuthoritySelected = Controller.CtrlAuthority.GetAuthority();
                    View.CtrlAuthorityNameCurrent =
                        CtrlAuthority.CtrlAuthorityNameDict[Controller.CtrlAuthority.GetAuthority()];
                }
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedWarning("切换控制权过程出错");
                Logger.LogException(ex);
            }

            // The catch above keeps a failed switch from skipping this close of the waiting form.
            if (formCaption != ControllerSettingsViewName) FormsManage.CloseWaitingForm();
        }

        private void RefreshView()
        {
            try
            {
                // 30 stays as the shown speed when the controller does not report a booking speed.
                var stationBookSpeed = 30;        //工作站预定速度
                var speed = 0;

                if (Controller.CtrlAuthority.GetStationBookSpeed(ref speed))
                {
                    stationBookSpeed = speed;
                }
                View.SpeedValue = stationBookSpeed;

                M_CTL_AUTHORITY authority = GetAuthority();
                // Values outside TEACHPAD..CTL_NULL are shown as CTL_NULL, so the name lookup is
                // given a value within that range.
                if (authority < M_CTL_AUTHORITY.AUTHORITY_TEACHPAD || authority > M_CTL_AUTHORITY.AUTHORITY_CTL_NULL)
                {
                    authority = M_CTL_AUTHORITY.AUTHORITY_CTL_NULL;
                }

                View.CtrlAuthorityNameCurrent = CtrlAuthority.CtrlAuthorityNameDict[authority];
                View.CtrlAuthoritySelected = authority;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public M_CTL_AUTHORITY GetAuthority()
        {
            return Controller.CtrlAuthority.GetAuthority();
        }

        #endregion
    }
}
