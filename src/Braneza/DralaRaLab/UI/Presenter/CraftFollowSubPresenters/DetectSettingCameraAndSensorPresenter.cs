/*
 * Edits the camera and sensor trigger settings for detection that uses both. OnViewLoad caches
 * CraftFollow and hands the view both the linear and the circular picture. OnRefreshData selects
 * the picture by belt type, computes _isSlaveOn and copies the camera, sensor and IO hold values
 * into the view. OnSaveData writes these values back, casting several of them to short, then
 * writes the config file and the camera-and-sensor parameter page. _isInitialized and _isSaved
 * gate edits and saving in the same way as on the other settings pages.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;
using System;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;

namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters
{
    public class DetectSettingCameraAndSensorPresenter : Presenter<IDetectSettingCameraAndSensorPage>
    {
        #region 属性
        /// <summary>
        /// 工作示教器
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// 单例指针。语法糖，获取传送带功能单例
        /// </summary>
        private CraftFollow CraftFollow { get; set; }
        #endregion

        #region 成员变量
        /// <summary>
        /// 设置是否初始化，初始化后状态变量改为false
        /// </summary>
        private bool _isInitialized;

        /// <summary>
        /// 设置保存标志，保存后状态变量为true
        /// </summary>
        private bool _isSaved = true;

        /// <summary>
        /// 工具监控之从站开启
        /// </summary>
        private bool _isSlaveOn = false;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="view">传送带相机和传感器共用页面</param>
        public DetectSettingCameraAndSensorPresenter(IDetectSettingCameraAndSensorPage view) : base(view)
        {

        }
        #endregion

        #region 公开事件
        /// <summary>
        /// 界面加载响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnViewLoad(object sender, EventArgs e)
        {
            // CraftFollow is assigned only here, so this must run before any other handler.
            CraftFollow = Controller.CraftManager.CraftFollow;
            //设置图片显示
            View.SetImage(ImageHelper.CraftFollowSensorAndCameraDetectForLine, ImageHelper.CraftFollowSensorAndCAmeraDetectForCircle);
        }

        /// <summary>
        /// 刷新数据事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnRefreshData(object sender, EventArgs e)
        {
            // The flag is cleared so that change events raised while the view fields are filled do
            // not mark the page unsaved.
            _isInitialized = false;
            // _isSlaveOn is true only when IsVaild is set and the device type is Master; it is
            // recomputed only here.
            if (CraftFollow.IsVaild && CraftFollow.DeviceType == (short)BLL.ControllerManager.CraftFollow.DeviceTypes.Master)
            {
                _isSlaveOn = true;
            }
            else
            {
                _isSlaveOn = false;
            }
            // Chooses between the two pictures handed over in OnViewLoad, using the stored belt
            // type.
            View.ShowImage(CraftFollow.BeltType);
            // BeltType is only displayed on this page; OnSaveData does not write it back.
            View.BeltType = CraftFollow.BeltType;
            View.CameraDataType = CraftFollow.CameraDataType;
            View.CameraDelayDist = CraftFollow.CameraDelayDist;
            View.CameraDONo = CraftFollow.CameraTriggerDoNum;
            View.CameraRepDetectDist = CraftFollow.CameraRepDetectDist;
            View.CameraTriggerType = CraftFollow.CameraTriggerEdge;
            View.SensorDINo = CraftFollow.SensorTriggerDiId;
            View.SensorRepRejectDist = CraftFollow.SensorRepRejectDist;
            View.SensorTriggerType = CraftFollow.SensorTriggerEdge;
            View.IOHoldTime = CraftFollow.IOHoldTime;
            _isInitialized = true;
        }

        /// <summary>
        /// 保存按钮事件处理
        /// </summary>
        /// <param name="sender">调用保存按钮的对象</param>
        /// <param name="e"></param>
        public void OnSaveData(object sender, EventArgs e)
        {
            // sender must be a bool array with at least two entries; any other sender throws.
            bool alterDlg = ((bool[])sender)[0];        // 是否询问，如保存后关闭后的保存
            bool isModify = ((bool[])sender)[1];        // 参数是否有修改 
            // Answering No marks the page saved and returns without writing. When there is nothing
            // to ask, an already saved page is rewritten only when alterDlg is true.
            if (isModify && !_isSaved)
            {
                DialogResult ret = DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("当前页面数据存在修改，是否保存？"),
                    DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (ret == DialogResult.No)
                {
                    _isSaved = true;
                    return;
                }
            }
            if (_isSaved && !alterDlg) return;
            CraftFollow.CameraDataType = View.CameraDataType;
            CraftFollow.CameraDelayDist = View.CameraDelayDist;
            // The DO number, both trigger edges and the DI number are cast to short before they
            // are stored.
            CraftFollow.CameraTriggerDoNum = (short)View.CameraDONo;
            CraftFollow.CameraRepDetectDist = View.CameraRepDetectDist;
            CraftFollow.CameraTriggerEdge = (short)View.CameraTriggerType;
            CraftFollow.SensorTriggerDiId = (short)View.SensorDINo;
            CraftFollow.SensorRepRejectDist = View.SensorRepRejectDist;
            CraftFollow.SensorTriggerEdge = (short)View.SensorTriggerType;
            CraftFollow.IOHoldTime = View.IOHoldTime;

            //参数写入配置文件
            CraftFollow.WriteFollowCraftCfgToFile(true);
            // The parameter page is written after the config file; _isSaved is set only after both
            // calls.
            CraftFollow.WriteParaPageCameraAndSensorSetting(); //写参数包

            _isSaved = true;
        }

        /// <summary>
        /// 界面修改响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnSettingsChanged(object sender, EventArgs e)
        {
            // Only edits made after OnRefreshData has finished mark the page unsaved.
            if (_isInitialized) _isSaved = false;
        }
        #endregion

        #region 查询接口
        /// <summary>
        /// 判断从站是否绑定
        /// </summary>
        /// <returns></returns>
        public bool GetIsSlaveOn()
        {
            // Returns the state computed at the last OnRefreshData.
            return _isSlaveOn;
        }
        /// <summary>
        /// 查询当前项目是否工程师权限
        /// </summary>
        public bool Authority
        {
            // Reads the permission through Controller on each access.
            get { return Controller.CraftManager.CraftFollow.CheckAuthority(); }
        }

        /// <summary>
        /// 判断从站是否有管控新和即时监控
        /// </summary>
        /// <returns></returns>
        public bool GetIsMasterAndSlaveVaild()
        {
            // Returns IsVaild live, unlike GetIsSlaveOn, which reports the value cached at
            // refresh.
            return CraftFollow.IsVaild;
        }
        #endregion
    }
}
