/*
 * Loads the current robot's teach parameters into the grid on refresh and writes each loaded
 * collection back on save. The parameter object is requested from the current robot again on every
 * refresh, with no caching and no check before saving.
 */
using System;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 示教参数界面
    /// </summary>
    public class TeachParamSettingsPresenter: SimpleParamPresenter<ITeachParamSettingsView>
    {
        #region Fields  
        public Controller Controller { get; set; }
        #endregion

        #region Constructors  

        /// <summary>  
        /// 初始化IPresenter的构造函数  
        /// </summary>  
        public TeachParamSettingsPresenter(ITeachParamSettingsView view): base(view)
        {
            
        }
        #endregion

        /// <summary>
        /// 示教参数界面的保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void SaveData(object sender, EventArgs e)
        {
            // Writes back each collection added by the last refresh.
            foreach (var item in ParameterCollect)
                item.SetParameter();
            Logger.LogTranslatedOperation("控制器参数配置->运动参数->示教参数设置->保存");
        }

        /// <summary>
        /// 示教参数界面的刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void RefreshData(object sender, EventArgs e)
        {
            // Clearing first means a refresh never mixes old and new collections.
            ClearParameters();
            ParameterCollect.Add(GetTeachParameter());
            LoadParamToDataTable();
            Logger.LogTranslatedOperation("控制器参数配置->运动参数->示教参数设置->刷新");
        }

        /// <summary>
        /// 获取当前的示教参数
        /// </summary>
        /// <returns>示教参数</returns>
        public ParameterCollection GetTeachParameter()
        {
            // When the robot returns no teach parameter, null is returned without reading
            // anything, and RefreshData adds it as it is.
            ParameterCollection retValue = null;
            var current = Controller.RobotCollect.CurrentRobot;
            var param = current.GetTeachParameter();
            if (null != param)
                param.GetParameter();
            retValue = param;
            return retValue;
        }
    }
}
