/*
 * Shows IO parameters in the inherited grid and forwards user actions to an IoSettingsPresenter
 * through events. The constructor builds the presenter from an MVVMContext with this view as its
 * argument and wires the view's range and description events to presenter handlers. It then hands
 * the controller to both the view and the presenter before the panel is set up. An import, export
 * and reset button panel is offered only when the current robot's field bus config has a nonzero
 * Modbus address type; it is created once and reused. On load the grid is filled, the range column
 * hidden and custom cell editing hooked.
 */
using DevExpress.Mvvm;
using DevExpress.Utils.MVVM;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Ribbon;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// IO参数设定视图
    /// </summary>
    public partial class IoSettingsView : SimpleParamSetView, IIoSettingsView
    {

        public event EventHandler UpdateParamterRangeEvent;
        public event EventHandler RestoreParamterRangeEvent;

        private MVVMContext _mvvmContext;
        private IoSettingsPresenter _presenter;        

        #region IParamSettingsChildView 成员

        public IPresenter<IView> Presenter { get; private set; }

        #endregion

        public Controller Controller { get; set; }

        public event EventHandler RefreshDescripitonEvent;

        private IoMapOperatButtonView _opPanel;

        private System.ComponentModel.IContainer components = null;

        public IoSettingsView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();

            // The direct cast throws when Tag is not a Controller, while the presenter assignment
            // below uses "as". CreateOperatePanel (run by InitPanel) depends on this property being set.
            this.Controller = (Controller)param.Tag;
            this._presenter.Controller = param.Tag as Controller;
            this.InitPanel(param.Name, param.Text);

            this.DoAfterDisposed();
        }

        /// <summary>
        /// 初始化MvvmContext
        /// 1.将ViewModel类型指定给MVVMContext(现直接使用Presenter引用，因此本可不指定)
        /// 2.为MVVMContext设置构建ViewModel对象时的构造函数参数
        /// 
        /// 参考：XtraForm控件的IssuePresenter类
        /// </summary>
        public void InitMvvmContext()
        {
            this._mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(IoSettingsPresenter)
            };
        }

        public void DoDataBind()
        {
            this._presenter = this._mvvmContext.GetViewModel<IoSettingsPresenter>();
            this.Presenter = this._presenter;
            // The base class only calls the protected range hooks, and these subscriptions let the
            // view raise plain events while the presenter does the work.
            this.UpdateParamterRangeEvent += this._presenter.OnUpdateParamterRange;
            this.RestoreParamterRangeEvent += this._presenter.OnRestoreParamterRange;
            this.RefreshDescripitonEvent += this._presenter.OnRefreshDescription;
        }

        public void RefreshDescription(object sender, EventArgs e)
        {
            // The grid row arrives as sender, and its parameter object is sent to the presenter.
            // DescripTion is read only after the event is raised, so any change the handler makes
            // to it is included.
            DataRow row = sender as DataRow;
            Parameter param = row[Parameter.FieldParamObject] as Parameter;
            EventTrigger.TriggerEvent(this.RefreshDescripitonEvent, param, null);
            // Cuts the text just before the translated range label, dropping the label and the one
            // character in front of it. If the label starts at index 8, idx is 7 and characters 0
            // to 6 remain. If the label is missing, IndexOf gives -1, idx is -2 and the text is
            // kept whole, as it is when the label sits at index 0 or 1.
            int idx = this.DescripTion.IndexOf(UITools.GTR("范围")) - 1;
            if (idx > 0) this.DescripTion = DescripTion.Substring(0, idx);
            SetMessage(this.DescripTion, NotifyType.Message);
        }

        public void RefreshIODataSource(object dataSource)
        {
            this.RefreshDataSource(dataSource);
        }
        #region IView 成员

        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }

        #endregion

        public void DoAfterDisposed()
        {
            // The try block keeps a failure while disposing the panel or context from escaping the
            // Disposed event; the exception is logged instead.
            this.Disposed += (object sender, EventArgs args) =>
            {
                try
                {
                    if (_opPanel != null)
                    {
                        _opPanel.Dispose();
                    }

                    if (this._mvvmContext != null) this._mvvmContext.Dispose();
                    this._mvvmContext = null;
                }
                catch (Exception e)
                {
                    Logger.LogException(e);
                }
            };
        }

        /// <summary>
        /// 创建操作面板
        /// <remarks>如果IO映射地址类型为None时，返回null</remarks>
        /// </summary>
        /// <returns>如果IO映射地址类型为None时，返回null; 否则，返回操作面板</returns>
        public override Control CreateOperatePanel()
        {
            FieldBusSwitchCfgIo parameter = new FieldBusSwitchCfgIo();
            // Reads the field bus switch settings from the current robot into a fresh
            // FieldBusSwitchCfgIo. An address type of 0 means no button panel is shown.
            this.Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().ReadParam(ref parameter,false);
            if (parameter.ModbusParaConfig.ModbusAddrType == 0)
            {
                return null;
            }

            // Built once and kept in _opPanel, so later calls return the same panel, which the
            // Disposed handler disposes.
            if (_opPanel == null)
            {
                _opPanel = new IoMapOperatButtonView(_presenter);
            }

            _opPanel.ExportFileEvent += _presenter.OnExportIoMappingCfgFile;
            _opPanel.ImportFileEvent += _presenter.OnImportIoMappingCfgFile;
            _opPanel.ResetEvent += _presenter.OnResetIoMapping;

            return _opPanel;
        }

        /// <summary>
        /// 获取复位的类型(UI)
        /// </summary>
        /// <returns>返回复位类型数值</returns>
        public MemoryZoneType GetResetType()
        {
            // Reads the reset type chosen on the button panel, so it relies on CreateOperatePanel
            // having built _opPanel.
            return this._opPanel.ResetType;
        }

        protected override void UpdateParamterRange()
        {
            // The overridden base hooks raise the view's events so the presenter handles range
            // changes; no sender or args are passed.
            EventTrigger.TriggerEvent(this.UpdateParamterRangeEvent, null, null);
        }

        protected override void RestoreParamterRange()
        {
            EventTrigger.TriggerEvent(this.RestoreParamterRangeEvent, null, null);
        }

        /// <summary>
        /// IO参数设定视图OnLoad事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IoSettingsView_Load(object sender, EventArgs e)
        {
            this.InitBaseView(this._presenter.Parameters);
            this.AddColumnGroup(Parameter.FieldGroupLevelNameA, null);
            this.AddColumnGroup(Parameter.FieldGroupLevelNameB, null);
            this._presenter.RefreshData(this, EventArgs.Empty);

            // Runs after InitBaseView and RefreshData, so the column change and grid event
            // handlers apply to the grid built for these parameters.
            this.MainGridView.Columns[Parameter.FieldParamRange].Visible = false;
            this.MainGridView.CustomRowCellEditForEditing += gridView_CustomRowCellEditForEditing;
            this.MainGridView.InvalidValueException += gridView_InvalidValueException;

            // With auto width off, columns keep their own widths and the grid scrolls sideways
            // instead of squeezing them into the view.
            this.MainGridView.OptionsView.ColumnAutoWidth = false;
            this.ExpandAllGroups();
        }

        void gridView_InvalidValueException(object sender, InvalidValueExceptionEventArgs e)
        {
        }
        public string DescripTion { get; set; }

        /// <summary>
        /// 扩散表格中的所有分组
        /// </summary>
        public void ExpandAllGroupsInGridView()
        {
            this.ExpandAllGroups();
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.panelWizard)).BeginInit();
            this.panelWizard.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitter
            // 
            this.splitter.Size = new System.Drawing.Size(10, 699);
            // 
            // panelData
            // 
            this.panelData.Size = new System.Drawing.Size(541, 333);
            // 
            // IoSettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "IoSettingsView";
            this.Size = new System.Drawing.Size(547, 399);
            this.Load += new System.EventHandler(this.IoSettingsView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelWizard)).EndInit();
            this.panelWizard.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
