using System;
using Braneza.DralaRaLab.UI.Presenter;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using System.Drawing;
using MelraLia;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public class ToolSettingsSubView : DevExpress.XtraEditors.XtraUserControl
    {
        #region 界面参数

        public ToolSettingsToolView _panelTool = new ToolSettingsToolView();
        public ToolSettingsLoadIdetifyView _panelLoadIdetify = new ToolSettingsLoadIdetifyView();
        public ToolSettingsCalibrationView _panelCalib = new ToolSettingsCalibrationView();
        internal IDCalibFinishView _panelIDCalibFinish = new IDCalibFinishView();
        internal IDCalibOngoningView _panelIDCalibOngoning = new IDCalibOngoningView();
        public IDCalibrateView _panelIDCalibrate = new IDCalibrateView();
        public IDidentifyFinishView _panelIDidentifyFinish = new IDidentifyFinishView();
        public IDidentifyOngoingView _panelIDidentifyOngoing = new IDidentifyOngoingView();
        public IDidentifyView _panelIDidentify = new IDidentifyView();
        public IDMassSetView _panelIDMassSet = new IDMassSetView();
        public IDTrajectoryInfoView _panelIDTrajectoryInfo = new IDTrajectoryInfoView();
        public IDidentifyV4R24C3View _panelIDidentifyV4R24C3 = new IDidentifyV4R24C3View();

        #endregion

        #region 成员变量
        private bool _isSaved = true;   //切换工具页面时，保存标识
        private int _lastToolID;        //最近一次工具
        private bool _isRefreshing = false; //正在刷新
        private bool _isExistCalibData = false;  //是否已加载标定点数据
        private bool _isCalibPointDataModified = false;  //是否已修改标定点数据
        private bool _isCalibSucess = false;    //是否标定成功
        private bool _isCalibResultApply = true;   //是否应用标定结果

        private bool _isNewerThan24C3 = false; //控制器版本是否高于24C3
        private bool _isNewerThan24C4 = false; //控制器版本是否高于24C4
        private double _traj2Speed = 30;  //第二条轨迹速度
        private double _traj3Speed = 100;  //第三条轨迹速度
        private bool _speed2IsCheck = false; //第二条轨迹是否选中
        private bool _speed3IsCheck = false; //第三条轨迹是否选中
        private int _identifyCurPage = 0;
        private System.Windows.Forms.Timer _timer;
        private short _endIdentifyFlag = 4;  //真正有用的停止原点
        private bool _saveIdentifyResuleFlag = true; //是否保存辨识结果
        private byte _curEditTrajNo = 0;  //当前编辑的轨迹编号
        private bool _thirdTrajIsEdit = false;  //第三条轨迹是否编辑过

        /// <summary>
        /// 每次切换工具时用于控制，确保不会错误触发事件
        /// </summary>
        private bool _isPageEdit = true;

        private System.ComponentModel.IContainer components = null;
        private InoPanelControl panelMain;

        #endregion

        #region 属性

        /// <summary>
        /// 辨识页面等待文本
        /// </summary>
        private string calibratingMsg = UITools.GTR("空载校准中");


        private string identificatingMsg = UITools.GTR("负载辨识中");

        /// <summary>
        /// Presenter
        /// </summary>
        public ToolSettingsPresenter Presenter { get; set; }

        /// <summary>
        /// 工具选择数据
        /// </summary>
        public M_ToolData ToolData
        {
            get
            {
                M_ToolData toolData = new M_ToolData();
                toolData.RobHold = RobHold;
                toolData.TFrame = ToolFrame;
                toolData.TLoad = ToolLoad;
                return toolData;
            }
            set
            {
                _isRefreshing = true;
                RobHold = value.RobHold;
                ToolFrame = value.TFrame;
                ToolLoad = value.TLoad;
                _isRefreshing = false;
            }
        }

        /// <summary>
        /// 标定方式选择数据
        /// </summary>
        public MToolCalibMethod CalibMethod
        {
            get
            {
                MToolCalibMethod calibMethod = MToolCalibMethod.ROB_HOLD_TOOL_3TCP;

                foreach (MToolCalibMethod enumObj in Enum.GetValues(typeof(MToolCalibMethod)))
                {
                    if (Presenter.MTool.CalibMethodNameSearch(enumObj).Equals(_panelCalib.combCalibMethod.Text))
                        calibMethod = enumObj;
                }
                return calibMethod;
            }
            set
            {
                _panelCalib.combCalibMethod.SelectedItem = Presenter.MTool.CalibMethodNameSearch(value);
            }
        }

        /// <summary>
        /// 工具标定按钮是否显示
        /// </summary>
        public bool ButtonVisable
        {
            get
            {
                return _panelTool.Visible;
            }
        }

        /// <summary>
        /// 工具ID
        /// </summary>
        public int ToolId
        {
            get
            {
                int id = 0;
                foreach (MToolId enumObj in Enum.GetValues(typeof(MToolId)))
                {
                    if (Presenter.MTool.ToolIdNameSearch(enumObj).Equals(_panelTool.combTool.Text))
                        id = (int)enumObj;
                }
                return id;
            }
        }

        /// <summary>
        /// 保持类型
        /// </summary>
        public bool RobHold
        {
            get
            {
                return _panelTool.switchRobHold.IsOn;
            }
            set
            {
                _panelTool.switchRobHold.IsOn = value;
            }
        }

        /// <summary>
        /// 工具框架
        /// </summary>
        public M_Pose ToolFrame
        {
            get
            {
                M_Pose pose = new M_Pose();
                try
                {
                    UITools.GetPosEditValue(_panelTool.txtTFrame, ref pose);
                }
                catch (Exception)
                {
                }
                return pose;
            }
            set
            {
                UITools.SetPosEditValue(_panelTool.txtTFrame, value);
            }
        }

        /// <summary>
        /// 工具负载
        /// </summary>
        public M_LoadData ToolLoad
        {
            get
            {
                M_LoadData loadData = new M_LoadData();
                loadData.mass = Convert.ToDouble(_panelTool.txtTLoadMass.Text);
                UITools.GetPosEditValue(_panelTool.ToolLoadEdit, ref loadData);
                return loadData;
            }
            set
            {
                _panelTool.txtTLoadMass.Text = string.Format("{0:F3}", value.mass);
                UITools.SetPosEditValue(_panelTool.ToolLoadEdit, value);
            }
        }

        /// <summary>
        /// 工具负载重量
        /// </summary>
        public double TLoadMass
        {
            get
            {
                return Convert.ToDouble(_panelTool.txtTLoadMass.Text);
            }
            set
            {
                _panelTool.txtTLoadMass.Text = string.Format("{0:F3}", value);
            }
        }

        /// <summary>
        /// 执行指令索引
        /// </summary>
        public int ExcuteMoveType
        {
            get
            {
                int excuteMoveType = (int)MMoveType.MOVJ;

                foreach (MMoveType enumObj in Enum.GetValues(typeof(MMoveType)))
                {
                    if (Presenter.MTool.ToolExcuteMoveTypeNameSearch(enumObj).Equals(_panelCalib.combCalibPointMoveCmd.Text))
                        excuteMoveType = (int)enumObj;
                }
                return excuteMoveType;
            }
        }

        /// <summary>
        /// LH
        /// </summary>
        public double LH
        {
            get
            {
                if (string.IsNullOrEmpty(_panelCalib.text_LH.Text))
                    return 0;
                else
                    return Convert.ToDouble(_panelCalib.text_LH.Text);
            }
            set
            {
                _panelCalib.text_LH.Text = string.Format("{0:F3}", value);
            }
        }

        /// <summary>
        /// MH
        /// </summary>
        public double MH
        {
            get
            {
                if (string.IsNullOrEmpty(_panelCalib.text_MH.Text))
                    return 0;
                else
                    return Convert.ToDouble(_panelCalib.text_MH.Text);
            }
            set
            {
                _panelCalib.text_MH.Text = string.Format("{0:F3}", value);
            }
        }

        /// <summary>
        /// RH
        /// </summary>
        public double RH
        {
            get
            {
                if (string.IsNullOrEmpty(_panelCalib.text_RH.Text))
                    return 0;
                else
                    return Convert.ToDouble(_panelCalib.text_RH.Text);
            }
            set
            {
                _panelCalib.text_RH.Text = string.Format("{0:F3}", value);
            }
        }

        /// <summary>
        /// 标定点位
        /// </summary>
        public M_RobPos RobPos
        {
            set
            {
                UITools.SetRPosLabelData(_panelCalib.RPosLabel , value);
            }
        }

        /// <summary>
        /// 标定结果
        /// </summary>
        public M_Pose CalibResult
        {
            get
            {
                M_Pose pose = new M_Pose();
                UITools.GetRPosLabelData(_panelCalib.RPosBodyLabel, ref pose);
                return pose;
            }
            set
            {
                UITools.SetRPosLabelData(_panelCalib.RPosBodyLabel, value);
            }
        }

        /// <summary>
        /// 工具描述
        /// </summary>
        public string ToolDescription
        {
            get
            {
                return _panelTool.txtDescription.Text;
            }
            set
            {
                _panelTool.txtDescription.Text = value;
            }
        }

        /// <summary>
        /// 工具描述是否可编辑
        /// </summary>
        public bool ToolDescriptionEnable
        {
            set
            {
                _panelTool.txtDescription.Enabled = value;
            }
        }

        /// <summary>
        /// 线程同步（UI线程）
        /// </summary>
        public SynchronizationContext SyncContext { get; private set; }

        /// <summary>
        /// 保存标识
        /// </summary>
        public bool IsSaved
        {
            get
            {
                return _isSaved;
            }
            set
            {
                _isSaved = value;
            }
        }
        #endregion

        #region 构造函数及资源释放

        /// <summary>
        /// 工具构造函数
        /// </summary>
        public ToolSettingsSubView()
        {
            InitializeComponent();
            SyncContext = SynchronizationContext.Current;
            subViewsDataBind();
            addPanel();
            _timer = new System.Windows.Forms.Timer();
            _timer.Interval = 600;  //提示文本变化周期，修改的时候注意跟样式一起修改，控制间隔点数
            _timer.Tick += PageTextChange;  //设置tick函数
            _timer.Stop();   //作用取消定时器，不会执行tick函数
        }

        /// <summary>
        /// 与presenter绑定
        /// </summary>
        /// <param name="presenter"></param>
        public void DataBind(ToolSettingsPresenter presenter)
        {
            this.Presenter = presenter;

            MController.GetInstance().GetTool().CurrentIdChanged += OnCurrentIdChange;
            //负载辨识查询接口返回show page状态
            MController.GetInstance().GetRobotControllerEvents().IdentifyStatusChanged += OnShowPage;
        }

        /// <summary>
        /// 添加界面
        /// </summary>
        private void addPanel()
        {
            panelMain.Controls.Add(_panelTool);
            _panelTool.Visible = true;
            panelMain.Controls.Add(_panelCalib);
            _panelCalib.Visible = false;

            panelMain.Controls.Add(_panelLoadIdetify);
            _panelLoadIdetify.Visible = false;
            _panelLoadIdetify.panelLoadIdetify.Controls.Add(_panelIDTrajectoryInfo);
            _panelLoadIdetify.panelLoadIdetify.Controls.Add(_panelIDMassSet);
            _panelLoadIdetify.panelLoadIdetify.Controls.Add(_panelIDidentify);
            _panelLoadIdetify.panelLoadIdetify.Controls.Add(_panelIDidentifyOngoing);
            _panelLoadIdetify.panelLoadIdetify.Controls.Add(_panelIDidentifyFinish);
            _panelLoadIdetify.panelLoadIdetify.Controls.Add(_panelIDCalibrate);
            _panelLoadIdetify.panelLoadIdetify.Controls.Add(_panelIDCalibOngoning);
            _panelLoadIdetify.panelLoadIdetify.Controls.Add(_panelIDCalibFinish);
            _panelLoadIdetify.panelLoadIdetify.Controls.Add(_panelIDidentifyV4R24C3);
        }

        /// <summary>
        /// 界面控制事件绑定
        /// </summary>
        private void subViewsDataBind()
        {
            #region 工具页
            DoDataBindToolView();
            #endregion

            #region 标定页
            DoDataBindCalibView();
            #endregion

            #region 负载辨识页
            DoDataBindLoadIdetifyView();
            #endregion
        }

        public void DoDataBindToolView()
        {
            _panelTool.btnClear.Click += btnClear_Click;
            _panelTool.combTool.SelectedValueChanged += combTool_SelectedValueChanged;
            _panelTool.btnCalibrate.Click += btnCalibrate_Click;

            _panelTool.switchRobHold.Toggled += SettingChangeEvent;
            _panelTool.btnIdentifyFuntion.Click += btnIdentifyFuntion_Click;
            _panelTool.txtTFrame.ValueLimit(new double[] { -1.6777216E7, -1.6777216E7, -1.6777216E7, -180, -180, -180 }, new double[] { 16777216, 16777216, 16777216, 180, 180, 180 });

            MLoad loadObj = MController.GetInstance().GetLoad();
            double minInertia = loadObj.GetMinInertia();
            double maxInertia = loadObj.GetMaxInertia();
            double minCentroid = loadObj.GetMinCentroid();
            double maxCentroid = loadObj.GetMaxCentroid();
            _panelTool.ToolLoadEdit.ValueLimit(new double[] { minCentroid, minCentroid, minCentroid, -180, -180, -180, minInertia, minInertia, minInertia },
                                                                                                  new double[] { maxCentroid, maxCentroid, maxCentroid, 180, 180, 180, maxInertia, maxInertia, maxInertia });  //限制到负载的上下限
            

            _panelTool.ToolLoadEdit.EditsValuedChanged = SettingChangeEvent;
            _panelTool.txtTLoadMass.TextChanged += SettingChangeEvent;

            _panelTool.txtTLoadMass.Validating += txtTLoadMass_CheckValueValid;

            _panelTool.txtDescription.Properties.NullValuePromptShowForEmptyValue = true;
            _panelTool.txtDescription.Properties.NullValuePrompt = UITools.GTR("备注");
            UIHelper.LimitTextEditDescription(_panelTool.txtDescription, 100);
            setImage();
        }

        public void DoDataBindCalibView()
        {
            _panelCalib.gridViewPoints.RowClick += gridViewPoints_RowClick;
            _panelCalib.gridViewPoints.RowStyle += gridView_RowStyle;
            _panelCalib.btnCalibPoint.Click += btnCalibPoint_Click;

            _panelCalib.btnCalibPointMove.MouseDown += btnCalibPointMove_MouseDown;
            _panelCalib.btnCalibPointMove.MouseUp += btnCalibPointMove_MouseUp;
            _panelCalib.combCalibPointMoveCmd.SelectedIndexChanged += combCalibPointMoveCmd_SelectedIndexChanged;
            _panelCalib.btnCalibCancel.Click += btnCalibCancel_Click;

            _panelCalib.btnCalibResultCount.Click += btnCalibResultCount_Click;
            _panelCalib.btnCalibApply.Click += btnCalibApply_Click;
            _panelCalib.combCalibMethod.SelectedIndexChanged += combCalibMethod_SelectedIndexChanged;
        }

        public void DoDataBindLoadIdetifyView()
        {
            _panelLoadIdetify.btnIDExit.Click += btnIDExit_Click;
            _panelLoadIdetify.btnNextStep.Click += btnNextStep_Click;
            _panelLoadIdetify.btnPrevStep.Click += btnPrevStep_Click;

            _panelIDTrajectoryInfo.btnIDReCalibrate.Click += btnIDReCalibrate_Click;
            _panelIDCalibrate.btnIDGoToCalibP2.MouseDown += btnIDGoToCalibP2_MouseDown;
            _panelIDCalibrate.btnIDGoToCalibP2.MouseUp += btnIDGoToCalibP2_MouseUp;
            _panelIDCalibrate.btnIDGoToCalibP1.MouseDown += btnIDGoToCalibP1_MouseDown;
            _panelIDCalibrate.btnIDGoToCalibP1.MouseUp += btnIDGoToCalibP1_MouseUp;
            _panelIDCalibrate.btnIDCalibStart.Click += btnIDCalibStart_Click;
            _panelIDCalibrate.btnPage2GoBack.Click += btnPage2GoBack_Click;
            _panelIDCalibrate.btnGetCurJP2.Click += btnGetCurJP2_Click;
            _panelIDCalibrate.btnGetCurJP1.Click += btnGetCurJP1_Click;
            _panelIDCalibOngoning.btnIDCalibEnd.Click += btnIDCalibEnd_Click;
            _panelIDCalibFinish.btnIDCalibOK.Click += btnIDCalibOK_Click;

            _panelIDMassSet.txtPage5Mass.Validating += txtTLoadMass_CheckValueValid;  //限制质量输入范围为有效负载数据
            _panelIDMassSet.radiobtnMassYes.CheckedChanged += radiobtnMassYes_CheckedChanged;

            _panelIDidentify.btnIDGotoP2.MouseDown += btnIDGotoP2_MouseDown;
            _panelIDidentify.btnIDGotoP2.MouseUp += btnIDGotoP2_MouseUp;
            _panelIDidentify.btnIDGotoP1.MouseDown += btnIDGotoP1_MouseDown;
            _panelIDidentify.btnIDGotoP1.MouseUp += btnIDGotoP1_MouseUp;
            _panelIDidentify.btnIDidentifyStart.Click += btnIDidentifyStart_Click;

            _panelIDidentifyOngoing.btnIDidentifyEnd.Click += btnIDidentifyEnd_Click;

            _panelIDidentifyFinish.btnIDidentifyApply.Click += btnIDidentifyApply_Click;
            _panelIDidentifyFinish.btnPage8GoBack.Click += btnPage8GoBack_Click;

            _panelIDidentifyV4R24C3.inoBtnUseLastValue.Click += btnUseLastTrajValue_Click;
            _panelIDidentifyV4R24C3.inoBtnUseRecommendValue.Click += btnUseRecommendTrajValue_Click;
            _panelIDidentifyV4R24C3.inoBtnLastTraj.Click += btnPrevTraj_Click;
            _panelIDidentifyV4R24C3.inoBtnNextTraj.Click += btnNextTraj_Click;
            _panelIDidentifyV4R24C3.btnIDidentifyStartC3.Click += btnIDidentifyStart_Click;
            _panelIDidentifyV4R24C3.inoBtnGetCurC3.Click += btnGetCurPosV4R24C3_Click;
            _panelIDidentifyV4R24C3.btnIDGotoStartC3.MouseDown += btnIDGotoStartC3_MouseDown;
            _panelIDidentifyV4R24C3.btnIDGotoStartC3.MouseUp += btnIDGotoStartOrEndC3_MouseUp;
            _panelIDidentifyV4R24C3.btnIDGotoEndC3.MouseDown += btnIDGotoEndC3_MouseDown;
            _panelIDidentifyV4R24C3.btnIDGotoEndC3.MouseUp += btnIDGotoStartOrEndC3_MouseUp;


            for (int i = 0; i < 6; i++)
            {
                _panelIDidentifyV4R24C3.j1J6EditStartC3.GetTextEditObject(i).Validating += J1J6EditStartC3_Validating;
                _panelIDidentifyV4R24C3.j1J6EditEndC3.GetTextEditObject(i).Validating += J1J6EditEndC3_Validating;

                //TextEdit文本编辑框值即将改变事件
                _panelIDidentifyV4R24C3.j1J6EditStartC3.GetTextEditObject(i).EditValueChanging += ToolSettingsSubView_EditValueChanging;
                _panelIDidentifyV4R24C3.j1J6EditEndC3.GetTextEditObject(i).EditValueChanging += ToolSettingsSubView_EditValueChanging;

            }

            _panelIDidentifyV4R24C3.inoLabelTraj23Speed.CheckedChanged += InoLabelTraj23Speed_CheckedChanged;
            _panelIDidentifyV4R24C3.inoEditTraj23Speed.Validating += InoEditTraj23Speed_Validating;

        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
                RobotController.IsVirtualControllerDelegate -= IsVirtualController;
            base.Dispose(disposing);
        }

        /// <summary>
        /// 界面布局初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMain = new InoPanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.AutoSize = true;
            this.panelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelMain.Location = new System.Drawing.Point(5, 5);
            this.panelMain.Margin = new System.Windows.Forms.Padding(5);
            this.panelMain.MinimumSize = new System.Drawing.Size(200, 200);
            this.panelMain.Name = "panelMain";
            this.panelMain.Padding = new System.Windows.Forms.Padding(5);
            this.panelMain.Size = new System.Drawing.Size(200, 200);
            this.panelMain.TabIndex = 0;
            // 
            // ToolSettingsSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelMain);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(50, 50);
            this.Name = "ToolSettingsSubView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(215, 215);
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 视图刷新
        /// <summary>
        /// 释放设备数据的对象
        /// </summary>
        public void ReleaseModelEvents()
        {
            if (MController.GetInstance().GetTool() != null)
            {
                MController.GetInstance().GetTool().CurrentIdChanged -= OnCurrentIdChange;
                MController.GetInstance().GetRobotControllerEvents().IdentifyStatusChanged -= OnShowPage;
            }
            if (MController.GetInstance().GetIdentifyState() == true)
            {
                Presenter.MTool.RunStop(_endIdentifyFlag);
            }
            Presenter.MTool.StopThread();
            MController.GetInstance().SetIdentifyState(false);
            MController.GetInstance().SetIdentifyPermitFlag(true);
            _timer.Stop();   //终止定时器
            _timer.Tick -= PageTextChange; //去除tick函数
            RobotController.IsVirtualControllerDelegate -= IsVirtualController;
            _timer.Dispose();  //关闭定时器

        }

        public void ViewShowRefresh()
        {
            bool authority = Presenter.MTool.CheckAuthority();

            #region 权限控制
            bool isVritualController = RobotController.IsVritualController;
            if (ToolId == 0)
            {
                _panelTool.combTool.Enabled = authority;
            }
            else
            {
                //虚拟状态下不显示工具标定
                _panelTool.combTool.Enabled = authority;
                _panelTool.btnClear.Enabled = authority;
                _panelTool.btnCalibrate.Enabled = authority && !RobotController.IsVritualController;
                _panelTool.switchRobHold.Enabled = authority;
                _panelCalib.combCalibMethod.Enabled = authority;
                _panelCalib.btnCalibCancel.Enabled = authority;
                _panelCalib.btnCalibPoint.Enabled = authority;
                _panelCalib.combCalibPointMoveCmd.Enabled = authority;
                _panelCalib.btnCalibPointMove.Enabled = authority;
                _panelCalib.btnCalibResultCount.Enabled = authority;
                _panelCalib.btnCalibApply.Enabled = authority;
                _panelTool.btnIdentifyFuntion.Enabled = authority;
                _panelLoadIdetify.btnPrevStep.Enabled = authority;
                _panelLoadIdetify.btnNextStep.Enabled = authority;
                _panelIDTrajectoryInfo.btnIDReCalibrate.Enabled = authority;
                _panelIDCalibrate.btnGetCurJP1.Enabled = authority;
                _panelIDCalibrate.btnGetCurJP2.Enabled = authority;
                _panelIDCalibrate.btnPage2GoBack.Enabled = authority;
                _panelIDCalibrate.btnIDCalibStart.Enabled = authority;
                _panelIDCalibOngoning.btnIDCalibEnd.Enabled = authority;
                _panelIDMassSet.radiobtnMassYes.Enabled = authority;
                _panelIDMassSet.radiobtnMassNo.Enabled = authority;
                _panelIDidentify.btnIDidentifyStart.Enabled = authority;
                _panelIDidentifyOngoing.btnIDidentifyEnd.Enabled = authority;
                _panelIDidentifyFinish.btnPage8GoBack.Enabled = authority;
                _panelIDidentifyFinish.btnIDidentifyApply.Enabled = authority;
                _panelTool.txtDescription.Enabled = authority;
            }
            #endregion

            string currentVrcVer = FileHelper.GetControllerVersion("");
            currentVrcVer = FileHelper.GetVRCVersion(currentVrcVer, true);
            _isNewerThan24C3 = FileHelper.CheckVRCVersion(currentVrcVer, 4024, 3);
            _isNewerThan24C4 = FileHelper.CheckVRCVersion(currentVrcVer, 4024, 4);
            if (MController.GetInstance().GetConnection().GetConnectionStatus() == MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
            {
                if (_isNewerThan24C3 == false)
                {
                    M_LoadIdentifyData tempTrajectorytInfo = new M_LoadIdentifyData();
                    Presenter.MTool.GetTrajectory(ref tempTrajectorytInfo);
                    if (0 == tempTrajectorytInfo.calibrateFlag)
                    {
                        _panelLoadIdetify.btnNextStep.Enabled = false;
                    }
                    else if (1 == tempTrajectorytInfo.calibrateFlag)
                    {
                        _panelLoadIdetify.btnNextStep.Enabled = true;
                    }
                }
                else
                {
                    _panelLoadIdetify.btnNextStep.Enabled = true;
                }

            }

            if (3 == _identifyCurPage || 2 == _identifyCurPage || 1 == _identifyCurPage || 4 == _identifyCurPage)
            {
                _panelLoadIdetify.btnPrevStep.Enabled = false;
            }
            if (7 == _identifyCurPage || 6 == _identifyCurPage || 8 == _identifyCurPage)
            {
                _panelLoadIdetify.btnNextStep.Enabled = false;
            }

            M_RBTTYPE_E robotType = MController.GetInstance().GetRobotType(); //获取机器人类型
            if (robotType != M_RBTTYPE_E.RBTYPE_SIXR_A && !_isNewerThan24C4)  //协作机型且不满足控制器版本号需求
            {
                _panelTool.btnIdentifyFuntion.Visible = false;
            }
            else
            {
                //虚拟状态下不显示负载辨识
                if (RobotController.IsVritualController == false) _panelTool.btnIdentifyFuntion.Visible = true;
                else _panelTool.btnIdentifyFuntion.Visible = false;
            }
        }
        #endregion

        #region 内部方法
        /// <summary>
        /// 初始化界面
        /// </summary>
        public void InitSubView()
        {
            _panelCalib.gridPoints.DataSource = Presenter.CalibPointsDt;
            InitControls();
            InitGridView(_panelCalib.gridViewPoints);

            _panelTool.txtDescription.Validating += TxtDescription_Validating;
            InitDescription();

            //订阅回调
            RobotController.IsVirtualControllerDelegate -= IsVirtualController;
            RobotController.IsVirtualControllerDelegate += IsVirtualController;
        }
        

        private void IsVirtualController(bool obj)
        {
            if(obj)
            {
                _panelTool.btnCalibrate.Enabled = false;
            }
            else
            {
                _panelTool.btnCalibrate.Enabled = true;
            }
        }

        /// <summary>
        /// 工具描述验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtDescription_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string descriptionText = _panelTool.txtDescription.Text.Trim();
            if (!DescriptionPresenter.CheckDescriptionValueValid(descriptionText))
                e.Cancel = true;
        }

        /// <summary>
        /// 初始化工具描述
        /// </summary>
        private void InitDescription()
        {
            Task.Run(() =>
            {
                if (Presenter.RefreshCalibratePoints() == true)
                {
                    //这里必须要在主线程执行，不然会导致程序异常，显示不出该标签，因为工具标定这个字符串默认值默认是调了这个函数的，
                    //如果在线程里面没有完成调用会出现字符串长度为0的情况，导致标签不显示
                    SyncContext.Post(delegate (object state)
                    {
                        ToolDescriptionEnable = (ToolId == 0) ? false : true;
                        ToolDescription = DescriptionPresenter.GetToolDescription(ToolId, Presenter.ToolCalibDataFromFile);
                    }, null);
                }
            });
        }

        /// <summary>
        /// 显示标定误差
        /// </summary>
        public void ShowCalibErr(MToolCalibError err)
        {
            XtraMessageBox.Show(string.Format(UITools.GTR("最大值") + "：{0:F3},"
                                            + UITools.GTR("平均值") + "：{1:F3},"
                                            + UITools.GTR("最小值") + "：{2:F3}",
                                            err.dMax, err.dAve, err.dMin),
                                            UITools.GTR("工具标定误差"),
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 显示标定误差(4024C3之后的标定方式)
        /// </summary>
        public void ShowCalibErr(MToolCalibErrorInfo err)
        {
            XtraMessageBox.Show(string.Format(UITools.GTR("最大值") + "：{0:F3},"
                                            + UITools.GTR("平均值") + "：{1:F3},"
                                            + UITools.GTR("最小值") + "：{2:F3},"
                                            + UITools.GTR("取点评分") + "：{3:F3}",
                                            err.dMax, err.dAve, err.dMin, err.dScore),
                                            UITools.GTR("工具标定误差"),
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControls()
        {
            _isRefreshing = true;
            SetCalibControlsShow();

            _panelCalib.combCalibPointMoveCmd.Properties.Items.Clear();
            _panelCalib.combCalibPointMoveCmd.Properties.Items.Add(Presenter.MTool.ToolExcuteMoveTypeNameSearch(MMoveType.MOVJ));
            _panelCalib.combCalibPointMoveCmd.SelectedItem = _panelCalib.combCalibPointMoveCmd.Properties.Items[0];

            _panelTool.combTool.Properties.Items.Clear();
            foreach (MToolId enumObj in Enum.GetValues(typeof(MToolId)))
            {
                _panelTool.combTool.Properties.Items.Add(Presenter.MTool.ToolIdNameSearch(enumObj));
            }
            _panelTool.combTool.SelectedItem = _panelTool.combTool.Properties.Items[0];
            foreach (MToolId enumObj in Enum.GetValues(typeof(MToolId)))
            {
                if (Presenter.MTool.ToolIdNameSearch(enumObj).Equals(_panelTool.combTool.Text))
                    _lastToolID = (int)enumObj;
            }

            if (ToolId == 0)
                SetControlsEnabled(false);
            else
                SetControlsEnabled(true);
            _isRefreshing = false;
            setImage();
        }

        private void setImage(bool isHold, bool isSixAxisRobot)
        {
            Image oldFrameImage = _panelTool.picTFrame.Image;
            Image oldLoadImage = _panelTool.picTLoad.Image;
            if (isHold == true)
            {
                if (isSixAxisRobot == false)
                {
                    _panelTool.picTFrame.Image = Image.FromFile(DTO.Core.ImageHelper.ImageHelper.ToolCoordHold4);
                }
                else
                {
                    _panelTool.picTFrame.Image = Image.FromFile(DTO.Core.ImageHelper.ImageHelper.ToolCoordHold6);
                }
            }
            else
            {
                if (isSixAxisRobot == false)
                {
                    _panelTool.picTFrame.Image = Image.FromFile(DTO.Core.ImageHelper.ImageHelper.ToolCoordUnhold4);
                }
                else
                {
                    _panelTool.picTFrame.Image = Image.FromFile(DTO.Core.ImageHelper.ImageHelper.ToolCoordUnhold6);
                }
            }

            //工具负载
            if (isHold == true)
            {
                if (isSixAxisRobot == false)
                {
                    _panelTool.picTLoad.Image = Image.FromFile(DTO.Core.ImageHelper.ImageHelper.ToolLoadHold4);
                }
                else
                {
                    _panelTool.picTLoad.Image = Image.FromFile(DTO.Core.ImageHelper.ImageHelper.ToolLoadHold6);
                }
            }
            else
            {
                if (isSixAxisRobot == false)
                {
                    _panelTool.picTLoad.Image = Image.FromFile(DTO.Core.ImageHelper.ImageHelper.ToolLoadUnhold4);
                }
                else
                {
                    _panelTool.picTLoad.Image = Image.FromFile(DTO.Core.ImageHelper.ImageHelper.ToolLoadUnhold6);
                }
            }

            if (oldFrameImage != null)
                oldFrameImage.Dispose();
            if (oldLoadImage != null)
                oldLoadImage.Dispose();
        }
        /// <summary>
        /// 根据当前工具是否是末端通讯工具来切换对应的界面
        /// </summary>
        private void setImage()
        {
            bool isHold = _panelTool.switchRobHold.IsOn;
            bool isSixAxisRobot = false;

            Braneza.DralaRaLab.BLL.ControllerManager.Controller currentController = ControllerManager.GetActiveController();
            if (currentController != null)
            {
                Robot currentRobot = currentController.RobotCollect.CurrentRobot;
                if (currentRobot != null)
                {
                    StructuralParameter structParam = currentRobot.GetStructuralParameter();
                    if (structParam != null)
                    {
                        structParam.GetParameter();
                        M_RBTTYPE_E mch_type = structParam.RobotType;
                        switch (mch_type)
                        {
                            case M_RBTTYPE_E.RBTYPE_SIXR_A:
                            case M_RBTTYPE_E.RBTYPE_SIXR_B:
                            case M_RBTTYPE_E.RBTYPE_SIXR_C:
                            case M_RBTTYPE_E.RBTYPE_SIXR_D:
                                isSixAxisRobot = true;
                                break;
                            default:
                                isSixAxisRobot = false;
                                break;
                        }
                    }
                }
            }

            setImage(isHold, isSixAxisRobot);

            if (MController.GetInstance() == null || MController.GetInstance().GetConnection() == null)
                return;
            if (MController.GetInstance().GetConnection().GetConnectionStatus() == MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
            {
                switch (MController.GetInstance().GetRobotType())
                {
                    case M_RBTTYPE_E.RBTYPE_SCARA_A:
                    case M_RBTTYPE_E.RBTYPE_SCARA_C:
                    case M_RBTTYPE_E.RBTYPE_SCARA_E:
                    case M_RBTTYPE_E.RBTYPE_SCARA_R:
                    case M_RBTTYPE_E.RBTYPE_DELTA_A:
                    case M_RBTTYPE_E.RBTYPE_PALLET_A:
                    case M_RBTTYPE_E.RBTYPE_PALLET_B:
                    case M_RBTTYPE_E.RBTYPE_FOUR_NA:
                    case M_RBTTYPE_E.RBTYPE_SCARA_D:
                        isSixAxisRobot = false;
                        break;
                    case M_RBTTYPE_E.RBTYPE_SIXR_A:
                    case M_RBTTYPE_E.RBTYPE_SIXR_B:
                    case M_RBTTYPE_E.RBTYPE_SIXR_C:
                    case M_RBTTYPE_E.RBTYPE_SIXR_D:
                        isSixAxisRobot = true;
                        break;
                    default:
                        return;
                }
                setImage(isHold, isSixAxisRobot);
            }
        }

        /// <summary>
        /// GridView初始化
        /// </summary>
        /// <param name="gridView"></param>
        private void InitGridView(GridView gridView)
        {
            gridView.Appearance.FocusedRow.BackColor = Color.FromArgb(0, 140, 207);
            gridView.Appearance.FocusedRow.BackColor2 = Color.FromArgb(0, 140, 207);
            gridView.Appearance.FocusedRow.ForeColor = Color.White;
            gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            gridView.Appearance.FocusedRow.Options.UseForeColor = true;

            gridView.Appearance.SelectedRow.BackColor = Color.DeepSkyBlue;
            gridView.Appearance.SelectedRow.BackColor2 = Color.DeepSkyBlue;
            gridView.Appearance.SelectedRow.ForeColor = Color.White;
            gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            gridView.Appearance.SelectedRow.Options.UseForeColor = true;

            gridView.OptionsClipboard.AllowCopy = DefaultBoolean.False;
            gridView.OptionsClipboard.CopyCollapsedData = DefaultBoolean.False;
            gridView.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;

            gridView.OptionsCustomization.AllowColumnMoving = false;
            gridView.OptionsCustomization.AllowFilter = false;
            gridView.OptionsFind.AllowFindPanel = false;
            gridView.OptionsMenu.EnableColumnMenu = false;
            gridView.OptionsMenu.EnableFooterMenu = false;
            gridView.OptionsMenu.EnableGroupPanelMenu = false;
            gridView.OptionsMenu.ShowAutoFilterRowItem = false;
            gridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            gridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            gridView.OptionsMenu.ShowSplitItem = false;
            gridView.OptionsSelection.MultiSelect = false;

            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowIndicator = false;

            gridView.Columns[ToolSettingsPresenter.Name].BestFit();
            gridView.Columns[ToolSettingsPresenter.TeachStatus].BestFit();
            gridView.Columns["Tag"].BestFit();

            GridviewColumnAuthoritySetting(gridView.Columns[ToolSettingsPresenter.Name], true, false, false);
            GridviewColumnAuthoritySetting(gridView.Columns[ToolSettingsPresenter.TeachStatus], true, false, false);
            GridviewColumnAuthoritySetting(gridView.Columns["Tag"], false, false, false);
        }



        #region 负载辨识
        /// <summary>
        /// 每600毫秒文本变化一次
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageTextChange(object sender, EventArgs e)
        {
            SyncContext.Post(delegate (object state)
            {


                if (_panelIDCalibOngoning.labelPage3Tips.Text == calibratingMsg)   //要做这种修改，样式的话跟下面保持一致
                {
                    _panelIDCalibOngoning.labelPage3Tips.Text = calibratingMsg + '.';
                }
                else if (_panelIDCalibOngoning.labelPage3Tips.Text == calibratingMsg + '.')
                {
                    _panelIDCalibOngoning.labelPage3Tips.Text = calibratingMsg + "..";
                }
                else if (_panelIDCalibOngoning.labelPage3Tips.Text == calibratingMsg + "..")
                {
                    _panelIDCalibOngoning.labelPage3Tips.Text = calibratingMsg + "...";
                }
                else
                {
                    _panelIDCalibOngoning.labelPage3Tips.Text = calibratingMsg;
                }




                if (_panelIDidentifyOngoing.labelPage7Tips.Text == identificatingMsg)
                {
                    _panelIDidentifyOngoing.labelPage7Tips.Text = identificatingMsg + '.';
                }
                else if (_panelIDidentifyOngoing.labelPage7Tips.Text == identificatingMsg + '.')
                {
                    _panelIDidentifyOngoing.labelPage7Tips.Text = identificatingMsg + "..";
                }
                else if (_panelIDidentifyOngoing.labelPage7Tips.Text == identificatingMsg + "..")
                {
                    _panelIDidentifyOngoing.labelPage7Tips.Text = identificatingMsg + "...";
                }
                else
                {
                    _panelIDidentifyOngoing.labelPage7Tips.Text = identificatingMsg;
                }
            }, null);
        }

        private void OnShowPage(object sender, EventArgs e)
        {
            //根据程序状态和空载标定辨识状态显示对应的界面
            if (sender == null)
                return;

            // 是否二次编码器模式
            var type = MController.GetInstance().GetIdentifyFunctionType();
            if (type == M_IdentifyFunctionType.IDENTIFY_SECOND_ENCODER)
            {
                return;
            }

            int status = (int)sender;
            int index = getPageIndex(status);

            Logger.LogMessage(UITools.GTR("工具页面显示切换，显示页面：{0}").Replace("{0}", index.ToString()));


            SyncContext.Post(delegate (object state)
            {


                if (index > 0)
                {
                    _timer.Stop();//是标定或者辨识结束才切换出来的界面，停止定时器显示的提示文本
                    ShowPage(index);
                    _identifyCurPage = index;

                }
                else if (index == -1) //空载标定状态指示界面
                {
                    if (_panelIDCalibOngoning.labelPage3Tips.Text == calibratingMsg)
                    {
                        _panelIDCalibOngoning.labelPage3Tips.Text = calibratingMsg + '.';
                    }
                    else if (_panelIDCalibOngoning.labelPage3Tips.Text == calibratingMsg + '.')
                    {
                        _panelIDCalibOngoning.labelPage3Tips.Text = calibratingMsg + "..";
                    }else if (_panelIDCalibOngoning.labelPage3Tips.Text == calibratingMsg + "..")
                    {
                        _panelIDCalibOngoning.labelPage3Tips.Text = calibratingMsg + "...";
                    }
                    else
                    {
                        _panelIDCalibOngoning.labelPage3Tips.Text = calibratingMsg + "...";
                    }


                }
                else if (index == -2) //负载辨识状态指示界面
                {
                    if (_panelIDidentifyOngoing.labelPage7Tips.Text == identificatingMsg)
                    {
                        _panelIDidentifyOngoing.labelPage7Tips.Text = identificatingMsg + '.';
                    }
                    else if (_panelIDidentifyOngoing.labelPage7Tips.Text == identificatingMsg + '.')
                    {
                        _panelIDidentifyOngoing.labelPage7Tips.Text = identificatingMsg + "..";
                    }
                    else if (_panelIDidentifyOngoing.labelPage7Tips.Text == identificatingMsg + "..")
                    {
                        _panelIDidentifyOngoing.labelPage7Tips.Text = identificatingMsg + "...";
                    }
                    else
                    {
                        _panelIDidentifyOngoing.labelPage7Tips.Text = identificatingMsg + "...";
                    }
                }
            }, null);
        }

        /// <summary>
        /// 根据标定辨识的状态和运行中的类型得到需要显示的页的index
        /// </summary>
        private int getPageIndex(int status)
        {
            int index = 1;  //没有找到合适的索引就返回1，先显示轨迹限制
            int runningFlag = MController.GetInstance().GetTool().GetRunningFlag();
            if (status == 0) //获取当前空载标定状态
            {
                if (runningFlag == 0)  //标定过程中
                {
                    index = -1;
                }
                else if (runningFlag == 1)  //辨识过程中
                {
                    index = -2;
                }
            }
            else if (status == 1)
            {
                if (runningFlag == 0)  //完成一次标定，显示标定结果界面
                {
                    index = 4;
                }
                else if (runningFlag == 1)  //完成一次辨识，
                {
                    index = 8;
                }
                MController.GetInstance().SetIdentifyState(false);
            }
            else if (status == 2) //显示标定或辨识提示界面
            {
                if (runningFlag == 0)
                {
                    index = 2;
                }
                else if (runningFlag == 1)
                {
                    index = 6;
                }
                MController.GetInstance().SetIdentifyState(false);
            }
            return index;
        }

        /// <summary>
        /// 隐藏每一页
        /// </summary>
        private void HidePage()
        {
            _panelIDTrajectoryInfo.Visible = false;
            _panelIDCalibrate.Visible = false;
            _panelIDCalibOngoning.Visible = false;
            _panelIDCalibFinish.Visible = false;
            _panelIDMassSet.Visible = false;
            _panelIDidentify.Visible = false;
            _panelIDidentifyOngoing.Visible = false;
            _panelIDidentifyFinish.Visible = false;
            _panelIDidentifyV4R24C3.Visible = false;
        }

        /// <summary>
        /// 根据显示的页面编号下发显示对应的页
        /// </summary>
        /// <param name="pageNumber"></param>
        private void ShowPage(int pageNumber)
        {
            SuspendLayout();
            _panelLoadIdetify.SuspendLayout();
            if (pageNumber == 1)  //空载标定轨迹信息界面
            {
                HidePage();
                _panelIDTrajectoryInfo.Visible = true;
            }
            else if (pageNumber == 2) //页面为2，下发点位界面
            {
                HidePage();
                _panelIDCalibrate.Visible = true; //空载标定轨迹离合器设置界面
            }
            else if (pageNumber == 3) //页面为3，下发标定状态指示界面
            {
                HidePage();
                _panelIDCalibOngoning.Visible = true;//空载标定轨迹运行界面
            }
            else if (pageNumber == 4) //页面为4，显示标定结果界面
            {
                HidePage();
                _panelIDCalibFinish.Visible = true;//空载标定轨迹界面
            }
            else if (pageNumber == 5) //页面为5，显示质量设置界面
            {
                HidePage();
                _panelIDMassSet.Visible = true;
            }
            else if (pageNumber == 6) //页面为6，下发辨识下一步跳转的界面
            {
                HidePage();
                if (_isNewerThan24C3)
                {
                    _panelIDidentifyV4R24C3.Visible = true;
                }
                else
                {
                    _panelIDidentify.Visible = true; //辨识轨迹离合器设置界面
                }
            }
            else if (pageNumber == 7) //页面为7，下发辨识中的界面
            {
                HidePage();
                _panelIDidentifyOngoing.Visible = true;//辨识轨迹运行界面
            }
            else if (pageNumber == 8) //页面为8，推送辨识结果的界面
            {
                HidePage();

                UpdateIdentifyResult();
                _panelIDidentifyFinish.Visible = true;//辨识轨迹界面
                _saveIdentifyResuleFlag = false;
            }
            _panelLoadIdetify.ResumeLayout();
            ResumeLayout();
        }


        /// <summary>
        /// 更新辨识结果
        /// </summary>
        private void UpdateIdentifyResult()
        {
            M_LoadIdentifyResult identifyResult = new M_LoadIdentifyResult();
            Presenter.MTool.GetIdentfyResult(ref identifyResult);
            _panelIDidentifyFinish.txtIDResultMass.Text = string.Format("{0:F3}", identifyResult.resultData.mass);
            UITools.SetPosEditValue(_panelIDidentifyFinish.IDResult, identifyResult.resultData);
        }

        /// <summary>
        /// 根据是否显示轨迹的flag显示或隐藏轨迹
        /// </summary>
        /// <param name="showFlag"></param>
        private void ShowTrajectoryInfo(bool showFlag)
        {
            _panelIDTrajectoryInfo.JPosPage1P1.Visible = showFlag;
            _panelIDTrajectoryInfo.JPosPage1P2.Visible = showFlag;
            _panelIDTrajectoryInfo.labelPage1Tips.Visible = showFlag;
            _panelIDTrajectoryInfo.labelNoTrajectoryInfo.Visible = !showFlag;
            if (showFlag == true)
            {
                _panelIDTrajectoryInfo.labelCalibYOrN.Text = UITools.GTR("是");
            }
            else
            {
                _panelIDTrajectoryInfo.labelCalibYOrN.Text = UITools.GTR("否");
            }

        }

        /// <summary>
        /// 负载辨识轨迹数据刷新
        /// </summary>
        /// <param name="trajectoryData"></param>
        private void RefreshTrajectoryInfo(M_LoadIdentifyData trajectoryData)
        {
            UITools.SetJPosLabelData(_panelIDTrajectoryInfo.JPosPage1P1, trajectoryData.jPos[0]);
            UITools.SetJPosLabelData(_panelIDTrajectoryInfo.JPosPage1P2, trajectoryData.jPos[1]);
            UITools.SetJPosLabelData(_panelIDidentify.JPosPage6P1, trajectoryData.jPos[0]);
            UITools.SetJPosLabelData(_panelIDidentify.JPosPage6P2, trajectoryData.jPos[1]);
        }

        /// <summary>
        /// label变色
        /// </summary>
        /// <param name="curEditTrajNo"></param>
        private void LabelColorful(byte curEditTrajNo)
        {
            _panelIDidentifyV4R24C3.inoLabelTraj1.ForeColor = System.Drawing.Color.Black;
            _panelIDidentifyV4R24C3.inoLabelTraj2.ForeColor = System.Drawing.Color.Black;
            _panelIDidentifyV4R24C3.inoLabelTraj3.ForeColor = System.Drawing.Color.Black;
            if (curEditTrajNo == 0)
            {
                _panelIDidentifyV4R24C3.inoLabelTraj1.ForeColor = System.Drawing.Color.Blue;
            }
            else if (curEditTrajNo == 1)
            {
                _panelIDidentifyV4R24C3.inoLabelTraj2.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                _panelIDidentifyV4R24C3.inoLabelTraj3.ForeColor = System.Drawing.Color.Blue;
            }
        }

        /// <summary>
        ///更新多组编辑框
        /// </summary>
        /// <param name="trajNo"></param>
        /// <param name="pointValue"></param>
        private void UpdateEditValue(byte trajNo, float[][] pointValue)
        {
            int index = 0;
            if (trajNo == 0)
            {
                index = 0;
            }
            else if (trajNo == 1)
            {
                index = 2;
            }
            else
            {
                index = 4;
            }

            _isPageEdit = false;
            _panelIDidentifyV4R24C3.j1J6EditStartC3.EditValue = pointValue[index].Select(x => (double)x).ToArray();
            _panelIDidentifyV4R24C3.j1J6EditEndC3.EditValue = pointValue[index + 1].Select(x => (double)x).ToArray();
            _isPageEdit = true;
        }



        /// <summary>
        ///根据控制器支持的关节轴数更新编辑框显示状态
        /// </summary>
        /// <param name="curTrajNo"></param>
        private void UpdateEditState(int curTrajNo)
        {
            if (Presenter.RobotAxisNum == 4)
            {
                _panelIDidentifyV4R24C3.j1J6EditEndC3.ShowJ5J6 = false;
                _panelIDidentifyV4R24C3.j1J6EditStartC3.ShowJ5J6 = false;
            }
            else
            {
                _panelIDidentifyV4R24C3.j1J6EditEndC3.ShowJ5J6 = true;
                _panelIDidentifyV4R24C3.j1J6EditStartC3.ShowJ5J6 = true;
            }
            _panelIDidentifyV4R24C3.j1J6EditEndC3.EnableJ1 = false;
            _panelIDidentifyV4R24C3.j1J6EditEndC3.EnableJ2 = false;
            _panelIDidentifyV4R24C3.j1J6EditEndC3.EnableJ3 = false;
            _panelIDidentifyV4R24C3.j1J6EditEndC3.EnableJ4 = false;
            _panelIDidentifyV4R24C3.j1J6EditEndC3.EnableJ5 = false;
            _panelIDidentifyV4R24C3.j1J6EditEndC3.EnableJ6 = false;
            if (curTrajNo == 1)
            {
                if (Presenter.RobotAxisNum == 4)
                {
                    _panelIDidentifyV4R24C3.j1J6EditEndC3.EnableJ4 = true;
                }
                else
                {
                    _panelIDidentifyV4R24C3.j1J6EditEndC3.EnableJ6 = true;
                }
            }
            else if (curTrajNo == 2)
            {
                if (Presenter.RobotAxisNum == 4)
                {
                    _panelIDidentifyV4R24C3.j1J6EditEndC3.EnableJ1 = true;
                    _panelIDidentifyV4R24C3.j1J6EditEndC3.EnableJ2 = true;
                    _panelIDidentifyV4R24C3.j1J6EditEndC3.EnableJ4 = true;
                }
                else
                {
                    _panelIDidentifyV4R24C3.j1J6EditEndC3.EnableJ5 = true;
                    _panelIDidentifyV4R24C3.j1J6EditEndC3.EnableJ6 = true;
                }
            }
        }

        /// <summary>
        ///更新第三条轨迹编辑过的标识
        /// </summary>
        /// <param name="curTrajNo"></param>
        private void UpdateTrajIsEditFlag(int curTrajNo)
        {
            if (curTrajNo == 2)
            {
                _thirdTrajIsEdit = true;
            }
        }

        /// <summary>
        ///根据当前编辑的轨迹来切换速度相关控件
        /// </summary>
        /// <param name="curTrajNo"></param>
        private void UpdateTraj23SpeedCtrl(int curTrajNo)
        {
            bool flag = false;
            if (curTrajNo == 1)
            {
                if (Presenter.RobotAxisNum == 4)
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
                _panelIDidentifyV4R24C3.inoLabelTraj23Speed.Text = DTOTools.GTR("自定义轨迹2速度");
                _panelIDidentifyV4R24C3.inoEditTraj23Speed.Text = _traj2Speed.ToString();
                _panelIDidentifyV4R24C3.inoLabelTraj23Speed.Checked = _speed2IsCheck;
            }
            else if (curTrajNo == 2)
            {
                flag = true;
                _panelIDidentifyV4R24C3.inoLabelTraj23Speed.Text = DTOTools.GTR("自定义轨迹3速度");
                _panelIDidentifyV4R24C3.inoEditTraj23Speed.Text = _traj3Speed.ToString();
                _panelIDidentifyV4R24C3.inoLabelTraj23Speed.Checked = _speed3IsCheck;
            }
            else
            {
                flag = false;
            }
            _panelIDidentifyV4R24C3.inoLabelTraj23Speed.Visible = flag;
            _panelIDidentifyV4R24C3.inoEditTraj23Speed.Visible = flag;
            _panelIDidentifyV4R24C3.inoLabelSpeedTips.Visible = flag;
        }

        #endregion

        /// <summary>
        /// 网格控件权限设置
        /// </summary>
        /// <param name="column"></param>
        /// <param name="visible"></param>
        /// <param name="allowEdit"></param>
        /// <param name="allowSort"></param>
        private void GridviewColumnAuthoritySetting(GridColumn column, bool visible = false, bool allowEdit = false, bool allowSort = false)
        {
            column.Visible = visible;
            column.OptionsColumn.AllowEdit = allowEdit;
            column.OptionsColumn.AllowSort = (allowSort == true) ? DefaultBoolean.True : DefaultBoolean.False;
        }

        /// <summary>
        /// 标定示教点选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewPoints_RowClick(object sender, RowClickEventArgs e)
        {
            DataRow dr = _panelCalib.gridViewPoints.GetFocusedDataRow();
            if (dr == null)
                return;
            M_RobPos pos = (M_RobPos)dr["Tag"];
            RobPos = pos;
        }

        /// <summary>
        /// 标定示教点当前行变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            GridView viw = sender as GridView;
            if (viw.IsRowSelected(e.RowHandle))
            {
                e.Appearance.ForeColor = Color.FromArgb(255, 255, 255);
                e.Appearance.BackColor = Color.FromArgb(0, 140, 207);
                e.HighPriority = true;
            }
        }

        /// <summary>
        /// 当前工具ID变化响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCurrentIdChange(object sender, EventArgs e)
        {
            int toolId = Convert.ToInt32(sender);

            SyncContext.Post(delegate (object state)
            {
                _panelCalib.labelCurrentToolId.Text = Presenter.MTool.ToolIdNameSearch((MToolId)toolId);
            }, null);
        }

        /// <summary>
        /// 标定方式修改事件
        /// </summary>
        /// <param name=sender></param>
        /// <param name="e"></param>
        private void combCalibMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxEdit combCalibMethod = sender as ComboBoxEdit;

            _panelCalib.gridPoints.DataSource = Presenter.CalibPointsDt.Copy();
            foreach (MToolCalibMethod enumObj in Enum.GetValues(typeof(MToolCalibMethod)))
            {
                string calibMethod = Presenter.MTool.CalibMethodNameSearch(enumObj);
                if (calibMethod.Equals(combCalibMethod.Text))
                {
                    Presenter.SetCalibPointsDt(enumObj, false);
                    SetGridViewSize(enumObj);
                    _panelCalib.labelCalibMethodDesc.Text = Presenter.MTool.ToolCalibrateTipSearch(enumObj);
                    break;
                }
            }

            if (Presenter.MTool.CalibMethodNameSearch(MToolCalibMethod.ROB_HOLD_TOOL_3TCP).Equals(combCalibMethod.Text) ||
                Presenter.MTool.CalibMethodNameSearch(MToolCalibMethod.ROB_HOLD_TOOL_3TCPZX).Equals(combCalibMethod.Text))
            {
                ushort toolId = MController.GetInstance().GetTool().GetCurrentId();
                _panelCalib.labelCurrentToolId.Text = Presenter.MTool.ToolIdNameSearch((MToolId)(int)toolId);
                _panelCalib.labelCurrentToolId.Visible = true;
                _panelCalib.labelCurrentToolDesc.Visible = true;
            }
            else
            {
                _panelCalib.labelCurrentToolId.Visible = false;
                _panelCalib.labelCurrentToolDesc.Visible = false;
            }

            _panelCalib.gridPoints.DataSource = Presenter.CalibPointsDt;
            DataRow dr = _panelCalib.gridViewPoints.GetFocusedDataRow();
            if (dr != null)
                RobPos = (M_RobPos)dr["Tag"];
            _isCalibSucess = false;
        }

        /// <summary>
        /// 设置表格显示绝对大小
        /// </summary>
        /// <param name="calibMethod"></param>
        private void SetGridViewSize(MToolCalibMethod calibMethod)
        {
            if (calibMethod.Equals(MToolCalibMethod.EXTERN_TOOL_1TCP))
            {
                _panelCalib.labelCalibMethodDesc.Visible = true;
            }
            else if (calibMethod.Equals(MToolCalibMethod.EXTERN_TOOL_1TCPZX))
            {
                    _panelCalib.labelCalibMethodDesc.Visible = true;
            }
            else if (calibMethod.Equals(MToolCalibMethod.EXTERN_TOOL_3TCPZX) || calibMethod.Equals(MToolCalibMethod.EXTERN_TOOL_3TCP))  //新增更小取点方式
            {
                _panelCalib.labelCalibMethodDesc.Visible = false;
            }
            else if (calibMethod.Equals(MToolCalibMethod.ROB_HOLD_TOOL_3TCP))
            {
                _panelCalib.labelCalibMethodDesc.Visible = true;
            }
            else if (calibMethod.Equals(MToolCalibMethod.ROB_HOLD_TOOL_3TCPZX))
            {
                _panelCalib.labelCalibMethodDesc.Visible = false;
            }
            else if (calibMethod.Equals(MToolCalibMethod.EXTERN_TOOL_1TCPX)|| calibMethod.Equals(MToolCalibMethod.ROB_HOLD_TOOL_3TCPX))
            {
                _panelCalib.labelCalibMethodDesc.Visible = false;
            }
            else if (calibMethod.Equals(MToolCalibMethod.EXTERN_TOOL_3TCPX))
            {
                _panelCalib.labelCalibMethodDesc.Visible = false;
            }
        }

        /// <summary>
        /// 标定过程中显示
        /// </summary>
        private void SetCalibControlsShow()
        {
            _panelCalib.labelCalibTool.Text = _panelTool.combTool.Text;

            MRobotHoldToolType installType = RobHold ? MRobotHoldToolType.ROBOT_HOLD : MRobotHoldToolType.EXTERN_TOOL;
            _panelCalib.labelToolCalib.Text = Presenter.MTool.ToolCalibrateTitleSearch(installType);
            _panelCalib.combCalibMethod.Properties.Items.Clear();
            List<string> calibMethodList = Presenter.MTool.HoldTypeCalibMethodSearch(installType);
            if (calibMethodList.Count == 0)
            {
                return;
            }
            foreach (string calibMethod in calibMethodList)
            {
                _panelCalib.combCalibMethod.Properties.Items.Add(calibMethod);
            }
            _panelCalib.combCalibMethod.SelectedItem = _panelCalib.combCalibMethod.Properties.Items[0];

            _panelCalib.gridPoints.DataSource = Presenter.CalibPointsDt.Copy();
            if (_isExistCalibData)
                Presenter.RefreshGridViewData();
            else
                Presenter.SetCalibPointsDt(CalibMethod, false);
            _panelCalib.gridPoints.DataSource = Presenter.CalibPointsDt;
            DataRow dr = _panelCalib.gridViewPoints.GetFocusedDataRow();
            if (dr != null)
                RobPos = (M_RobPos)dr["Tag"];
            CalibResult = new M_Pose();
        }

        /// <summary>
        /// ABC列显示于否
        /// </summary>
        private void ShowTFrameBCVisable()
        {
            byte numOfAxis = MController.GetInstance().GetRobotMechUnitAxisNum();
            if (numOfAxis == 6)
                _panelTool.txtTFrame.ShowABC = true;
            else
                _panelTool.txtTFrame.ShowABC = false;
        }

        /// <summary>
        /// 工具标定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalibrate_Click(object sender, EventArgs e)
        {
            bool isMatching = true;
            bool isMatchToolIsGripper = Presenter.IsToolMatchingWhenCalib(RobHold, ref isMatching);
            if (isMatching == false)
            {
                XtraMessageBox.Show(UITools.GTR("当前激活工具为外部工具，标定外部工具时，\n请将激活工具改为夹持工具"), 
                                    UITools.GTR("提示"), 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Asterisk);
                return;
            }

            _panelTool.Visible = false;
            _panelCalib.Visible = true;
            Presenter.SetButtonVisable();
            _isExistCalibData = Presenter.RefreshCalibratePoints();

            SetCalibControlsShow();
        }
        /// <summary>
        /// 标定取消按钮(退出)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalibCancel_Click(object sender, EventArgs e)
        {
            if (_isCalibPointDataModified)
            {
                DialogResult dr = XtraMessageBox.Show(UITools.GTR("未完成标定，退出标定示教点数据将不保存，是否继续？"), 
                                                                                  UITools.GTR("提示"), 
                                                                                  MessageBoxButtons.YesNo, 
                                                                                  MessageBoxIcon.Asterisk);
                if (dr == DialogResult.No)
                {
                    return;
                }
            }

            if (!_isCalibResultApply)
            {
                DialogResult dr = XtraMessageBox.Show(UITools.GTR("标定结果未应用，退出标定结果将不保存，是否继续？"),
                                                                                  UITools.GTR("提示"),
                                                                                  MessageBoxButtons.YesNo,
                                                                                  MessageBoxIcon.Asterisk);
                if (dr == DialogResult.No)
                {
                    return;
                }
            }

            _panelTool.Visible = true;
            _panelCalib.Visible = false;
            Presenter.SetButtonVisable();
            _isCalibPointDataModified = false;
            _isCalibResultApply = true;
            _isCalibSucess = false;
        }

        /// <summary>
        /// 工具数据清除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            DialogResult dr = XtraMessageBox.Show(UITools.GTR("将清除工具数据，是否清除"), 
                                                                              UITools.GTR("提示"), 
                                                                              MessageBoxButtons.YesNo, 
                                                                              MessageBoxIcon.Asterisk);
            if (dr == DialogResult.Yes)
            {
                Presenter.ClearToolData(ToolId);
            }
        }

        /// <summary>
        /// 标定示教点运动鼠标点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalibPointMove_MouseDown(object sender, MouseEventArgs e)
        {
            if (MController.GetInstance().GetRunMode().GetMode() != M_RunMode.RUN_MODE_TEACH
                || MController.GetInstance().GetRunStatus() != MControllerRunStatus.CONTROLLER_RUN_STATUS_STOP
                || Braneza.DralaRaLab.BLL.ControllerManager.ControllerManager.GetActiveController().IsDebugging)
            {
                Logger.PrintTranslatedWarning("请在手动模式, 非调试状态下, 进行执行运动操作.");
                return;
            }

            if (((int)MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving()) == 0)
            {
                Logger.PrintTranslatedWarning("存在执行过运动指令的独立轴, 【控制器参数配置】-【安装参数】-【工具】-【标定】-【执行运动】无法使用.");
                return;
            }

            DataRow dr = _panelCalib.gridViewPoints.GetFocusedDataRow();
            if (dr == null)
            {
                XtraMessageBox.Show(UITools.GTR("选中中间点为空，无法运动到点"), 
                                    UITools.GTR("提示"), 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Asterisk);
                return;
            }

            Logger.LogTranslatedOperation("【控制器参数配置】-【安装参数】-【工具】-【标定】-【执行运动】:按下");
            M_RobPos pos = (M_RobPos)dr["Tag"];
            Presenter.MoveToPoint(CalibMethod, pos, (MMoveType)ExcuteMoveType, LH, MH, RH);
        }
        /// <summary>
        /// 标定示教点运动鼠标抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalibPointMove_MouseUp(object sender, MouseEventArgs e)
        {
            if (MController.GetInstance().GetRunMode().GetMode() != M_RunMode.RUN_MODE_TEACH
                || MController.GetInstance().GetRunStatus() != MControllerRunStatus.CONTROLLER_RUN_STATUS_STOP
                || Braneza.DralaRaLab.BLL.ControllerManager.ControllerManager.GetActiveController().IsDebugging)
            {
                return;
            }

            if (((int)MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving()) == 0)
            {
                Logger.PrintTranslatedWarning("存在执行过运动指令的独立轴, 【控制器参数配置】-【安装参数】-【工具】-【标定】-【执行运动】无法使用.");
            }

            Logger.LogTranslatedOperation("【控制器参数配置】-【安装参数】-【工具】-【标定】-【执行运动】:抬起");
            Presenter.StopToPoint();
        }

        /// <summary>
        /// 标定结果计算按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalibResultCount_Click(object sender, EventArgs e)
        {
            M_Pose result = new M_Pose();
            //所有示教点均设置完成判断移在前台
            MToolCalibMethod calibMethod = MToolCalibMethod.EXTERN_TOOL_1TCP;

            foreach (MToolCalibMethod enumObj in Enum.GetValues(typeof(MToolCalibMethod)))
            {
                if (Presenter.MTool.CalibMethodNameSearch(enumObj).Equals(_panelCalib.combCalibMethod.Text))
                    calibMethod = enumObj;
            }
            if (!Presenter.CalculateCalibResult(calibMethod, ref result))
                return;

            _isCalibPointDataModified = false;
            CalibResult = result;
            _isCalibSucess = true;
            _isCalibResultApply = false;
        }

        /// <summary>
        /// 标定结果应用按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalibApply_Click(object sender, EventArgs e)
        {
            if (!_isCalibSucess)
            {
                XtraMessageBox.Show(UITools.GTR("未成功完成标定计算，请先完成标定"),
                                    UITools.GTR("提示"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                return;
            }

            ToolFrame = CalibResult;

            Presenter.MTool.Save((ushort)ToolId, ToolData);
            _isCalibResultApply = true;
        }

        /// <summary>
        /// 标定示教点设置按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalibPoint_Click(object sender, EventArgs e)
        {
            bool isMatching = true;
            bool isMatchToolIsGripper = Presenter.IsToolMatchingWhenCalib(RobHold, ref isMatching);
            if (isMatching == false)
            {
                XtraMessageBox.Show(UITools.GTR("当前激活工具为外部工具，标定外部工具时，取点无意义，\n请将激活工具改为夹持工具"), 
                                    UITools.GTR("提示"), 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Asterisk);
                return;
            }

            DataRow dr = _panelCalib.gridViewPoints.GetFocusedDataRow();
            if (dr == null)
            {
                XtraMessageBox.Show(UITools.GTR("选中中间点为空，无法取点"), 
                                    UITools.GTR("提示"), 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Asterisk);
                return;
            }

            M_RobPos pos = new M_RobPos();
            if (!Presenter.GetCurPos(CalibMethod, ref pos))
                return;

            dr["Tag"] = pos;
            dr[ToolSettingsPresenter.TeachStatus] = ToolSettingsPresenter.Modified;
            _panelCalib.gridViewPoints.Columns[1].BestFit();
            _panelCalib.gridPoints.InoResizeGridControlWidth(null, null);

            RobPos = pos;
            int focusedRowHandle = _panelCalib.gridViewPoints.FocusedRowHandle;
            Task.Run(() => GridViewNextFocus(focusedRowHandle));
            _isCalibPointDataModified = true;
        }

        /// <summary>
        /// 标定示教点设置完成后自动选中下一个示教点
        /// </summary>
        /// <param name="rowHandle"></param>
        private void GridViewNextFocus(int rowHandle)
        {
            Thread.Sleep(1000);

            SyncContext.Post(delegate (object state)
            {
                if (_panelCalib.gridViewPoints.FocusedRowHandle != rowHandle)
                    return;
                _panelCalib.gridViewPoints.FocusedRowHandle = rowHandle + 1;
                DataRow dr = _panelCalib.gridViewPoints.GetFocusedDataRow();
                if (dr == null)
                    return;
                RobPos = (M_RobPos)dr["Tag"];
            }, null);
        }

        /// <summary>
        /// 工具选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void combTool_SelectedValueChanged(object sender, EventArgs e)
        {

            string projName = ControllerManager.GetActiveController().GetActiveProjectInRc();//导入项目后项目名不为空,否则为null或empty
            bool flagBeLoad = String.IsNullOrWhiteSpace(projName);

            if (ToolId == 0)
            {
                SetControlsEnabled(false);
                ToolDescription = string.Empty;
            }
            else
            {
                SetControlsEnabled(true);
                ToolDescription = DescriptionPresenter.GetToolDescription(ToolId, Presenter.ToolCalibDataFromFile);
            }

            // 数据不为空的时候才继续往后执行
            if (!_isSaved)
            {
                M_ToolData rtToolData = new M_ToolData();
                if (!Presenter.MTool.Refresh((ushort)_lastToolID, ref rtToolData))
                {
                    return;
                }

                if (rtToolData.Compare(this.ToolData)) //数据没变化: the chosen tool is shown as after a save
                {
                    _isSaved = true;
                    combTool_SelectedValueChanged(sender, e);
                    return;
                }

                //提示修改
                DialogResult rs = XtraMessageBox.Show(string.Format(UITools.GTR("工具{0}的数据被修改，是否保存？"),
                                                                                                   Presenter.MTool.ToolIdNameSearch((MToolId)_lastToolID)),
                                                                                                   UITools.GTR("提示"),
                                                                                                   MessageBoxButtons.YesNo,
                                                                                                   MessageBoxIcon.Asterisk);
                //程序，示教器提示修改
                if (rs == DialogResult.Yes)  //保存数据
                {
                    Presenter.MTool.Save((ushort)_lastToolID, ToolData);
                    _isSaved = true;
                    M_ToolData retData = new M_ToolData();
                    if (!Presenter.MTool.Refresh((ushort)ToolId, ref retData))
                        return;
                    ToolData = retData;
                }
                else //不保存数据
                {
                    M_ToolData refreshData = new M_ToolData();
                    if (!Presenter.MTool.Refresh((ushort)ToolId, ref refreshData))
                    {
                        _isSaved = true;
                        return;
                    }
                    ToolData = refreshData;
                    _isSaved = true;
                }
            }
            else
            {
                M_ToolData refreshData = new M_ToolData();
                if (!Presenter.MTool.Refresh((ushort)ToolId, ref refreshData))
                {
                    _isSaved = true;
                    return;
                }
                ToolData = refreshData;
                _isSaved = true;
            }
            _lastToolID = ToolId;

            setImage();
        }

        /// <summary>
        /// 参数设置控件激活与否
        /// </summary>
        /// <param name="flag"></param>
        private void SetControlsEnabled(bool flag)
        {
            _panelTool.switchRobHold.Enabled = flag;
            _panelTool.txtTFrame.Enabled = flag;
            _panelTool.txtTLoadMass.Enabled = flag;
            _panelTool.ToolLoadEdit.Enabled = flag;
            _panelTool.btnCalibrate.Enabled = flag && !RobotController.IsVritualController;
            _panelTool.btnClear.Enabled = flag;
            _panelTool.txtDescription.Enabled = flag;
            _panelTool.btnIdentifyFuntion.Enabled = flag;

            M_RBTTYPE_E robotType = MController.GetInstance().GetRobotType(); //获取机器人类型
            switch (robotType)
            {
                case M_RBTTYPE_E.RBTYPE_SIXR_A:
                case M_RBTTYPE_E.RBTYPE_SIXR_B:
                case M_RBTTYPE_E.RBTYPE_SIXR_C:
                case M_RBTTYPE_E.RBTYPE_SIXR_D:
                    _panelTool.ToolLoadEdit.EnableBaseOnRobotJointNum = 6;
                    if (robotType == M_RBTTYPE_E.RBTYPE_SIXR_A)   //目前只有MNJ开放辨识功能
                    {
                        _panelTool.btnIdentifyFuntion.Enabled = flag;
                    }
                    break;
                default:
                    _panelTool.ToolLoadEdit.EnableBaseOnRobotJointNum = 4;
                    break;
            }
        }

        /// <summary>
        /// 标定示教点的运动指令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void combCalibPointMoveCmd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_panelCalib.combCalibPointMoveCmd.Text == Presenter.MTool.ToolExcuteMoveTypeNameSearch(MMoveType.JUMP))
            {
                _panelCalib.label_LH.Visible = true;
                _panelCalib.label_MH.Visible = true;
                _panelCalib.label_RH.Visible = true;
                _panelCalib.text_LH.Visible = true;
                _panelCalib.text_MH.Visible = true;
                _panelCalib.text_RH.Visible = true;
            }
            else
            {
                _panelCalib.label_LH.Visible = false;
                _panelCalib.label_MH.Visible = false;
                _panelCalib.label_RH.Visible = false;
                _panelCalib.text_LH.Visible = false;
                _panelCalib.text_MH.Visible = false;
                _panelCalib.text_RH.Visible = false;
            }
        }

        /// <summary>
        /// 负载数据中质量校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTLoadMass_CheckValueValid(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sender == null)
                return;
            TextEdit txt = sender as TextEdit;
            if (txt.Text == "")
            {
                txt.Text = "0";
            }
            double mass = Convert.ToDouble(txt.Text);
            if (!Presenter.CheckMassValueValid(mass))
                e.Cancel = true;
        }

        /// <summary>
        /// 负载数据中重心数据校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTLoadCog_CheckValueValid(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sender == null)
                return;
            TextEdit txt = sender as TextEdit;
            double cog = Convert.ToDouble(txt.Text);
            if (!Presenter.CheckCogValueValid(cog))
                e.Cancel = true;
        }

        /// <summary>
        /// 负载数据中姿态数据校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTLoadPose_CheckValueValid(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sender == null)
                return;
            TextEdit txt = sender as TextEdit;
            double pose = Convert.ToDouble(txt.Text);
            if (!Presenter.CheckPoseValueValid(pose))
                e.Cancel = true;
        }

        /// <summary>
        /// 工具框架位置数据校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTFramPosition_CheckValueValid(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sender == null)
                return;
            TextEdit txt = sender as TextEdit;
            double position = Convert.ToDouble(txt.Text);
            if (!Presenter.CheckPositionValueValid(position))
                e.Cancel = true;
        }

        /// <summary>
        /// 惯量数据惯量数据校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtInertia_CheckValueValid(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sender == null)
                return;
            TextEdit txt = sender as TextEdit;
            double inertia = Convert.ToDouble(txt.Text);
            if (!Presenter.CheckInertiaValueValid(inertia))
                e.Cancel = true;
        }

        /// <summary>
        /// 设置界面某些项发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingChangeEvent(object sender, EventArgs e)
        {
            if (_isRefreshing)
                return;
            _isSaved = false;
            setImage();
        }
        #endregion

        #region 负载辨识

        /// <summary>
        /// 参数辨识管理按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIdentifyFuntion_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识"));
            if (MController.GetInstance().GetIdentifyPermitFlag() == false)  //判断是否有正在运行的界面
            {
                //弹出的还是这个提示框：请先退出[负载-负载辨识]功能后，再进行此操作！
                //在设置界面选择工具，跳转至工具设置界面，但此时在工具设置界面就做了拦截,
                //下发后工具设置界面如果是空载标定或者辨识过程就锁死了，
                //工具窗口的激活状态变否了，导至继续下发的命令返回都是false，如果工具窗口是激活状态的话则只是在示教器上显示下发失败
                //下发后工具设置界面不是空载标定或者辨识过程就不会加锁，所以就能做相应的处理
                Logger.PrintMessage(UITools.GTR("请先退出【负载-负载辨识】功能后，再进行此操作！"));
                return;
            }

            Presenter.ShowMessage(UITools.GTR("※建议完成热机后再进行空载校准/带载辨识。"));
            MController.GetInstance().SetIdentifyPermitFlag(false);
            MController.GetInstance().SetIdentifyFunctionType(M_IdentifyFunctionType.TOOL_IDENTIFY);//设置类型为普通辨识
            M_LoadIdentifyData trajectoryData = new M_LoadIdentifyData();  //取得当前轨迹信息并显示
            Presenter.MTool.GetTrajectory(ref trajectoryData);
            RefreshTrajectoryInfo(trajectoryData);
            if (trajectoryData.calibrateFlag == 1)
            {
                ShowTrajectoryInfo(true);
            }
            else if (trajectoryData.calibrateFlag == 0)
            {
                ShowTrajectoryInfo(false);
            }

            _panelTool.Visible = false;
            _panelLoadIdetify.Visible = true;
            if (_isNewerThan24C3)
            {
                if (Presenter.RobotAxisNum == 4)
                {
                    _traj3Speed = 30;
                    _traj2Speed = 30;
                }
                else
                {
                    _traj3Speed = 100;
                    _traj2Speed = 100;
                }
                _speed2IsCheck = false;
                _speed3IsCheck = false;
                _identifyCurPage = 5;   //V4R24C3直接到质量设置界面
                _panelLoadIdetify.btnNextStep.Enabled = true;
                _panelLoadIdetify.btnPrevStep.Enabled = false;
                _panelLoadIdetify.labelIDCalibStep.Visible = false;
                _panelLoadIdetify.labelIDLine1.Visible = false;
                _panelLoadIdetify.inoTableLayoutPanel4.RowStyles[1] = new RowStyle(SizeType.Absolute, 0F);
                _panelLoadIdetify.inoTableLayoutPanel4.RowStyles[2] = new RowStyle(SizeType.Absolute, 0F);
                _panelLoadIdetify.labelIDMassSetStep.Text = UITools.GTR(">质量设置");
                _panelLoadIdetify.labelIDMassSetStep.ForeColor = Color.Blue;
                _panelLoadIdetify.labelIDidentifyStep.Text = UITools.GTR("负载辨识");
                _panelLoadIdetify.labelIDidentifyStep.ForeColor = Color.Black;
                _curEditTrajNo = 0;   //默认第一条轨迹打开
                LabelColorful(_curEditTrajNo);
                UpdateEditState(_curEditTrajNo);
                bool isOk = Presenter.GetIdentifyTrajectoryFromRc();
                if (isOk)
                {
                    UpdateEditValue(_curEditTrajNo, Presenter.IdentifyPoint);

                }

                //获取安装角度
                Presenter.GetInstallAngle();

                _panelIDidentifyV4R24C3.btnIDidentifyStartC3.Enabled = _thirdTrajIsEdit;

                //默认第一条轨迹不使用自定义速度,置灰速度控件状态
                UpdateTraj23SpeedCtrl(_curEditTrajNo);
            }
            else
            {
                _identifyCurPage = 1;
                //轨迹万一没东西显示，跳转按钮就失效了
                if (trajectoryData.calibrateFlag == 0)
                {
                    _panelLoadIdetify.btnNextStep.Enabled = false;
                }
                else if (trajectoryData.calibrateFlag == 1)
                {
                    _panelLoadIdetify.btnNextStep.Enabled = true;
                }
                _panelLoadIdetify.btnPrevStep.Enabled = false;
                _panelLoadIdetify.labelIDCalibStep.Text = UITools.GTR(">空载校准");
                _panelLoadIdetify.labelIDCalibStep.ForeColor = Color.Blue;
                _panelLoadIdetify.labelIDMassSetStep.Text = UITools.GTR("质量设置");
                _panelLoadIdetify.labelIDMassSetStep.ForeColor = Color.Black;
                _panelLoadIdetify.labelIDidentifyStep.Text = UITools.GTR("负载辨识");
                _panelLoadIdetify.labelIDidentifyStep.ForeColor = Color.Black;

                _panelIDidentifyFinish.labelIDCurToolNum.Text = "Tool" + Convert.ToString(_lastToolID);
                M_JPos tempJPos1Temp = new M_JPos();
                tempJPos1Temp.JointData[4] = -90;
                tempJPos1Temp.JointData[5] = -90;
                UITools.SetPosEditValue(_panelIDCalibrate.txtP1, tempJPos1Temp);  //设置默认P1点数据
                tempJPos1Temp.JointData[4] = 90;
                tempJPos1Temp.JointData[5] = 90;
                UITools.SetPosEditValue(_panelIDCalibrate.txtP2, tempJPos1Temp);  //设置默认P2点数据
            }

            _panelIDidentifyFinish.labelIDCurToolNum.Text = "Tool" + Convert.ToString(_lastToolID);
            _panelIDMassSet.radiobtnMassNo.CheckState = CheckState.Checked;
            _panelIDMassSet.txtPage5Mass.Text = "0";
            ShowPage(_identifyCurPage);
            Presenter.MTool.StopThread();
            Presenter.SetButtonVisable();
        }

        /// <summary>
        /// 负载辨识退出按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIDExit_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->退出负载辨识"));
            if (_saveIdentifyResuleFlag == false)
            {
                DialogResult dr = XtraMessageBox.Show(UITools.GTR("检测到您还未应用此辨识结果，是否放弃当前辨识结果，并退出当前页面？"),
                                                          UITools.GTR("提示"),
                                                          MessageBoxButtons.YesNo,
                                                          MessageBoxIcon.Asterisk);
                if (dr != DialogResult.Yes)
                {
                    Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->退出负载辨识->否"));
                    return;
                }
                Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->退出负载辨识->是"));
            }

            _panelLoadIdetify.Visible = false;
            _panelTool.Visible = true;
            Presenter.SetButtonVisable();
            Presenter.MTool.StopThread();
            if (MController.GetInstance().GetIdentifyState() == true)
            {
                Presenter.MTool.RunStop(_endIdentifyFlag);
            }
            MController.GetInstance().SetIdentifyState(false);
            _saveIdentifyResuleFlag = true;
            MController.GetInstance().SetIdentifyPermitFlag(true);
            Presenter.ShowMessage("");
            _thirdTrajIsEdit = false;
        }

        /// <summary>
        /// 轨迹重新标定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIDReCalibrate_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->空载校准"));
            ShowPage(2);
            _identifyCurPage = 2;
        }

        /// <summary>
        /// 上一步按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevStep_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->上一步"));
            if (_identifyCurPage == 5)
            {
                ShowPage(1);
                _identifyCurPage = 1;
                _panelLoadIdetify.btnPrevStep.Enabled = false;
                _panelLoadIdetify.labelIDCalibStep.Text = UITools.GTR(">空载校准");
                _panelLoadIdetify.labelIDCalibStep.ForeColor = Color.Blue;
                _panelLoadIdetify.labelIDMassSetStep.Text = UITools.GTR("质量设置");
                _panelLoadIdetify.labelIDMassSetStep.ForeColor = Color.Black;
            }
            else if (_identifyCurPage == 6)
            {
                ShowPage(5);
                _identifyCurPage = 5;
                _panelLoadIdetify.btnNextStep.Enabled = true;
                _panelLoadIdetify.labelIDMassSetStep.Text = UITools.GTR(">质量设置");
                _panelLoadIdetify.labelIDMassSetStep.ForeColor = Color.Blue;
                _panelLoadIdetify.labelIDidentifyStep.Text = UITools.GTR("负载辨识");
                _panelLoadIdetify.labelIDidentifyStep.ForeColor = Color.Black;
                if (_isNewerThan24C3)
                {
                    _panelLoadIdetify.btnNextStep.Enabled = true;
                    _panelLoadIdetify.btnPrevStep.Enabled = false;
                }
            }
            else if (_identifyCurPage == 7)
            {
                //确保程序一定不会走到这个分支，下发界面的时候只有下一步就隐藏了上一步按钮
                Logger.PrintMessage(UITools.GTR("负载辨识程序未完成，无法进行此操作！"));
            }
            else if (_identifyCurPage == 8)
            {
                if (_saveIdentifyResuleFlag == false)  //未应用的辨识结果，需要提示
                {
                    DialogResult dr = XtraMessageBox.Show(UITools.GTR("检测到您还未应用此辨识结果，是否放弃当前辨识结果，并退出当前页面？"),
                                                          UITools.GTR("提示"),
                                                          MessageBoxButtons.YesNo,
                                                          MessageBoxIcon.Asterisk);
                    if (dr != DialogResult.Yes)
                    {
                        Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->上一步->否"));
                        return;
                    }
                    Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->上一步->是"));
                }
                ShowPage(5);
                _identifyCurPage = 5;
                _panelLoadIdetify.btnNextStep.Enabled = true;
                _panelLoadIdetify.labelIDMassSetStep.Text = UITools.GTR(">质量设置");
                _panelLoadIdetify.labelIDMassSetStep.ForeColor = Color.Blue;
                _panelLoadIdetify.labelIDidentifyStep.Text = UITools.GTR("负载辨识");
                _panelLoadIdetify.labelIDidentifyStep.ForeColor = Color.Black;
                _saveIdentifyResuleFlag = true;
                if (_isNewerThan24C3)
                {
                    _panelLoadIdetify.btnPrevStep.Enabled = false;
                }
                else
                {
                    _panelLoadIdetify.btnPrevStep.Enabled = true;
                }

            }
        }

        /// <summary>
        /// 下一步按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNextStep_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->下一步"));
            if (_identifyCurPage == 1)
            {
                _panelLoadIdetify.btnPrevStep.Enabled = true;
                //直接跳转到质量设置界面
                ShowPage(5);
                _identifyCurPage = 5;
                _panelLoadIdetify.labelIDCalibStep.Text = UITools.GTR("空载校准");
                _panelLoadIdetify.labelIDCalibStep.ForeColor = Color.Black;
                _panelLoadIdetify.labelIDMassSetStep.Text = UITools.GTR(">质量设置");
                _panelLoadIdetify.labelIDMassSetStep.ForeColor = Color.Blue;
            }
            else if (_identifyCurPage == 2)
            {
                _panelLoadIdetify.btnPrevStep.Enabled = true;
                ShowPage(5);

                _identifyCurPage = 5;
                _panelLoadIdetify.labelIDCalibStep.Text = UITools.GTR("空载校准");
                _panelLoadIdetify.labelIDCalibStep.ForeColor = Color.Black;
                _panelLoadIdetify.labelIDMassSetStep.Text = UITools.GTR(">质量设置");
                _panelLoadIdetify.labelIDMassSetStep.ForeColor = Color.Blue;
            }
            else if (_identifyCurPage == 3)
            {
                Logger.PrintTranslatedMessage("空载校准程序未完成，无法进行此操作！");
            }
            else if (_identifyCurPage == 4)
            {
                Logger.PrintTranslatedMessage("空载校准程序未完成，无法进行此操作！");
            }
            else if (_identifyCurPage == 5)
            {
                //判断质量设置界面设置的质量值是否大于0.001kg
                if (_panelIDMassSet.radiobtnMassYes.Checked == true)
                {
                    double minWeight = Convert.ToDouble(_panelIDMassSet.txtPage5Mass.Text);  //获取当前工具的工具质量
                    if (minWeight < 0.001)
                    {
                        Logger.PrintTranslatedMessage("在质量已知的情况下，设置的质量值需大于0.001kg");
                        return;
                    }
                }
                ShowPage(6);

                _identifyCurPage = 6;
                _panelLoadIdetify.btnNextStep.Enabled = false;
                _panelLoadIdetify.labelIDMassSetStep.Text = UITools.GTR("质量设置");
                _panelLoadIdetify.labelIDMassSetStep.ForeColor = Color.Black;
                _panelLoadIdetify.labelIDidentifyStep.Text = UITools.GTR(">负载辨识");
                _panelLoadIdetify.labelIDidentifyStep.ForeColor = Color.Blue;
                if (_panelIDMassSet.radiobtnMassYes.Checked == true)
                {
                    _panelIDidentify.labelPage6Tips.Text = UITools.GTR("将对负载 Tool{0} 进行负载辨识，Tool{0} 的质量为 {1} kg。").Replace("{0}", _lastToolID.ToString()).Replace("{1}", _panelIDMassSet.txtPage5Mass.Text);
                    _panelIDidentifyV4R24C3.labelPage6Tips.Text = _panelIDidentify.labelPage6Tips.Text;
                }
                else if (_panelIDMassSet.radiobtnMassNo.Checked == true)
                {
                    _panelIDidentify.labelPage6Tips.Text = UITools.GTR("将对负载 Tool{0} 进行负载辨识，Tool{0} 的质量未知。").Replace("{0}", _lastToolID.ToString());
                    _panelIDidentifyV4R24C3.labelPage6Tips.Text = _panelIDidentify.labelPage6Tips.Text;
                }
                if (_isNewerThan24C3)
                {
                    _panelLoadIdetify.btnPrevStep.Enabled = true;
                }
            }
        }

        /// <summary>
        /// P1点取当前点的按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetCurJP1_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->P1取当前点"));
            M_JPos jPos = new M_JPos();
            if (MController.GetInstance().GetPosition().GetCurJPos(ref jPos))
            {
                UITools.SetPosEditValue(_panelIDCalibrate.txtP1, jPos);
            }
        }

        /// <summary>
        /// P2点取当前点的按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetCurJP2_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->P2取当前点"));
            M_JPos jPos = new M_JPos();
            if (MController.GetInstance().GetPosition().GetCurJPos(ref jPos))
            {
                UITools.SetPosEditValue(_panelIDCalibrate.txtP2, jPos);
            }
        }

        /// <summary>
        /// 返回按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPage2GoBack_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->返回"));
            ShowPage(1);
            _identifyCurPage = 1;
        }
        /// <summary>
        /// 开始空载校准按钮，整个校准流程的空载标定页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIDCalibStart_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->开始空载校准"));
            M_LoadIdentifyData trajectoryData = new M_LoadIdentifyData();
            DialogResult dialogResult = XtraMessageBox.Show(UITools.GTR("即将进行空载校准，请确认：\n（1）没有负载安装在机器人末端；\n（2）已经切换至“自动模式”；\n（3）无人靠近机器人。"),
                                                            UITools.GTR("提示"),
                                                            MessageBoxButtons.OKCancel,
                                                            MessageBoxIcon.Asterisk);
            if (dialogResult == DialogResult.OK)
            {
                try
                {
                    UITools.GetPosEditValue(_panelIDCalibrate.txtP1, ref trajectoryData.jPos[0]);
                    UITools.GetPosEditValue(_panelIDCalibrate.txtP2, ref trajectoryData.jPos[1]);
                    trajectoryData.idOrCalFlag = 0;//0表示空载标定

                    bool isOk = Presenter.IsTrajectoryLegal(trajectoryData);  //获取轨迹信息下发
                    if (!isOk)
                    {
                        return;
                    }
                    Presenter.MTool.SetRunningFlag(0);
                    bool ret = Presenter.MTool.NoLoadCalib(trajectoryData);
                    if (true == ret)  //下发成功
                    {
                        MController.GetInstance().SetIdentifyState(true);
                        _timer.Start();  //下发命令后开始计时，计时结果实际和状态机切出来有差别
                        ShowPage(3);
                        _panelIDCalibOngoning.labelPage3Tips.Text = calibratingMsg+"...";
                        _identifyCurPage = 3;
                    }
                }
                catch (Exception ex)
                {

                    XtraMessageBox.Show(UITools.GTR("点位数据异常，请重新取点！"), UITools.GTR("提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    Logger.LogError(ex.ToString());
                }
            }
        }

        /// <summary>
        /// 空载标定轨迹终止按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIDCalibEnd_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->终止校准"));
            bool ret = Presenter.MTool.RunStop(_endIdentifyFlag);
            if (ret)
            {
                _timer.Stop();
                ShowPage(2);
                _identifyCurPage = 2;
                Presenter.MTool.StopThread();
                MController.GetInstance().SetIdentifyState(false);
            }
        }

        /// <summary>
        /// 空载标定轨迹确认按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIDCalibOK_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->确认"));
            M_LoadIdentifyData trajectoryData = new M_LoadIdentifyData();

            Presenter.MTool.GetTrajectory(ref trajectoryData);
            RefreshTrajectoryInfo(trajectoryData);
            if (trajectoryData.calibrateFlag == 1)
            {
                ShowTrajectoryInfo(true);
            }
            else if (trajectoryData.calibrateFlag == 0)
            {
                ShowTrajectoryInfo(false);
            }

            ShowPage(1);
            _identifyCurPage = 1;
            MController.GetInstance().SetIdentifyState(false);
            _panelLoadIdetify.btnNextStep.Enabled = true;
        }

        /// <summary>
        /// 质量设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radiobtnMassYes_CheckedChanged(object sender, EventArgs e)
        {
            if (_panelIDMassSet.radiobtnMassYes.Checked == true)
            {
                _panelIDMassSet.txtPage5Mass.Enabled = true;
            }
            else if (_panelIDMassSet.radiobtnMassNo.Checked == true)
            {
                _panelIDMassSet.txtPage5Mass.Enabled = false;
            }
        }

        /// <summary>
        /// 辨识开始按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIDidentifyStart_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->开始辨识"));
            M_LoadIdentifyData identifyData = new M_LoadIdentifyData();
            DialogResult dialogResult = XtraMessageBox.Show(UITools.GTR("即将进行负载辨识，请确认： \n（1）已将负载安装在机器人末端；\n（2）已经切换至“自动模式”； \n（3）无人靠近机器人。"),
                                                            UITools.GTR("提示"),
                                                            MessageBoxButtons.YesNo,
                                                            MessageBoxIcon.Asterisk);
            if (dialogResult == DialogResult.Yes)
            {
                try
                {
                    if (_panelIDMassSet.radiobtnMassNo.Checked == true)
                    {
                        identifyData.identifyMass = 0;
                    }
                    else
                    {
                        identifyData.identifyMass = Convert.ToDouble(_panelIDMassSet.txtPage5Mass.Text);
                    }
                    identifyData.toolNumber = (short)_lastToolID;
                    identifyData.idOrCalFlag = 1;//1表示负载辨识
                    if (_isNewerThan24C3)
                    {
                        if (!Presenter.IsJointValueTooClose(Presenter.IdentifyPoint))
                        {
                            return;
                        }
                        identifyData.InstallAngleX = Presenter.Alpha;
                        identifyData.InstallAngleY = Presenter.Beta;
                        for (int i = 0; i < 6; i++)
                        {
                            for (int j = 0; j < 6; j++)
                            {
                                identifyData.jPos[i].JointData[j] = Presenter.IdentifyPoint[i][j];
                            }
                        }

                        if (_speed2IsCheck == true)
                        {
                            identifyData.traj2Speed = _traj2Speed;
                        }
                        else
                        {
                            if (Presenter.RobotAxisNum == 4)
                            {
                                identifyData.traj2Speed = 30;
                            }
                            else
                            {
                                identifyData.traj2Speed = 100;
                            }
                        }

                        if (_speed3IsCheck == true)
                        {
                            identifyData.traj3Speed = _traj3Speed;
                        }
                        else
                        {
                            if (Presenter.RobotAxisNum == 4)
                            {
                                identifyData.traj3Speed = 30;
                            }
                            else
                            {
                                identifyData.traj3Speed = 100;
                            }
                        }
                    }
                    else
                    {
                        //判断是否执行过空载标定,现逻辑只要在辨识轨迹界面则空载标定一定是有的不做判断以下逻辑就让从界面跳转到负载辨识界面只有有没有辨识过
                        UITools.GetJPosLabelData(_panelIDidentify.JPosPage6P1, ref identifyData.jPos[0]);
                        UITools.GetJPosLabelData(_panelIDidentify.JPosPage6P2, ref identifyData.jPos[1]);
                    }
                    Presenter.MTool.SetRunningFlag(1);
                    bool ret = Presenter.MTool.TLoadIdentify(identifyData);  //将辨识结果保存在utilityData中，将负载辨识轨迹信息下发
                    if (true == ret)  //下发成功
                    {
                        MController.GetInstance().SetIdentifyState(true);
                        _timer.Start();  //下发命令后开始计时
                        ShowPage(7); //显示正在辨识界面
                        _panelIDidentifyOngoing.labelPage7Tips.Text = identificatingMsg + "...";
                        _identifyCurPage = 7;
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex.ToString());
                }
            }
        }

        /// <summary>
        /// 辨识终止按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIDidentifyEnd_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->终止辨识"));
            bool ret = Presenter.MTool.RunStop(_endIdentifyFlag);
            if (ret == true)
            {
                _timer.Stop();  //辨识终止，出此界面，停止定时器
                ShowPage(6);
                _identifyCurPage = 6;
                Presenter.MTool.StopThread();
                MController.GetInstance().SetIdentifyState(false);
            }
        }

        /// <summary>
        /// 辨识信息页返回按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPage8GoBack_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->返回"));
            if (_saveIdentifyResuleFlag == false)
            {
                DialogResult dr = XtraMessageBox.Show(UITools.GTR("检测到您还未应用此辨识结果，是否放弃当前辨识结果，并退出当前页面？"),
                                      UITools.GTR("提示"),
                                      MessageBoxButtons.YesNo,
                                      MessageBoxIcon.Asterisk);
                if (dr != DialogResult.Yes)
                {
                    Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->返回->否"));
                    return;
                }
                Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->返回->是"));
            }
            ShowPage(6);
            _identifyCurPage = 6;
            _saveIdentifyResuleFlag = true;
        }

        /// <summary>
        /// 辨识信息页应用按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIDidentifyApply_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->应用此结果"));
            double massLimitlow = MController.GetInstance().GetLoad().GetMinMass();
            double massLimitUp = MController.GetInstance().GetLoad().GetMaxMass();
            double cogLimitlow = MController.GetInstance().GetLoad().GetMinCentroid();
            double cogLimitUp = MController.GetInstance().GetLoad().GetMaxCentroid();
            double posLimitlow = -180.0f;
            double posLimitUp = 180.0f;
            double inertiaLimitlow = MController.GetInstance().GetLoad().GetMinInertia();
            double inertiaLimitUp = MController.GetInstance().GetLoad().GetMaxInertia();
            M_ToolData toolData = new M_ToolData();
            try
            {
                toolData.TLoad.mass = Convert.ToDouble(_panelIDidentifyFinish.txtIDResultMass.Text);
                UITools.GetPosEditValue(_panelIDidentifyFinish.IDResult, ref toolData.TLoad);
                toolData.RobHold = RobHold;
                toolData.TFrame = ToolFrame;

                bool flag = false;
                //相应负载的限制来进行判断,和负载中的负载的上下限一致
                for (int i = 0; i < 3; i++)
                {
                    if (toolData.TLoad.mass > massLimitUp || toolData.TLoad.mass < massLimitlow)
                    {
                        flag = true;
                    }
                    if (toolData.TLoad.cog[i] > cogLimitUp || toolData.TLoad.cog[i] < cogLimitlow)
                    {
                        flag = true;
                    }
                    if (toolData.TLoad.orient[i] > posLimitUp || toolData.TLoad.orient[i] < posLimitlow)
                    {
                        flag = true;
                    }
                    if (toolData.TLoad.inertia[i] > inertiaLimitUp || toolData.TLoad.inertia[i] < inertiaLimitlow)
                    {
                        flag = true;
                    }
                }
                if (flag)
                {
                    DialogResult dr = XtraMessageBox.Show(UITools.GTR("辨识结果超出负载参数输入范围，请确认辨识流程是否\n正确！若继续应用，相应超出参数将修改为上/下限值！"),
                                          UITools.GTR("提示"),
                                          MessageBoxButtons.YesNo,
                                          MessageBoxIcon.Asterisk);
                    if (dr != DialogResult.Yes)
                    {
                        Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->应用此结果->否"));
                        return;
                    }
                    Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->应用此结果->是"));
                }
                bool ret = Presenter.MTool.SetToolParam((ushort)_lastToolID, toolData);
                if (ret == true)
                {
                    Logger.PrintMessage(UITools.GTR("工具Tool{0}参数下发成功").Replace("{0}", _lastToolID.ToString()));
                    M_ToolData refreshData = new M_ToolData();
                    Presenter.MTool.Refresh((ushort)ToolId, ref refreshData);
                    ToolData = refreshData;
                    _saveIdentifyResuleFlag = true;
                }
                else
                {
                    Logger.PrintMessage(UITools.GTR("工具Tool{0}参数下发失败").Replace("{0}", _lastToolID.ToString()));
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = XtraMessageBox.Show(UITools.GTR("辨识结果数据异常，请重新辨识！"), UITools.GTR("提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            }
        }

        private void btnIDGotoP1_MouseDown(object sender, MouseEventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->运动到P1"));
            if (!MoveToPointCheck())
                return;

            M_JPos jPos = new M_JPos();
            MController.GetInstance().GetPosition().GetCurJPos(ref jPos);
            UITools.GetJPosLabelData(_panelIDidentify.JPosPage6P1, ref jPos);
            bool ret = MController.GetInstance().GetMotion().JointMoveToPointStart(jPos);
        }

        private void btnIDGotoP1_MouseUp(object sender, MouseEventArgs e)
        {
            if (!MoveToPointCheck(false))
                return;

            MController.GetInstance().GetMotion().MoveToPointStop();
        }


        private void btnIDGotoP2_MouseDown(object sender, MouseEventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->运动到P2"));
            if (!MoveToPointCheck())
                return;

            M_JPos jPos = new M_JPos();
            MController.GetInstance().GetPosition().GetCurJPos(ref jPos);
            UITools.GetJPosLabelData(_panelIDidentify.JPosPage6P2, ref jPos);
            bool ret = MController.GetInstance().GetMotion().JointMoveToPointStart(jPos);
        }

        private void btnIDGotoP2_MouseUp(object sender, MouseEventArgs e)
        {
            if (!MoveToPointCheck(false))
                return;

            MController.GetInstance().GetMotion().MoveToPointStop();
        }


        private void btnIDGoToCalibP1_MouseDown(object sender, MouseEventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->运动到P1"));
            if (!MoveToPointCheck())
                return;

            M_JPos jPos = new M_JPos();
            MController.GetInstance().GetPosition().GetCurJPos(ref jPos);
            UITools.GetPosEditValue(_panelIDCalibrate.txtP1, ref jPos);
            bool ret = MController.GetInstance().GetMotion().JointMoveToPointStart(jPos);
        }

        private void btnIDGoToCalibP1_MouseUp(object sender, MouseEventArgs e)
        {
            if (!MoveToPointCheck(false))
                return;

            MController.GetInstance().GetMotion().MoveToPointStop();
        }

        private void btnIDGoToCalibP2_MouseDown(object sender, MouseEventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->运动到P2"));
            if (!MoveToPointCheck())
                return;

            M_JPos jPos = new M_JPos();
            MController.GetInstance().GetPosition().GetCurJPos(ref jPos);
            UITools.GetPosEditValue(_panelIDCalibrate.txtP2, ref jPos);
            bool ret = MController.GetInstance().GetMotion().JointMoveToPointStart(jPos);
        }

        private void btnIDGoToCalibP2_MouseUp(object sender, MouseEventArgs e)
        {
            if (!MoveToPointCheck(false))
                return;

            MController.GetInstance().GetMotion().MoveToPointStop();
        }

        private bool MoveToPointCheck(bool printMsg = true)
        {
            if (MController.GetInstance().GetRunMode().GetMode() != M_RunMode.RUN_MODE_TEACH
                || MController.GetInstance().GetRunStatus() != MControllerRunStatus.CONTROLLER_RUN_STATUS_STOP
                || Braneza.DralaRaLab.BLL.ControllerManager.ControllerManager.GetActiveController().IsDebugging)
            {
                if(printMsg) Logger.PrintTranslatedWarning("请在手动模式，非调试状态下，进行运动到点操作.");
                return false; 
            }

            if (((int)MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving()) == 0)
            {
                Logger.PrintTranslatedWarning("存在执行过运动指令的独立轴, 运动到点功能无法使用.");
                if (printMsg) return false;
            }
            return true;
        }

        #endregion
        #region 第三代负载辨识

        /// <summary>
        /// 上一条轨迹按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevTraj_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->上一轨迹"));
            if (_curEditTrajNo == 0)
            {
                return;
            }

            _curEditTrajNo--;
            LabelColorful(_curEditTrajNo);
            UpdateEditState(_curEditTrajNo);
            UpdateEditValue(_curEditTrajNo, Presenter.IdentifyPoint);
            UpdateTraj23SpeedCtrl(_curEditTrajNo);
        }

        /// <summary>
        /// 下一条轨迹按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNextTraj_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->下一轨迹"));
            if (_curEditTrajNo == 2)
            {
                return;
            }

            _curEditTrajNo++;
            LabelColorful(_curEditTrajNo);
            UpdateEditState(_curEditTrajNo);
            UpdateEditValue(_curEditTrajNo, Presenter.IdentifyPoint);
            UpdateTrajIsEditFlag(_curEditTrajNo);
            _panelIDidentifyV4R24C3.btnIDidentifyStartC3.Enabled = _thirdTrajIsEdit;

            //根据当前编辑的轨迹来切换速度相关控件
            UpdateTraj23SpeedCtrl(_curEditTrajNo);
        }

        /// <summary>
        /// 使用上次按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUseLastTrajValue_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->所有轨迹使用上次值"));
            DialogResult dr = XtraMessageBox.Show(UITools.GTR("请确认是否使用上一次的辨识轨迹，\n使用后，当前所有轨迹将被覆盖。\n选择“是”将继续操作，选择“否”将取消操作。"),
                                                  UITools.GTR("提示"),
                                                  MessageBoxButtons.YesNo,
                                                  MessageBoxIcon.Asterisk);
            if (dr != DialogResult.Yes)
            {
                Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->所有轨迹使用上次值->否"));
                return;
            }
            else
            {
                Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->所有轨迹使用上次值->是"));
                bool isOk = Presenter.GetIdentifyTrajectoryFromRc();
                if (isOk)
                {
                    UpdateEditValue(_curEditTrajNo, Presenter.IdentifyPoint);
                }
            }
        }

        /// <summary>
        /// 使用推荐按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUseRecommendTrajValue_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->所有轨迹使用推荐值"));
            DialogResult dr = XtraMessageBox.Show(UITools.GTR("请确认是否使用推荐辨识轨迹，\n使用后，当前所有轨迹将被覆盖。\n选择“是”将继续操作，选择“否”将取消操作。"),
                                      UITools.GTR("提示"),
                                      MessageBoxButtons.YesNo,
                                      MessageBoxIcon.Asterisk);
            if (dr != DialogResult.Yes)
            {
                Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->所有轨迹使用推荐值->否"));
                return;
            }
            else
            {
                Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->所有轨迹使用推荐值->是"));

                M_LoadIdentifyRecommendTraj trajCmd = new M_LoadIdentifyRecommendTraj();
                trajCmd.cmdFlag = 0;
                trajCmd.trajNo = 0;
                trajCmd.installAngleX = Presenter.Alpha;
                trajCmd.installAngleY = Presenter.Beta;
                trajCmd.trajPointType = 0;

                bool isOk = Presenter.GetRecommenPoint(0, trajCmd, false);
                if (isOk)
                {
                    UpdateEditValue(_curEditTrajNo, Presenter.IdentifyPoint);
                }
            }
        }

        private void btnGetCurPosV4R24C3_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->取当前点"));
            M_JPos jPos = new M_JPos();
            M_LoadIdentifyRecommendTraj trajCmd = new M_LoadIdentifyRecommendTraj();
            string tips = UITools.GTR("为确保辨识精度，J1、J3、J4、J5将使用推荐值，是否执行此操作？\n点击“是”将使用推荐值；点击“否”将使用当前位置角度值。");

            bool isOk = MController.GetInstance().GetPosition().GetCurJPos(ref jPos);
            if (isOk)
            {
                trajCmd.cmdFlag = 1;//脚本中收到1取当前点
                trajCmd.installAngleX = Presenter.Alpha;
                trajCmd.installAngleY = Presenter.Beta;
                trajCmd.trajNo = _curEditTrajNo;

                for (int i = 0; i < 6; i++)
                {
                    trajCmd.recommenPoint[2 * _curEditTrajNo][i] = (float)jPos.JointData[i];
                }

                if (_curEditTrajNo != 0)
                {
                    if (Presenter.RobotAxisNum == 6)
                    {
                        trajCmd.recommenPoint[2 * _curEditTrajNo + 1][4] = (float)_panelIDidentifyV4R24C3.j1J6EditEndC3.EditValue[4];
                        trajCmd.recommenPoint[2 * _curEditTrajNo + 1][5] = (float)_panelIDidentifyV4R24C3.j1J6EditEndC3.EditValue[5];
                    }
                    else
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            trajCmd.recommenPoint[2 * _curEditTrajNo + 1][i] = (float)_panelIDidentifyV4R24C3.j1J6EditEndC3.EditValue[i];
                        }
                    }
                }

                if ((_curEditTrajNo != 2) && (Presenter.RobotAxisNum == 6))  //若不是第三条轨迹且机器人为六轴
                {
                    DialogResult dr = XtraMessageBox.Show( tips,
                                                                                      UITools.GTR("提示"),
                                                                                      MessageBoxButtons.YesNo,
                                                                                      MessageBoxIcon.Asterisk);
                    if (dr == DialogResult.Yes)   //传0进去，J1、J3、J4、J5将使用推荐值
                    {
                        Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->取当前点->是"));
                        trajCmd.trajPointType = 0;
                    }
                    else if (dr == DialogResult.No)   //传1进去，J1、J3、J4、J5将使用当前轴的角度值
                    {
                        Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->取当前点->否"));
                        trajCmd.trajPointType = 1;
                    }
                    else
                    {
                        return;
                    }
                }

                bool isOk1 = Presenter.GetRecommenPoint(2 * _curEditTrajNo, trajCmd, true);
                if (isOk1)
                {
                    UpdateEditValue(_curEditTrajNo, Presenter.IdentifyPoint);
                }
            }
        }

        private void btnIDGotoStartC3_MouseDown(object sender, MouseEventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->运动到起点"));
            if (!MoveToPointCheck())
                return;

            M_JPos jPos = new M_JPos();
            MController.GetInstance().GetPosition().GetCurJPos(ref jPos);

            for (int i = 0; i < 6; i++)
            {
                jPos.JointData[i] = _panelIDidentifyV4R24C3.j1J6EditStartC3.EditValue[i];
            }
            bool ret = MController.GetInstance().GetMotion().JointMoveToPointStart(jPos);
        }

        private void btnIDGotoEndC3_MouseDown(object sender, MouseEventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->工具->负载辨识->运动到终点"));
            if (!MoveToPointCheck())
                return;

            M_JPos jPos = new M_JPos();
            MController.GetInstance().GetPosition().GetCurJPos(ref jPos);

            for (int i = 0; i < 6; i++)
            {
                jPos.JointData[i] = _panelIDidentifyV4R24C3.j1J6EditEndC3.EditValue[i];
            }
            bool ret = MController.GetInstance().GetMotion().JointMoveToPointStart(jPos);
        }

        private void btnIDGotoStartOrEndC3_MouseUp(object sender, MouseEventArgs e)
        {
            if (!MoveToPointCheck(false))
                return;

            MController.GetInstance().GetMotion().MoveToPointStop();
        }

        private void J1J6EditStartC3_Validating(object sender, CancelEventArgs e)
        {
            bool flag = Presenter.IsJointValueUltralimit(_panelIDidentifyV4R24C3.j1J6EditStartC3.EditValue);
            if (!flag)
            {
                e.Cancel = true;
            }
            else
            {
                //在示教板下发修改的值
                M_LoadIdentifyRecommendTraj trajCmd = new M_LoadIdentifyRecommendTraj();
                trajCmd.cmdFlag = 1;
                trajCmd.trajNo = _curEditTrajNo;
                trajCmd.installAngleX = Presenter.Alpha;
                trajCmd.installAngleY = Presenter.Beta;
                trajCmd.trajPointType = 1;  //修改点单个修改为非推荐，固定取1
                for (int i = 0; i < 6; i++)
                {
                    trajCmd.recommenPoint[2 * _curEditTrajNo][i] = (float)_panelIDidentifyV4R24C3.j1J6EditStartC3.EditValue[i];
                }
                if (_curEditTrajNo != 0)
                {
                    if (Presenter.RobotAxisNum == 6)
                    {
                        trajCmd.recommenPoint[2 * _curEditTrajNo + 1][4] = (float)_panelIDidentifyV4R24C3.j1J6EditEndC3.EditValue[4];
                        trajCmd.recommenPoint[2 * _curEditTrajNo + 1][5] = (float)_panelIDidentifyV4R24C3.j1J6EditEndC3.EditValue[5];
                    }
                    else
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            trajCmd.recommenPoint[2 * _curEditTrajNo + 1][i] = (float)_panelIDidentifyV4R24C3.j1J6EditEndC3.EditValue[i];
                        }
                    }
                }

                bool isOk = Presenter.GetRecommenPoint(2 * _curEditTrajNo, trajCmd, true);
                if (isOk)
                {
                    UpdateEditValue(_curEditTrajNo, Presenter.IdentifyPoint);
                }
            }
        }

        private void J1J6EditEndC3_Validating(object sender, CancelEventArgs e)
        {
            bool flag = Presenter.IsJointValueUltralimit(_panelIDidentifyV4R24C3.j1J6EditEndC3.EditValue);
            if (!flag)
            {
                e.Cancel = true;
            }
            else
            {
                for (int i = 0; i < 6; i++)
                {
                    Presenter.IdentifyPoint[2 * _curEditTrajNo + 1][i] = (float)_panelIDidentifyV4R24C3.j1J6EditEndC3.EditValue[i];
                }
                UpdateEditValue(_curEditTrajNo, Presenter.IdentifyPoint);
            }
        }

        /// <summary>
        /// TextEditor文本编辑框值即将改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolSettingsSubView_EditValueChanging(object sender, ChangingEventArgs e)
        {
            Braneza.DralaRaLab.BLL.ControllerManager.Controller controller = ControllerManager.GetActiveController();
            if (controller == null)
            {
                return;
            }
            else if (controller.ConfirmUserAuthority(M_EUSER_MODE.USER_MANAGE, false) == false)
            {
                if (true == _isPageEdit)
                {
                    Logger.PrintMessage(DTOTools.GTR("用户权不符，操作无效"));
                    e.Cancel = true;
                }
            }
        }

        private void InoLabelTraj23Speed_CheckedChanged(object sender, EventArgs e)
        {
            _panelIDidentifyV4R24C3.inoEditTraj23Speed.Enabled = _panelIDidentifyV4R24C3.inoLabelTraj23Speed.Checked;
            if (_curEditTrajNo == 1)
            {
                _speed2IsCheck = _panelIDidentifyV4R24C3.inoLabelTraj23Speed.Checked;
            }
            else if (_curEditTrajNo == 2)
            {
                _speed3IsCheck = _panelIDidentifyV4R24C3.inoLabelTraj23Speed.Checked;
            }
        }

        /// <summary>
        /// 检查自定义速度的输入范围
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InoEditTraj23Speed_Validating(object sender, CancelEventArgs e)
        {
            if (sender == null)
                return;

            TextEdit txt = sender as TextEdit;
            double speedValue = Convert.ToDouble(txt.Text);
            if (speedValue < 1.000001)
            {
                txt.Text = "1";
            }
            else if (speedValue > 100.000001)
            {
                txt.Text = "100";
            }
            speedValue = Convert.ToDouble(txt.Text);
            if (_curEditTrajNo == 1)
            {
                _traj2Speed = speedValue;
            }
            else if (_curEditTrajNo == 2)
            {
                _traj3Speed = speedValue;
            }
        }

        #endregion
    }
}
