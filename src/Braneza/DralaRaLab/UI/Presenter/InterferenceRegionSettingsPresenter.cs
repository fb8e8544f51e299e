/*
 * Edits one interference area of the current robot at a time. The selected area number is kept in
 * mAreaIndex, so a plain refresh reloads the same area. The loaded area's collection is kept in
 * mParamPart, which recording a point and clearing data change in place before redisplaying.
 * Because mParamPart starts null, those two handlers need an area to have been loaded first.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using System;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class InterferenceRegionSettingsPresenter : SimpleParamPresenter<IInterferenceRegionSettingsView>
    {
        private int mAreaIndex = 0;
        private InterferenceRegionPart mParamPart = null;

        public Controller Controller { get; set; }

        public InterferenceRegionSettingsPresenter(IInterferenceRegionSettingsView view) : base(view)
        {
        }

        #region 控件事件

        public override void SaveData(object sender, EventArgs e)
        {
            foreach (var paramCollection in ParameterCollect)
            {
                paramCollection.SetParameter();
            }

            Logger.LogTranslatedOperation("控制器参数配置->工作空间->干涉区设置->保存");
        }

        public override void RefreshData(object sender, EventArgs e)
        {
            RefreshDataAt(mAreaIndex);
            Logger.LogTranslatedOperation("控制器参数配置->工作空间->干涉区设置->刷新");
        }

        /// <summary>
        /// 刷新指定的干涉区号的数据
        /// </summary>
        /// <param name="areaIndex"></param>
        private void RefreshDataAt(int areaIndex)
        {
            ClearParameters();
            var paramCollect = GetParameterAt(areaIndex);
            ParameterCollect.Add(paramCollect);
            LoadParamToDataTable();

            View.ExpandAllGroups();
        }

        /// <summary>
        /// 获取指定的干涉区号的数据
        /// </summary>
        /// <param name="index"></param>
        public ParameterCollection GetParameterAt(int index)
        {
            var usedRobot = Controller.RobotCollect.CurrentRobot;
            var interferenceArea = usedRobot.GetInterferenceRegionParam();
            // Every call reads all areas from the controller, and only the one at index is kept
            // and shown.
            interferenceArea.GetParameter();
            mParamPart = interferenceArea.GetParamAt(index);
            return mParamPart;
        }

        /// <summary>
        /// 干涉区选择Index变化事件
        /// </summary>
        /// <param name="index"></param>
        public void OnSelectIndexChanged(int index)
        {
            //刷新数据
            mAreaIndex = index;
            RefreshDataAt(mAreaIndex);
        }

        /// <summary>
        /// 记录点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnRecordPoint(object sender, ObjectEventArgs e)
        {
            // Nothing is recorded unless ConfirmEditable(true) returns true.
            if (!Controller.ConfirmEditable(true))
                return;
            // The event carries the point number as a boxed int; an argument of any other type
            // makes this cast throw.
            var pointIndex = (int)e.ObjArg;
            mParamPart.RecordPoint(pointIndex);
            // The grid is rebuilt from mParamPart itself rather than re-read from the controller,
            // so the recorded values show before they are saved.
            ClearParameters();
            ParameterCollect.Add(mParamPart);
            LoadParamToDataTable();
            View.ExpandAllGroups();
        }

        /// <summary>
        /// 清空数据点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnClearData(object sender, EventArgs e)
        {
            // Clearing has no editability check, unlike recording.
            mParamPart.ClearData();
            ClearParameters();
            ParameterCollect.Add(mParamPart);
            LoadParamToDataTable();

            View.ExpandAllGroups();
        }

        #endregion
    }
}
