/*
 * Shows the current model-parameter package version and model count, read from GlobalRobotLibData
 * when the view is constructed and later refreshed by posting updates to the UI thread's
 * synchronization context. The constructor takes the controller and an init callback from the
 * DocumentInfo tag, then calls that callback with the current parameter path. On load, the view
 * registers itself with UIHelper and shows the test button only in developer mode.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 机型数据管理界面
    /// </summary>
    public partial class RobotDataManagerView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        ///控制器
        /// </summary>
        public Controller Controller { get; set; }
        /// <summary>
        /// UI线程构造的上下文
        /// </summary>
        public SynchronizationContext SyncContext
        {
            get;
            private set;
        }

        public Action<string> InitSpecialVersionParamFile { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public RobotDataManagerView(DocumentInfo param)
        {
            // If the tag is not a RobotParamModel, Controller and the callback stay null, and the
            // callback call below is then skipped by the null-conditional invoke.
            if (param.Tag is RobotParamModel robotParamModel)
            {
                Controller = robotParamModel.Controller as Controller;
                InitSpecialVersionParamFile = robotParamModel.InitSpecialVersionParamFile;
            }

            InitializeComponent();

            // RefreshRobotPackageInfoByUI posts to this context, so the view must be constructed
            // on the UI thread.
            SyncContext = SynchronizationContext.Current;

            if (string.IsNullOrEmpty(GlobalRobotLibData.CurrentVersion))
            {
                //没有参数包，label控件显示如下内容
                labelCurrentVersion.Text = UITools.GTR("若要维护机型参数，请先导入机型参数包");
                labelRobotNums.Text = "0";
            }
            else
            {
                labelCurrentVersion.Text = GlobalRobotLibData.CurrentVersion;
                labelRobotNums.Text = GlobalRobotLibData.CurrentVersionRobotNums.ToString();
            }


            InitSpecialVersionParamFile?.Invoke(GlobalRobotLibData.CurrentRobotParamPath);//特殊版本参数初始化
        }

        private void RobotDataManagerView_Load(object sender, EventArgs e)
        {
            UIHelper.AddForm(this);
            this.btnTestMemory.Visible = DralaRaLabBllCore.DeveloperMode;
        }

        public void RefreshRobotPackageInfoByUI(RobotPackageModel robotPackageModel)
        {
            // Post queues the update asynchronously, so this can be called from a worker thread
            // and the labels change later on the UI thread.
            SyncContext.Post(UpdateVersionText, robotPackageModel);
        }

        //切换机型时，更新界面显示机型版本号信息
        public void UpdateVersionText(object state)
        {
            RobotPackageModel robotPackageModel = state as RobotPackageModel;

            // A null or non-RobotPackageModel state makes both texts null, which clears the
            // labels.
            labelCurrentVersion.Text = robotPackageModel?.Version;
            labelRobotNums.Text = robotPackageModel?.RobotNums.ToString();
        }

        private void btnTestMemory_Click(object sender, EventArgs e)
        {
            try
            {
                Dictionary<string, byte[]> dic = new Dictionary<string, byte[]>();
                for (int i = 0; i < 1000; i++)
                {
                    var guid = Guid.NewGuid().ToString();
                    // Each buffer is 1 MiB, so the loop holds about 1000 MiB until the local
                    // dictionary goes out of scope.
                    byte[] buffer = new byte[1048576];
                    dic.Add(guid, buffer);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
