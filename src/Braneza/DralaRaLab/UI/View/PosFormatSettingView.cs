/*
 * Provides a panel for choosing which coordinate frame (world, base, work object or flange) the
 * controller's positions use. The constructor builds the controls, creates an MVVM context whose
 * view model is a PosFormatSettingPresenter built with this view, and hooks the presenter to the
 * Load and HandleDestroyed events. When ViewShowRefresh is called, the radio buttons are synced
 * from the shared MController singleton, and the flange option is hidden when the current tool
 * reports RobHold. Confirm writes the selected frame back through the same singleton, logs it and
 * closes the parent form; Cancel only closes the form.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 位置格式设置
    /// </summary>
    public partial class PosFormatSettingView : DevExpress.XtraEditors.XtraUserControl, IPosFormatSettingView
    {
        #region 事件
        public EventHandler ViewLoadEvent;
        #endregion

        #region 私有成员变量
        private PosFormatSettingPresenter _presenter;
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private InoSimpleButton btnConfirm;
        private InoSimpleButton btnCancel;
        private InoRadioButton rbWorld;
        private InoRadioButton rbFlange;
        private InoRadioButton rbWobj;
        private InoRadioButton rbBase;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        /// <summary>
        /// Id of the controller's current tool, refreshed by InitControls and used to fetch that
        /// tool's parameters.
        /// </summary>
        private ushort _toolID = 0;
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Set from the DocumentInfo Tag by ViewParam; stays null when the Tag is not a Controller.
        /// </summary>
        public Controller Controller { get; set; }

        #region 构造函数
        /// <summary>
        /// 初始化新实例
        /// </summary>
        /// <param name="param"></param>
        public PosFormatSettingView(DocumentInfo param)
        {
            // InitMvvmContext must run before DoDataBind, which reads _mvvmContext to get the
            // presenter.
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            ViewParam(param);
            DoAfterDisposed();
        }

        /// <summary>
        /// 视图参数
        /// </summary>
        /// <param name="param"></param>
        private void ViewParam(DocumentInfo param)
        {
            Name = param.Name;
            Text = param.Text;
            Controller = param.Tag as Controller;
        }

        #endregion

        #region 属性
        /// <summary>
        /// 控制器
        /// </summary>
        public IPresenter<IView> Presenter { get; private set; }
        #endregion

        #region 共用方法
        /// <summary>
        /// 初始化Mvvm上下文
        /// </summary>
        public void InitMvvmContext()
        {
            this._mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(PosFormatSettingPresenter)
            };
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        public void DoDataBind()
        {
            // The context builds the presenter with this view as its constructor argument, so the
            // presenter can call back into the view.
            _presenter = _mvvmContext.GetViewModel<PosFormatSettingPresenter>();
            Presenter = _presenter;
            Load += _presenter.OnViewLoad;
            HandleDestroyed += _presenter.OnViewDestroyed;
        }

        /// <summary>
        /// 视图刷新显示
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="refreshType"></param>
        public void ViewShowRefresh(Object controller, uint refreshType)
        {
            // The arguments are ignored; every refresh re-reads the state from MController.
            InitControls();
        }
        /// <summary>
        /// 释放后事件
        /// </summary>
        public void DoAfterDisposed()
        {
            this.Disposed += (object sender, EventArgs args) =>
            {
                // The context is disposed only when present, but the field is cleared in either
                // case because the second statement sits outside the if.
                if (_mvvmContext != null) _mvvmContext.Dispose(); _mvvmContext = null;
            };
        }
        #endregion

        #region 界面
        /// <summary>
        /// 初始化控件
        /// </summary>
        public void InitControls()
        {
            // Without a live connection the radio buttons keep their current state, which is World
            // after construction.
            if (MController.GetInstance().GetConnection() == null || MController.GetInstance().GetConnection().GetConnectionStatus() != MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
                return;
            if (MController.GetInstance().GetPosition() == null) return;
            MPosFormat posFormat = MController.GetInstance().GetPosition().GetPosFormat();
            switch (posFormat)
            {
                case MPosFormat.FORMAT_WORLD:
                    rbWorld.Checked = true;
                    break;
                case MPosFormat.FORMAT_BASE:
                    rbBase.Checked = true;
                    break;
                case MPosFormat.FORMAT_WOBJ:
                    rbWobj.Checked = true;
                    break;
                case MPosFormat.FORMAT_FLANGLE:
                    rbFlange.Checked = true;
                    break;
                // An unrecognized format leaves the radio buttons unchanged and also skips the
                // tool check below.
                default:
                    return;
            }
            if (MController.GetInstance().GetTool() == null) return;
            _toolID = MController.GetInstance().GetTool().GetCurrentId();

            M_ToolData _param = new M_ToolData();
            // If the parameter read fails, the flange button keeps its current visibility.
            if (!MController.GetInstance().GetTool().GetToolParam(_toolID, ref _param) || _param == null) return;
            // When the current tool's RobHold is set, a checked Flange is moved to World before
            // Flange is hidden, so a hidden option is never left as the selection.
            if (_param.RobHold)
            {
                if (rbFlange.Checked)
                {
                    rbWorld.Checked = true;
                }
                rbFlange.Visible = false;
            }
            else
            {
                rbFlange.Visible = true;
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.ParentForm != null) this.ParentForm.Close();
        }

        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // World is the fallback when no radio button is checked; the chain below lets Base,
            // Wobj or Flange override it.
            MPosFormat posFormat = MPosFormat.FORMAT_WORLD;
            if (rbWorld.Checked) posFormat = MPosFormat.FORMAT_WORLD;
            if (rbBase.Checked) posFormat = MPosFormat.FORMAT_BASE;
            else if (rbWobj.Checked) posFormat = MPosFormat.FORMAT_WOBJ;
            else if (rbFlange.Checked) posFormat = MPosFormat.FORMAT_FLANGLE;
            if (MController.GetInstance().GetPosition() == null) return;
            // The form stays open when SetPosFormat returns false, so the user can try again;
            // nothing is logged in that case.
            if (MController.GetInstance().GetPosition().SetPosFormat(posFormat))
            {
                // The translated template's {0} is replaced with the translated frame name, for
                // example "设置当前位置格式: 世界坐标" for World; "?? \"\"" guards Replace against a null
                // name.
                Logger.PrintMessage(UITools.GTR("设置当前位置格式: {0}").Replace("{0}",posFormatName(posFormat) ?? ""));
                if (this.ParentForm != null) this.ParentForm.Close();
            }
        }

        /// <summary>
        /// 位置格式名
        /// </summary>
        /// <param name="posFormat"></param>
        /// <returns></returns>
        private string posFormatName(MPosFormat posFormat)
        {
            // Returns translated labels matching the radio button texts; an unknown format gives
            // an empty string.
            switch (posFormat)
            {
                case MPosFormat.FORMAT_WORLD:
                    return UITools.GTR("世界坐标");
                case MPosFormat.FORMAT_BASE:
                    return UITools.GTR("基坐标");
                case MPosFormat.FORMAT_WOBJ:
                    return UITools.GTR("工件坐标");
                case MPosFormat.FORMAT_FLANGLE:
                    return UITools.GTR("法兰坐标");
                default:
                    return "";
            }
        }
        #endregion

        /// <summary>
        /// 释放资源时使用
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when the designer has created it; the MVVM context is
            // released separately by the Disposed handler.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer 支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnConfirm = new InoSimpleButton();
            this.btnCancel = new InoSimpleButton();
            this.rbWorld = new InoRadioButton();
            this.rbFlange = new InoRadioButton();
            this.rbWobj = new InoRadioButton();
            this.rbBase = new InoRadioButton();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(5, 117);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(5);
            this.btnConfirm.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.AutoSize = true;
            this.btnConfirm.Size = new System.Drawing.Size(80, 25);
            this.btnConfirm.TabIndex = 0;
            this.btnConfirm.Text = UITools.GTR("确认");
            this.btnConfirm.Anchor = AnchorStyles.Left;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(95, 117);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(5);
            this.btnCancel.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.AutoSize = true;
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = UITools.GTR("取消");
            this.btnCancel.Anchor = AnchorStyles.Left;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // rbWorld
            // 
            this.rbWorld.AutoSize = true;
            this.rbWorld.Checked = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.rbWorld, 2);
            this.rbWorld.Location = new System.Drawing.Point(5, 5);
            this.rbWorld.Margin = new System.Windows.Forms.Padding(5);
            this.rbWorld.Name = "rbWorld";
            this.rbWorld.Size = new System.Drawing.Size(73, 18);
            this.rbWorld.TabIndex = 2;
            this.rbWorld.TabStop = true;
            this.rbWorld.Text = UITools.GTR("世界坐标");
            this.rbWorld.UseVisualStyleBackColor = true;
            this.rbWorld.Anchor = AnchorStyles.Left;
            // 
            // rbFlange
            // 
            this.rbFlange.AutoSize = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.rbFlange, 2);
            this.rbFlange.Location = new System.Drawing.Point(5, 89);
            this.rbFlange.Margin = new System.Windows.Forms.Padding(5);
            this.rbFlange.Name = "rbFlange";
            this.rbFlange.Size = new System.Drawing.Size(73, 18);
            this.rbFlange.TabIndex = 3;
            this.rbFlange.Text = UITools.GTR("法兰坐标");
            this.rbFlange.UseVisualStyleBackColor = true;
            this.rbFlange.Anchor = AnchorStyles.Left;
            // 
            // rbWobj
            // 
            this.rbWobj.AutoSize = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.rbWobj, 2);
            this.rbWobj.Location = new System.Drawing.Point(5, 61);
            this.rbWobj.Margin = new System.Windows.Forms.Padding(5);
            this.rbWobj.Name = "rbWobj";
            this.rbWobj.Size = new System.Drawing.Size(73, 18);
            this.rbWobj.TabIndex = 4;
            this.rbWobj.Text = UITools.GTR("工件坐标");
            this.rbWobj.UseVisualStyleBackColor = true;
            this.rbWobj.Anchor = AnchorStyles.Left;
            // 
            // rbBase
            // 
            this.rbBase.AutoSize = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.rbBase, 2);
            this.rbBase.Location = new System.Drawing.Point(5, 33);
            this.rbBase.Margin = new System.Windows.Forms.Padding(5);
            this.rbBase.Name = "rbBase";
            this.rbBase.Size = new System.Drawing.Size(61, 18);
            this.rbBase.TabIndex = 5;
            this.rbBase.Text = UITools.GTR("基坐标");
            this.rbBase.UseVisualStyleBackColor = true;
            this.rbBase.Anchor = AnchorStyles.Left;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.rbWorld, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnCancel, 1, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.rbFlange, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.btnConfirm, 0, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.rbWobj, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.rbBase, 0, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 6;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(180, 147);
            this.inoTableLayoutPanel1.TabIndex = 6;
            // 
            // PosFormatSettingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.Name = "PosFormatSettingView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(200, 167);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region 接口IView实现
        /// <summary>
        /// Explicit IView.Name implementation that passes straight through to the control's own
        /// Name, which ViewParam sets from DocumentInfo.
        /// </summary>
        string IView.Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }
        #endregion
    }
}
