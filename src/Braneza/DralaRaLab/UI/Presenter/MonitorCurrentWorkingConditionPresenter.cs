using System;
using System.Data;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using Controller = Braneza.DralaRaLab.BLL.ControllerManager.Controller;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Working condition monitor (Monitor -> 工况监控): per axis the average load ratio, and the
    /// present and the highest recorded motor current, as the controller reports them.
    /// </summary>
    public class MonitorCurrentWorkingConditionPresenter : Presenter<IMonitorCurrentWorkingConditionView>, IViewShowRefresh
    {
        public static readonly string AxisName = DTOTools.GTR("轴");
        public static readonly string AvgLoadRatioName = DTOTools.GTR("平均负载率");
        public static readonly string CurCurrentName = DTOTools.GTR("当前电流值");
        public static readonly string MaxCurrentName = DTOTools.GTR("历史最大电流值");

        public Controller Controller { get; set; }

        /// <summary>
        /// One row per axis: the average load ratio.
        /// </summary>
        public DataTable LoadRatioDt { get; private set; }

        /// <summary>
        /// One row per axis: the present and the highest recorded current.
        /// </summary>
        public DataTable CurrentDt { get; private set; }

        public MonitorCurrentWorkingConditionPresenter(IMonitorCurrentWorkingConditionView view) : base(view)
        {
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
            InitDts();
            View.InitialControls();
            RefreshData();
            AddShowRefresh(this);
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            RemoveShowRefresh(this);
        }

        public void OnRefreshData(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void InitDts()
        {
            LoadRatioDt = new DataTable();
            LoadRatioDt.Columns.Add(AxisName, typeof(string));
            LoadRatioDt.Columns.Add(AvgLoadRatioName, typeof(double));
            CurrentDt = new DataTable();
            CurrentDt.Columns.Add(AxisName, typeof(string));
            CurrentDt.Columns.Add(CurCurrentName, typeof(double));
            CurrentDt.Columns.Add(MaxCurrentName, typeof(double));
        }

        /// <summary>
        /// Reads the three per-axis values and rebuilds both tables; nothing is shown while the
        /// controller is not connected or a read fails.
        /// </summary>
        private void RefreshData()
        {
            LoadRatioDt.Rows.Clear();
            CurrentDt.Rows.Clear();
            if (Controller != null && Controller.IsConnected())
            {
                var loadRatio = new double[8];
                var current = new double[8];
                var maxCurrent = new double[8];
                var service = new DataSerManage();
                if (service.MReadActLoadrate(ref loadRatio) == 0
                    && service.MReadActCurrent(ref current) == 0
                    && service.MReadHisMaxCurrent(ref maxCurrent) == 0)
                {
                    int axisCount = Math.Min(Controller.AxisCount, loadRatio.Length);
                    for (int i = 0; i < axisCount; i++)
                    {
                        string axis = "J" + (i + 1);
                        LoadRatioDt.Rows.Add(axis, loadRatio[i]);
                        CurrentDt.Rows.Add(axis, current[i], maxCurrent[i]);
                    }
                }
            }
            View.RefreshDataOnView(LoadRatioDt, CurrentDt);
        }
    }
}
