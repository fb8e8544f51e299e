/*
 * Edits the camera trigger settings: DO number, trigger edge, shot distance, repeat-detection
 * distance, data type and IO hold time. OnViewLoad caches CraftFollow, OnRefreshData copies the
 * stored values into the view, and OnSaveData copies them back and writes the config file and the
 * camera base parameter page. Every one of these fields except the shot distance is also written
 * by the camera-and-sensor page, so the page that saves last decides the stored value.
 * _isInitialized and _isSaved gate edits and saving as on the other settings pages.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;
using System;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters
{
    public class DetectSettingCameraBaseSettingPresenter : Presenter<IDetectSettingCameraBaseSettingPage>
    {
        #region 属性
        /// <summary>
        /// 工作示教器
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// 传送带功能语法糖，希望等同于指针
        /// </summary>
        private CraftFollow CraftFollow { get; set; }

        /// <summary>
        /// 初始化标志
        /// </summary>
        private bool _isInitialized;

        /// <summary>
        /// 保存参数标志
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
        /// <param name="view">相机基本设置界面</param>
        public DetectSettingCameraBaseSettingPresenter(IDetectSettingCameraBaseSettingPage view) : base(view)
        {

        }
        #endregion

        #region 公开事件
        /// <summary>
        /// 界面加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnViewLoad(object sender, EventArgs e)
        {
            // CraftFollow is assigned only here, so this must run before any other handler.
            CraftFollow = Controller.CraftManager.CraftFollow;
        }

        /// <summary>
        /// 刷新数据事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnRefreshData(object sender, EventArgs e)
        {
            // The labels are set from the belt and detection types before the flag is cleared and
            // the fields are filled.
            View.SetLabelShow(CraftFollow.BeltType, CraftFollow.DetectType);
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
            // The view names differ from the stored ones: TrigLength maps to CameraShotDist, and
            // ObjRepeatRemoveLength maps to CameraRepDetectDist.
            View.DoNum = CraftFollow.CameraTriggerDoNum;
            View.TrigLength = CraftFollow.CameraShotDist;
            View.ObjRepeatRemoveLength = CraftFollow.CameraRepDetectDist;
            View.VisionDataType = CraftFollow.CameraDataType;
            View.TrigSignalType = CraftFollow.CameraTriggerEdge;
            View.IOHoldTime = CraftFollow.IOHoldTime;
            _isInitialized = true;
        }

        /// <summary>
        /// 保存按钮
        /// </summary>
        /// <param name="sender"></param>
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
            // The DO number and the trigger signal type are cast to short before they are stored.
            CraftFollow.CameraTriggerDoNum = (short)View.DoNum;
            CraftFollow.CameraTriggerEdge = (short)View.TrigSignalType;
            CraftFollow.CameraShotDist = View.TrigLength;
            CraftFollow.CameraRepDetectDist = View.ObjRepeatRemoveLength;
            CraftFollow.CameraDataType = View.VisionDataType;
            CraftFollow.IOHoldTime = View.IOHoldTime;
            //参数写入配置文件
            CraftFollow.WriteFollowCraftCfgToFile(true);
            // The camera base parameter page is written after the config file; _isSaved is set
            // only after both calls.
            CraftFollow.WriteParaPageDetectSettingCameraBaseSetting();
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
