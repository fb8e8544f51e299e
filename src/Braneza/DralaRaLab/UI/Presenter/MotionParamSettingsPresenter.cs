/*
 * Loads the current robot's run parameters into the grid and writes them back only after a
 * consistency check. Before each collection is saved, isParamReasonable pairs the maximum joint
 * acceleration values with the maximum joint speed values in the order they appear. It rejects the
 * save if any acceleration is lower than its paired speed. The result is also stored in
 * GlobalRobotLibData.IsSaveParamToController.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 运行参数逻辑类
    /// </summary>
    public class MotionParamSettingsPresenter : SimpleParamPresenter<IMotionParamSettingsView>
    {
        #region Fields  
        public Controller Controller { get; set; }
        #endregion

        #region Constructors  
        /// <summary>  
        /// 初始化IMotionParamSettingsView的构造函数  
        /// </summary>  
        public MotionParamSettingsPresenter(IMotionParamSettingsView view): base(view)
        {
            
        }
        #endregion

        #region methods
        /// <summary>
        /// 运行参数界面的保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void SaveData(object sender, EventArgs e)
        {
            // Collections are checked and saved one at a time. If a later one fails, the ones
            // before it have already been written and the flag ends false.
            foreach (ParameterCollection collect in ParameterCollect)
            {
                if (!isParamReasonable(collect))
                {
                    GlobalRobotLibData.IsSaveParamToController = false;
                    // Returning here also skips the operation log.
                    return;
                }
                else
                {
                    GlobalRobotLibData.IsSaveParamToController = true;
                }
                collect.SetParameter();
            }
            Logger.LogTranslatedOperation("控制器参数配置->运动参数->运行参数设置->保存");
        }

        /// <summary>
        /// 运行参数界面的刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void RefreshData(object sender, EventArgs e)
        {
            ClearParameters();
            ParameterCollect.Add(GetRunVelocityParam());
            LoadParamToDataTable();
            Logger.LogTranslatedOperation("控制器参数配置->运动参数->运行参数设置->刷新");
        }

        /// <summary>
        /// 获取当前的运行参数
        /// </summary>
        /// <returns>运行参数</returns>
        public ParameterCollection GetRunVelocityParam()
        {
            ParameterCollection retValue = null;
            var current = Controller.RobotCollect.CurrentRobot;
            var param = current.GetRunParameter();
            // A null run parameter is returned as null, and RefreshData still adds it.
            if (null != param)
                param.GetParameter();
            retValue = param;
            return retValue;
        }

        /// <summary>
        /// 判断参数是否合理
        /// </summary>
        /// <param name="collect"></param>
        /// <returns></returns>
        private bool isParamReasonable(ParameterCollection collect)
        {
            // Values are matched by position in these lists, not by axis name.
            List<double> listMaxSpeed = new List<double>();
            List<double> listMaxAcceleration = new List<double>();
            foreach (Parameter item in collect.ParameterList)
            {
                // Group names are compared after translation through GTR, so both sides use the
                // current language.
                if (item.GroupLevelNameB == "最大允许关节加速度".GTR())
                {
                    listMaxAcceleration.Add(Convert.ToDouble(item.Value));
                }
                if (item.GroupLevelNameB == "最大允许关节速度".GTR())
                {
                    listMaxSpeed.Add(Convert.ToDouble(item.Value));
                }
            }
            // Only indexes present in both lists are compared, and extra entries in the longer
            // list are ignored. Example: accelerations 300, 150 and speeds 200, 180 pass at index
            // 0 and fail at index 1, because 150 < 180.
            for (int i = 0; i < listMaxAcceleration.Count; i++)
            {
                if (listMaxSpeed.Count > i && listMaxAcceleration[i] < listMaxSpeed[i])
                {
                    // Only the first failing pair is reported.
                    CommFunClass.ShowDialogOK("请确保设置的最大允许关节加速度不小于最大允许关节速度！".GTR(), "错误".GTR(), MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }
        #endregion
    }
}
