/*
 * Shows the arm load parameters of one arm at a time in the parameter grid and writes them back on
 * save. The full arm load object is read from the current robot once, on first use, and cached;
 * after that, each refresh or selection only picks one part of it by index. RefreshData reuses the
 * index of the arm last selected without error. OnSelectItemChanged turns the one-based selection
 * text into that zero-based index. SaveData writes every collection currently in the grid, which
 * is the one part for the selected arm.
 */
using System;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 机械臂负载设定逻辑类
    /// </summary>
    public abstract class ArmLoadSettingsPresenter: SimpleParamPresenter<IArmLoadSettingsView>
    {
        #region Fields  
        public Controller Controller { get; set; }
        /// <summary>
        /// Stays null until the first GetParameterAt call. After that it is reused, so later
        /// refreshes select parts from the values read at that first call.
        /// </summary>
        public ArmLoadParam ArmLoadParam { get; private set; } = null;
        /// <summary>
        /// Zero-based index of the arm last shown without error; it starts at the first arm.
        /// </summary>
        private int _armIndex = 0;
        private ArmLoadParamPart _part = null;

        #endregion

        #region Constructors 
        /// <summary>  
        /// 初始化IPresenter的构造函数  
        /// </summary>  
        public ArmLoadSettingsPresenter(IArmLoadSettingsView view): base(view)
        {
         
        }
        #endregion

        #region methods
        /// <summary>
        /// 机械臂负载界面的保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void SaveData(object sender, EventArgs e)
        {
            foreach (var item in ParameterCollect)
                item.SetParameter();
            Logger.LogTranslatedOperation("控制器参数配置->机械臂设置->臂上负载->保存");
        }

        /// <summary>
        /// 机械臂负载界面的刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void RefreshData(object sender, EventArgs e)
        {
            RefreshDataAt(_armIndex);
            View.InitWizardControl();
            Logger.LogTranslatedOperation("控制器参数配置->机械臂设置->臂上负载->刷新");
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="index">索引</param>
        private void RefreshDataAt(int index)
        {
            // The part is fetched before the grid is cleared, so if fetching throws, the grid
            // keeps showing the previous arm.
            var pparam = GetParameterAt(index);
            ClearParameters();
            ParameterCollect.Add(pparam);
            LoadParamToDataTable();
            View.ExpandAllGroups();
        }

         /// <summary>
        /// 获取指定索引的参数
        /// </summary>
        public ParameterCollection GetParameterAt(int index)
        {
            if (null == ArmLoadParam)
            {
                var current = Controller.RobotCollect.CurrentRobot;
                ArmLoadParam = current.GetArmLoadParam();
                ArmLoadParam.GetParameter();
            }
            // The chosen part is also kept in _part. After RefreshDataAt it is the only collection
            // the grid holds.
            _part = ArmLoadParam.GetParamAt(index);
            return _part;
        }

        /// <summary>
        /// 选择索引变化事件响应函数
        /// </summary>
        /// <param name="item"></param>
        public void OnSelectItemChanged(string item)
        {
            try
            {
                // The selection text is one-based: "2" becomes index 1.
                var index = int.Parse(item) - 1;
                RefreshDataAt(index);
                // Set only after the refresh succeeded. A parse or lookup error skips this and the
                // image update, is logged, and leaves the previous index for RefreshData.
                _armIndex = index;

                var image = ArmLoadParam.Image(_armIndex);
                View.ShowImage(image);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        #endregion
    }
}
