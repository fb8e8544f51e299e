/*
 * A DevExpress user control that offers buttons for importing, comparing and debugging robot-model
 * parameters and for opening the robot library manager. The DocumentInfo constructor takes the
 * Controller from the document's Tag, builds the controls, creates an MVVMContext whose
 * RobotParamPresenter view model receives this view, registers the view with UIHelper on Load,
 * sets what is visible from RobotParamCommonData flags, and styles the buttons. Each click handler
 * runs its gates in turn, such as the connection check and, when a flag is on, a permission check,
 * then asks the Controller to open one floating document by view name and size. Exceptions from a
 * handler are logged, not rethrown.
 */
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public class RobotParamView : DevExpress.XtraEditors.XtraUserControl, IRobotParamView
    {
        /// <summary>
        /// Created by InitMvvmContext and stays null until then; the Disposed handler from
        /// DoAfterDisposed disposes it and sets it back to null.
        /// </summary>
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext = null;

        /// <summary>
        /// Filled by DoDataBind from the context, so it depends on InitMvvmContext having run
        /// first.
        /// </summary>
        private RobotParamPresenter _presenter;

        private System.Windows.Forms.GroupBox groupBoxParamManager;
        public DevExpress.XtraEditors.SimpleButton btnRobotParamDownload;
        public DevExpress.XtraEditors.SimpleButton btnRobotParamDebug;
        private System.Windows.Forms.GroupBox groupBoxRobotLib;
        public DevExpress.XtraEditors.SimpleButton btnRobotLibManager;
        public DevExpress.XtraEditors.SimpleButton btnRobotParamCompare;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set by the DocumentInfo constructor or by outside assignment; every click handler calls
        /// into it.
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// Builds the child controls only: no Controller, MVVM context, presenter, Load hook,
        /// visibility rules or button styling are set up here.
        /// </summary>
        public RobotParamView()
        {
            this.InitializeComponent();
        }

        public RobotParamView(Braneza.DralaRaLab.DTO.Core.DocumentInfo param)
        {
            // Read before InitializeComponent; the cast throws if Tag holds something other than a
            // Controller.
            this.Controller = (Controller)param.Tag;

            this.InitializeComponent();

            // Both start hidden. InitView may show the compare button again, but nothing in this
            // class shows the debug button after this.
            this.btnRobotParamDebug.Visible = false;
            this.btnRobotParamCompare.Visible = false;

            // Order matters: DoDataBind reads _mvvmContext, so the context must exist before it is
            // called.
            this.InitMvvmContext();
            this.DoDataBind();
            this.InitView(param);

            this.SetSimpleButtonAppearance(this.btnRobotLibManager);
            this.SetSimpleButtonAppearance(this.btnRobotParamDebug);
            this.SetSimpleButtonAppearance(this.btnRobotParamDownload);
            this.SetSimpleButtonAppearance(this.btnRobotParamCompare);

            this.DoAfterDisposed();
        }

        #region MyRegion

        /// <summary>
        /// 初始化 MvvmContext
        /// </summary>
        public void InitMvvmContext()
        {
            // The context passes this view to the presenter's constructor, which is how the
            // presenter reaches the view.
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext
            {
                ViewModelConstructorParameter = this,                 //1  ViewModelConstructorParameter属性指定创建 ViewModel 时用作构造函数参数的值。
                ViewModelType = typeof(RobotParamPresenter),          //2  ViewModel的类型。 
            };
        }

        public void DoDataBind()
        {
            // 让Context创建（via reflection）并初始化一个ViewModel实例（Presenter）
            this._presenter = this._mvvmContext.GetViewModel<RobotParamPresenter>();

            // Registration waits for Load rather than running in the constructor.
            this.Load += new EventHandler(this.RobotParamView_Load);
        }

        private void RobotParamView_Load(object sender, EventArgs e)
        {
            UIHelper.AddForm(this);
        }

        public void InitControls()
        {
        }

        /// <summary>
        /// Visibility by flags: library access on with offline factory on shows the library group
        /// and the compare button; access on with offline factory off leaves both hidden; access
        /// off shows the library group but leaves the compare button hidden.
        /// </summary>
        private void InitView(Braneza.DralaRaLab.DTO.Core.DocumentInfo param)
        {
            this.Name = param.Name;
            this.Text = param.Text;

            if (RobotParamCommonData.IsRobotLibAccessOn)
            {
                if(RobotParamCommonData.IsOffineFactoryOn)
                {
                    this.groupBoxRobotLib.Visible = true;

                    this.btnRobotParamCompare.Visible = true;
                }
            }
            else
            {
                this.groupBoxRobotLib.Visible = true;
            }
        }

        /// <summary>
        /// Sets the library group and the compare button together, overriding whatever InitView
        /// chose.
        /// </summary>
        public void SetRobotLibVisible(bool visible)
        {
            this.groupBoxRobotLib.Visible = visible;
            this.btnRobotParamCompare.Visible = visible;
        }

        #region MyRegion

        /// <summary>
        /// 设置按钮外观
        /// </summary>
        private void SetSimpleButtonAppearance(SimpleButton button)
        {
            //	Returns or sets the target control's background color.    
            button.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 设置控件背景渐变的第二颜色.   
            button.Appearance.BackColor2 = System.Drawing.Color.FromArgb(228, 234, 240);
            // 返回或设置目标控件轮廓的颜色。   
            button.Appearance.BorderColor = System.Drawing.Color.FromArgb(160, 183, 207);
            // 返回或设置目标控件的文本颜色。   
            button.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 140, 207);

            //  返回或设置指定是否使用应用于此设置的BackColor设置与相应的Appearance对象。   
            button.Appearance.Options.UseBackColor = true;
            // 返回或设置一个值，该值指定是否使用应用于 此设置和相应 Appearance    
            button.Appearance.Options.UseBorderColor = true;
            // 返回或设置指定是否使用应用于此设置的ForeColor设置与相应的Appearance对象。   
            button.Appearance.Options.UseForeColor = true;
            // 返回或设置一种颜色渐变样式，该样式定义了控件的背景效果。其中vertical 中  下 渐变  
            button.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            // 按钮压下后的 按钮颜色
            button.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(230, 239, 248);
            // 返回或设置目标代码第二色。   
            button.AppearancePressed.BackColor2 = System.Drawing.Color.FromArgb(211, 218, 226);
            // 返回或设置目标控件的轮廓颜色。   
            button.AppearancePressed.BorderColor = System.Drawing.Color.FromArgb(146, 165, 184);
            // 返回或设置目标代码的前景色。   
            button.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(0, 100, 150);

            // 返回或设置一个值，该值指定是否采用指定的BackColor设置，此设置的和相应 Appearance对象。   
            button.AppearancePressed.Options.UseBackColor = true;
            // ## 返回或设置一个值，该值指定是否使用应用于此设置的BorderColor设置 与相应的Appearance对象。     
            button.AppearancePressed.Options.UseBorderColor = true;
            // 返回或设置指定是否使用应用于此设置的ForeColor设置与相应的Appearance对象。   
            button.AppearancePressed.Options.UseForeColor = true;
            // 返回或设置定义目标控件的背景效果的颜色渐变样式。   
            button.AppearancePressed.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            //    / <summary> 
            //    / Gets or sets the border style of the button. 
            //    / </summary> 
            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;

            //    / <summary> 
            //    / Specifies whether the control is drawn with an outline when it receives focus. 
            //    / </summary> 
            button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;

            //    / <summary> 
            //    / Gets or sets a value that specifies whether the control can receive focus. 
            //    / </summary> 
            button.AllowFocus = false;
        }
        #endregion
        #endregion

        #region IRobotParamView 成员

        /// <summary>
        /// Each read asks the context for its RobotParamPresenter rather than returning the
        /// _presenter field.
        /// </summary>
        public IPresenter<IView> Presenter
        {
            get { return this._mvvmContext.GetViewModel<RobotParamPresenter>(); }
        }

        /// <summary>
        /// Empty: refresh requests from outside have no effect on this view.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        { }

        public void DoAfterDisposed()
        {
            // Context disposal hangs on the Disposed event because the Dispose override below only
            // disposes the designer components. Setting the field to null makes the null check
            // skip any later call.
            this.Disposed += (object sender, EventArgs args) =>
            {
                if (this._mvvmContext != null) this._mvvmContext.Dispose();
                this._mvvmContext = null;
            };
        }

        #endregion

        #region event

        private void btnRobotLibManager_Click(object sender, EventArgs e)
        {
            try
            {
                // When library access is on, the permission check must pass before the manager
                // opens; when it is off, the same 1200 by 800 view opens with no check.
                if (RobotParamCommonData.IsRobotLibAccessOn)
                {
                    if (!UIHelper.CheckPermissionRobotLib(this.Controller, UITools.GTR("机型库管理"))) 
                    {
                        return;
                    }

                    this.Controller.OpenOnlyOneDocumentFloat("RobotLibraryManagerView", UITools.GTR("机型库管理"), 1200, 800, false, false);
                }
                else
                {
                    this.Controller.OpenOnlyOneDocumentFloat("RobotLibraryManagerView", UITools.GTR("机型库管理"), 1200, 800, false, false);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void btnRobotParamDebug_Click(object sender, EventArgs e)
        {
            try
            {
                // The connection check runs first; if it fails, the handler returns before any
                // permission prompt and opens nothing.
                if (!this.Controller.ConfirmConnected(true, true))
                    return;

                if (RobotParamCommonData.IsRobotParamDebugAccessOn)
                {
                    if (!UIHelper.CheckPermissionForUpload(this.Controller, UITools.GTR("伺服参数调试")))
                    {
                        return;
                    }
                }

                this.Controller.OpenOnlyOneDocumentFloat("RobotParamDebugView", UITools.GTR("伺服参数调试"), 1000, 680, true, false);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void btnRobotParamDownload_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.Controller.ConfirmConnected(true, true))
                    return;

                // The import gate uses the same IsRobotParamDebugAccessOn flag as the debug
                // button, but calls CheckPermission rather than CheckPermissionForUpload.
                if (RobotParamCommonData.IsRobotParamDebugAccessOn)
                {
                    if (!UIHelper.CheckPermission(this.Controller, UITools.GTR("机型参数导入到控制器")))
                    {
                        return;
                    }
                }
               
                this.Controller.OpenOnlyOneDocumentFloat("RobotParamDownloadView", UITools.GTR("机型参数导入到控制器"), 600, 300, true, false);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void btnRobotParamCompare_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.Controller.ConfirmConnected(true, true))
                    return;

                // No permission check follows the connection check here, and the title is passed
                // as a literal rather than through UITools.GTR.
                this.Controller.OpenOnlyOneDocumentFloat("RobotParamCompareView", "机型参数对比", 600, 300, true, false);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Only the designer components container is disposed here; the MVVM context is released by
        /// the Disposed handler set up in DoAfterDisposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// tableLayoutPanel3 places the parameter group in row 0 and the library group in row 1.
        /// Inside tableLayoutPanel1, the import button is at column 0, compare at column 1 and
        /// debug at column 2. The library group starts hidden until InitView or SetRobotLibVisible
        /// shows it.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxParamManager = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnRobotParamDebug = new DevExpress.XtraEditors.SimpleButton();
            this.btnRobotParamDownload = new DevExpress.XtraEditors.SimpleButton();
            this.btnRobotParamCompare = new DevExpress.XtraEditors.SimpleButton();
            this.groupBoxRobotLib = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnRobotLibManager = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxParamManager.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBoxRobotLib.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxParamManager
            // 
            this.groupBoxParamManager.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.groupBoxParamManager.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxParamManager.Location = new System.Drawing.Point(3, 30);
            this.groupBoxParamManager.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.groupBoxParamManager.Name = "groupBoxParamManager";
            this.groupBoxParamManager.Size = new System.Drawing.Size(622, 114);
            this.groupBoxParamManager.TabIndex = 3;
            this.groupBoxParamManager.TabStop = false;
            this.groupBoxParamManager.Text = UITools.GTR("机型参数导入");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.btnRobotParamDebug, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnRobotParamDownload, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnRobotParamCompare, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 18);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(616, 93);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // btnRobotParamDebug
            // 
            this.btnRobotParamDebug.AutoSize = true;
            this.btnRobotParamDebug.Location = new System.Drawing.Point(310, 10);
            this.btnRobotParamDebug.Margin = new System.Windows.Forms.Padding(10);
            this.btnRobotParamDebug.MinimumSize = new System.Drawing.Size(130, 48);
            this.btnRobotParamDebug.Name = "btnRobotParamDebug";
            this.btnRobotParamDebug.Size = new System.Drawing.Size(130, 48);
            this.btnRobotParamDebug.TabIndex = 3;
            this.btnRobotParamDebug.Text = UITools.GTR("伺服参数调试");
            this.btnRobotParamDebug.Click += new System.EventHandler(this.btnRobotParamDebug_Click);
            // 
            // btnRobotParamDownload
            // 
            this.btnRobotParamDownload.AutoSize = true;
            this.btnRobotParamDownload.Location = new System.Drawing.Point(10, 10);
            this.btnRobotParamDownload.Margin = new System.Windows.Forms.Padding(10);
            this.btnRobotParamDownload.MinimumSize = new System.Drawing.Size(130, 48);
            this.btnRobotParamDownload.Name = "btnRobotParamDownload";
            this.btnRobotParamDownload.Size = new System.Drawing.Size(130, 48);
            this.btnRobotParamDownload.TabIndex = 5;
            this.btnRobotParamDownload.Text = UITools.GTR("机型参数导入");
            this.btnRobotParamDownload.Click += new System.EventHandler(this.btnRobotParamDownload_Click);
            // 
            // btnRobotParamCompare
            // 
            this.btnRobotParamCompare.AutoSize = true;
            this.btnRobotParamCompare.Location = new System.Drawing.Point(160, 10);
            this.btnRobotParamCompare.Margin = new System.Windows.Forms.Padding(10);
            this.btnRobotParamCompare.MinimumSize = new System.Drawing.Size(130, 48);
            this.btnRobotParamCompare.Name = "btnRobotParamCompare";
            this.btnRobotParamCompare.Size = new System.Drawing.Size(130, 48);
            this.btnRobotParamCompare.TabIndex = 6;
            this.btnRobotParamCompare.Text = UITools.GTR("机型参数对比");
            this.btnRobotParamCompare.Click += new System.EventHandler(this.btnRobotParamCompare_Click);
            // 
            // groupBoxRobotLib
            // 
            this.groupBoxRobotLib.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.groupBoxRobotLib.Controls.Add(this.tableLayoutPanel2);
            this.groupBoxRobotLib.Location = new System.Drawing.Point(3, 177);
            this.groupBoxRobotLib.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.groupBoxRobotLib.Name = "groupBoxRobotLib";
            this.groupBoxRobotLib.Size = new System.Drawing.Size(623, 98);
            this.groupBoxRobotLib.TabIndex = 0;
            this.groupBoxRobotLib.TabStop = false;
            this.groupBoxRobotLib.Text = UITools.GTR("机型库管理");
            this.groupBoxRobotLib.Visible = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.btnRobotLibManager, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 18);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(617, 77);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // btnRobotLibManager
            // 
            this.btnRobotLibManager.AutoSize = true;
            this.btnRobotLibManager.Location = new System.Drawing.Point(10, 10);
            this.btnRobotLibManager.Margin = new System.Windows.Forms.Padding(10);
            this.btnRobotLibManager.MinimumSize = new System.Drawing.Size(130, 48);
            this.btnRobotLibManager.Name = "btnRobotLibManager";
            this.btnRobotLibManager.Size = new System.Drawing.Size(130, 48);
            this.btnRobotLibManager.TabIndex = 2;
            this.btnRobotLibManager.Text = UITools.GTR("机型库管理");
            this.btnRobotLibManager.Click += new System.EventHandler(this.btnRobotLibManager_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.groupBoxParamManager, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.groupBoxRobotLib, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(629, 278);
            this.tableLayoutPanel3.TabIndex = 4;
            // 
            // RobotParamView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "RobotParamView";
            this.Size = new System.Drawing.Size(629, 278);
            this.groupBoxParamManager.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBoxRobotLib.ResumeLayout(false);
            this.groupBoxRobotLib.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
