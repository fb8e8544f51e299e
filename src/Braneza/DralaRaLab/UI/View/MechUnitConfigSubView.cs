/*
 * Lays out a split view: the left panel holds the create sub-view, and the right panel holds the
 * rename sub-view docked on top with the parameter sub-view filling the space below. The
 * calibration and independent-axis sub-views are built but not placed. Instead, event handlers
 * clear this control's children and swap one of them in, and the return handler puts the same
 * split container back. DataBind must run before any sub-view raises an event, because it sets
 * Presenter and attaches every handler. After each swap, the code updates ButtonVisable and then
 * calls Presenter.SetButtonVisable.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.View;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    ///机械单元配置界面
    /// </summary>
    ///<remarks>
    ///内容:新建机械单元界面的、机械单元设置界面、机械名称设置界面。
    ///</remarks>
    public partial class MechUnitConfigSubView : UserControl
    {
        public MechUnitConfigSubView()
        {
            // InitializeComponent must run first: it creates the panels that the sub-views below
            // are added to, and those panel fields are null until then.
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            //机械单元参数Presenter 子窗体
            _mechUnitParamSettingSubView = new MechUnitParamSettingSubView();
            // This panel is the fill-docked panel in Panel2 under the top-docked name panel, so
            // the parameter view takes whatever height the rename view leaves.
            panelControl_MechanicalUnitSet.Controls.Add(_mechUnitParamSettingSubView);
            //新建机械单元Presenter 子窗体
            _mechUnitCreateSubView = new MechUnitCreateSubView();
            panelControl_MechanicalUnitCreate.Controls.Add(_mechUnitCreateSubView);
            //重命名机械单元Presenter 子窗体
            _mechUnitRenameSubView = new MechUnitRenameSubView();
            panelControl_Name.Controls.Add(_mechUnitRenameSubView);
            //校准Presenter 子窗体
            _mechUnitCalibSubView = new MechUnitCalibSubView();
            //查看独立轴信息Presenter 子窗体
            _mechUnitIndAxisShowSubView = new MechUnitIndAxisShowSubView();
            // Starts as true to match the split layout shown at construction; only the page-swap
            // handlers change it.
            ButtonVisable = true;  //默认为true
        }
        /// <summary>
        /// Stays null until DataBind runs, and the swap and save handlers dereference it.
        /// </summary>
        public MechUnitConfigPresenter Presenter { get; set; }

        public bool ButtonVisable { get; set; }

        //机械单元参数Presenter 子窗体
        private MechUnitParamSettingSubView _mechUnitParamSettingSubView = null;

        //新建机械单元Presenter 子窗体
        private MechUnitCreateSubView _mechUnitCreateSubView = null;

        //重命名机械单元Presenter 子窗体
        private MechUnitRenameSubView _mechUnitRenameSubView = null;

        //校准Presenter 子窗体
        private MechUnitCalibSubView _mechUnitCalibSubView = null;

        //查看独立轴信息Presenter 子窗体
        private MechUnitIndAxisShowSubView _mechUnitIndAxisShowSubView = null;

        //控制按键
        public List<Control> ListControlButton = new List<Control>();

        //控制状态下的显示
        public List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy>();

        /// <summary>
        /// 与界面绑定
        /// </summary>
        /// <param name="presenter">组织协调者</param>
        public void DataBind(MechUnitConfigPresenter presenter)
        {
            // Presenter is assigned before the sub-views bind because each of them receives this
            // property. Each call adds the handlers again, so a second DataBind makes every
            // handler run twice per event.
            Presenter = presenter;
            //新建机械单元界面与Presenter绑定
            _mechUnitCreateSubView.DataBind(Presenter);
            //名字设置界面与Presenter绑定
            _mechUnitRenameSubView.DataBind(Presenter);
            //机械单元参数设置与Presenter绑定
            _mechUnitParamSettingSubView.DataBind(Presenter);
            //校准界面与Presenter绑定
            _mechUnitCalibSubView.DataBind(Presenter);
            //查看独立轴信息
            _mechUnitIndAxisShowSubView.DataBind(Presenter);

            //转换矩阵标定事件
            _mechUnitParamSettingSubView.TransforMatrixCalibEvent += OnShowCalibSubPage;
            //显示独立轴配置界面事件
            _mechUnitParamSettingSubView.ShowIndAxisPageEvent += OnShowIndAxisPage;
            //返回到机械单元配置界面事件
            _mechUnitCalibSubView.RetureMechUnitConfigEvent += OnShowMechUnitConfigSubPage;
            //从查看独立轴界面返回到机械单元配置界面
            _mechUnitIndAxisShowSubView.ReturnMechUnitConfigEvent += OnShowMechUnitConfigSubPage;
            //机械单元切换事件
            _mechUnitCreateSubView.MechUnitChangeEvent += OnMechUnitChanged;
        }

        /// <summary>
        /// 释放界面的事件，避免每次都Create Dispose
        /// </summary>
        public void ReleaseModelEvents()
        {
            //调用释放相关数据的函数，或者直接将这些控件Dispose释放掉 
            _mechUnitCalibSubView.ReleaseModelEvents();
            // Order matters: the calibration view releases its model events and the parameter view
            // does its own cleanup before DoAfterDisposed disposes all five sub-views.
            _mechUnitParamSettingSubView.SubViewDisposed();
            DoAfterDisposed();
        }

        public void DoAfterDisposed()
        {
            // One try wraps every Dispose call, so if one throws, the exception is logged and the
            // sub-views after it are left undisposed.
            try
            {
                // The constructor assigns all five fields, so these checks only matter if a field
                // is set to null later.
                if (_mechUnitParamSettingSubView != null)
                {
                    _mechUnitParamSettingSubView.Dispose();
                }
                if (_mechUnitCreateSubView != null)
                {
                    _mechUnitCreateSubView.Dispose();
                }
                if (_mechUnitRenameSubView != null)
                {
                    _mechUnitRenameSubView.Dispose();
                }
                if (_mechUnitCalibSubView != null)
                {
                    _mechUnitCalibSubView.Dispose();
                }
                if (_mechUnitIndAxisShowSubView != null)
                {
                    _mechUnitIndAxisShowSubView.Dispose();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// 初始化子界面
        /// </summary>
        public void InitSubView()
        {
            // Each sub-view prepares its own content; this method only forwards the call in a
            // fixed order.
            _mechUnitCreateSubView.InitSubView();
            _mechUnitParamSettingSubView.InitSubView();
            _mechUnitCalibSubView.InitSubView();
            _mechUnitIndAxisShowSubView.InitSubView();
        }

        /// <summary>
        /// 机械单配置刷新控件显示
        /// </summary>
        public void RefreshControlShow()
        {
            //机械单元参数设置
            _mechUnitParamSettingSubView.RefreshControlShow();
            //机械单元新建
            _mechUnitCreateSubView.RefreshControlShow();
            //机械单元重命名
            _mechUnitRenameSubView.RefreshControlShow();
            //机械单元标定
            _mechUnitCalibSubView.RefreshControlShow();
        }

        /// <summary>
        ///  机械单配置刷新数据显示
        /// </summary>
        public void RefreshDataShow()
        {
            //机械单元新建
            _mechUnitCreateSubView.RefreshDataShow();
            //机械单元参数设置
            this._mechUnitParamSettingSubView.RefreshDataShow();
            //机械单元重命名
            _mechUnitRenameSubView.RefreshDataShow();
        }

        /// <summary>
        /// 显示校准界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnShowCalibSubPage(object sender, EventArgs e)
        {
            // Clear detaches the split container without disposing it, so
            // OnShowMechUnitConfigSubPage can add the same instance back with its state intact.
            this.Controls.Clear();

            _mechUnitCalibSubView.ShowControlsContent();

            this.Controls.Add(_mechUnitCalibSubView);
            // The grid size is set after Add, once the calibration view has this control as its
            // parent.
            _mechUnitCalibSubView.SetTeachingPointGridViewSize();

            //标定界面显示时，我们不显示按钮
            this.ButtonVisable = false;
            // ButtonVisable is changed before the presenter is notified, so the new value is
            // already set when SetButtonVisable runs.
            Presenter.SetButtonVisable();
        }

        /// <summary>
        /// 显示独立轴信息界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnShowIndAxisPage(object sender, EventArgs e)
        {
            this.Controls.Clear();
            //由于每次显示的数据是变化的
            _mechUnitIndAxisShowSubView.IndAxisInfoLoad();
            // The independent-axis data is reloaded before the view is shown, so it never displays
            // the previous unit's axes.
            this.Controls.Add(_mechUnitIndAxisShowSubView);

            //转到查看独立轴信息界面，不能显示按钮
            this.ButtonVisable = false;
            Presenter.SetButtonVisable();
        }

        /// <summary>
        /// 显示机械单元配置界面事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnShowMechUnitConfigSubPage(object sender, EventArgs e)
        {
            this.Controls.Clear();
            // The split container being restored is the original instance, so the create, rename
            // and parameter views come back as they were left.
            this.Controls.Add(splitContainerControl_Main);
            //点击返回之后需要重新激活下事件
            _mechUnitCreateSubView.SetFocusRow();

            this.ButtonVisable = true;
            // Restores buttons hidden by either the calibration page or the independent-axis page,
            // since both return through this handler.
            Presenter.SetButtonVisable();
        }

        /// <summary>
        /// 机械单元切换事件的响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMechUnitChanged(object sender, EventArgs e)
        {
            //刷新数据
            _mechUnitParamSettingSubView.RefreshDataShow();
            // The create view raises this event, so only the two views that display the selected
            // unit are refreshed here.
            _mechUnitRenameSubView.RefreshDataShow();
        }

        /// <summary>
        /// 保存当前机械单元数据的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSaveCurMechUnitData(object sender, EventArgs e)
        {
            // With no current unit selected, nothing is written and the presenter is not asked to
            // save.
            if (Presenter.CurMechUnit == null)
                return;

            // Both sub-views write their edits into the data source first; SaveMechUnitData then
            // saves from that source, so this order must be kept.
            _mechUnitParamSettingSubView.SaveCurMechUnitData();
            _mechUnitCalibSubView.SaveCurMechUnitData();

            //由数据源向机械单元保存数据
            Presenter.SaveMechUnitData();
        }
    }
}
