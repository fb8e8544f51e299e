/*
 * Shows one tool load entry at a time in the grid, selected by index, and writes it back on save.
 * The ToolLoadParam object is read from the current robot on first use and cached, and each
 * refresh or selection takes a part from it. The selection text is used as the index without any
 * offset. RefreshData shows the last index selected without error again.
 */
using System;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 工具负载设定逻辑
    /// </summary>
    public class ToolLoadSettingsPresenter : SimpleParamPresenter<IToolLoadSettingsView>
    {
        #region Fields   
        public Controller Controller { get; set; }
        /// <summary>
        /// Null until the first GetParamAt call; after that it is reused without reading from the
        /// robot again.
        /// </summary>
        public ToolLoadParam ToolLoadParam { get; private set; } = null;
        public const int IndexMax = 15;
        /// <summary>
        /// Index of the entry last shown without error; it starts at 0.
        /// </summary>
        private int _selectIndex = 0;
        private ToolLoadParamPart _partParam = null;
        #endregion
        #region Constructors   
        /// <summary>  
        /// 初始化IPresenter的构造函数  
        /// </summary>  
        public ToolLoadSettingsPresenter(IToolLoadSettingsView view): base(view)
        {
        }
        #endregion
        #region methods
        /// <summary>
        /// 工具负载界面的保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void SaveData(object sender, EventArgs e)
        {
            foreach (var item in ParameterCollect)
                item.SetParameter();
            Logger.LogTranslatedOperation("控制器参数配置->工具负载->保存");
        }
        
        /// <summary>
        /// 工具界面的刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void RefreshData(object sender, EventArgs e)
        {
            RefreshDataAt(_selectIndex);
            View.InitWizardControl();
            Logger.LogTranslatedOperation("控制器参数配置->工具负载->刷新");
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="index">索引</param>
        private void RefreshDataAt(int index)
        {
            // Fetched before clearing, so a failing lookup leaves the grid unchanged.
            var pparam = GetParamAt(index);
            ClearParameters();
            ParameterCollect.Add(pparam);
            LoadParamToDataTable();
            View.ExpandAllGroups();
        }

        /// <summary>
        /// 获取工具负载
        /// </summary>
        private ParameterCollection GetParamAt(int index)
        {
            if (null == ToolLoadParam)
            {
                var current = Controller.RobotCollect.CurrentRobot;
                ToolLoadParam = current.GeToolLoadParam();
                ToolLoadParam.GetParameter();
            }
            _partParam = ToolLoadParam.GetParamAt(index);
            return _partParam;
        }
        
        /// <summary>
        /// 选择索引变化事件响应函数
        /// </summary>
        /// <param name="item"></param>
        public void OnSelectIndexChanged(string item)
        {
            // No offset: "0" selects index 0. There is no try block, so a non-numeric item makes
            // int.Parse throw to the caller. _selectIndex is updated only after the refresh has
            // succeeded.
            var index = int.Parse(item);
            RefreshDataAt(index);
            _selectIndex = index;
        }
        #endregion
    }
}
