/*
 * Shows one object load entry at a time in the grid, selected by index, and writes it back on
 * save. The ObjectLoadParam object is read from the current robot on first use and cached, and
 * later refreshes and selections take a part from it. The selection text is used as the index
 * directly, without the one-based conversion of the arm presenter. A selection that fails to parse
 * or load is ignored silently, and the previous entry and index stay in place.
 */
using System;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 夹持负载逻辑
    /// </summary>
    public class ObjectLoadSettingsPresenter : SimpleParamPresenter<IObjectLoadSettingsView>
    {
        #region Fields 

        public Controller Controller { get; set; }
        /// <summary>
        /// Null until the first GetParamAt call; after that it is reused without reading from the
        /// robot again.
        /// </summary>
        public ObjectLoadParam ObjectLoadParam { get; private set; } = null;
        public const int MaxIndex = 15;
        /// <summary>
        /// Index of the entry last shown without error; RefreshData shows this entry again.
        /// </summary>
        private int _selectedIndex = 0;
        private ObjectLoadParamPart _partParam = null;
        #endregion

        #region Constructors   
        /// <summary>  
        /// 初始化IPresenter的构造函数  
        /// </summary>  
        public ObjectLoadSettingsPresenter(IObjectLoadSettingsView view): base(view)
        {
            
        }

        #endregion

        #region methods

        /// <summary>
        /// 夹持界面的保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void SaveData(object sender, EventArgs e)
        {
            foreach (var item in ParameterCollect)
                item.SetParameter();
            Logger.LogTranslatedOperation("控制器参数配置->夹持负载->保存");
        }

        /// <summary>
        /// 夹持界面的刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void RefreshData(object sender, EventArgs e)
        {
            RefreshDataAt(_selectedIndex);
            View.InitWizardControl();
            Logger.LogTranslatedOperation("控制器参数配置->夹持负载->刷新");
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="index">索引</param>
        private void RefreshDataAt(int index)
        {
            // Fetched before clearing, so a failing lookup keeps the current grid contents.
            var pparam = GetParamAt(index);
            ClearParameters();
            ParameterCollect.Add(pparam);
            LoadParamToDataTable();
            View.ExpandAllGroups();
        }

        /// <summary>
        /// 获取负载
        /// </summary>
        private ParameterCollection GetParamAt(int index)
        {
            if (null == ObjectLoadParam)
            {
                var current = Controller.RobotCollect.CurrentRobot;
                ObjectLoadParam = current.GetObjectLoadParam();
                ObjectLoadParam.GetParameter();
            }
            _partParam = ObjectLoadParam.GetParamAt(index);
            return _partParam;
        }

        /// <summary>
        /// 选择索引变化事件响应函数
        /// </summary>
        /// <param name="item"></param>
        public void OnSelectIndexChanged(string item)
        {
            try
            {
                // No offset: "3" selects index 3.
                var index = int.Parse(item);
                RefreshDataAt(index);
                // Reached only if parsing and the refresh succeeded. Any exception skips this line
                // and is swallowed by the empty catch without logging.
                _selectedIndex = index;
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
