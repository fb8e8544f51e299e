/*
 * Loads the axis parameters of the current robot into the parameter grid on refresh and writes
 * every loaded collection back on save. Nothing is cached: each refresh asks the current robot for
 * a new axis parameter object and reads its values.
 */
using System;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.ControllerManager.Parameters.AxisParameter;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 轴参数设定逻辑处理
    /// </summary>
    public class AxisParamSettingsPresenter : SimpleParamPresenter<IAxisParamSettingsView>
    {
        #region Fields  
        public Controller Controller { get; set; }
        #endregion


        #region Constructors   
        /// <summary>  
        /// 初始化IAxisParamSettingsView的构造函数  
        /// </summary>  
        public AxisParamSettingsPresenter(IAxisParamSettingsView view): base(view)
        {
            
        }
        #endregion

        #region methods
        /// <summary>
        /// 轴参数设定界面的保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void SaveData(object sender, EventArgs e)
        {
            // Writes back each collection added by the last RefreshData.
            foreach (var item in ParameterCollect)
                item.SetParameter();
            Logger.LogTranslatedOperation("控制器参数配置->运动参数->轴参数设置->保存");
        }

        /// <summary>
        /// 轴参数设定界面的刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void RefreshData(object sender, EventArgs e)
        {
            // The grid is cleared first, so when the robot returns no axis parameter, the grid
            // ends up empty instead of showing the previous values.
            ClearParameters();
            var current = Controller.RobotCollect.CurrentRobot;
            AxisParameter param = current.GetAxisParameter();
            // A null axis parameter is neither read nor added to the collection.
            if (null != param)
            {
                param.GetParameter();
                ParameterCollect.Add(param);
            }
            // Runs even when nothing was added, so the data table is rebuilt to match the cleared
            // collection.
            LoadParamToDataTable();
            Logger.LogTranslatedOperation("控制器参数配置->运动参数->轴参数设置->刷新");
        }

        #endregion
    }
}
