/*
 * Shows a row of three styled buttons for exporting, importing and resetting an I/O mapping, and
 * turns clicks into events instead of doing the work itself. Export and import go straight to
 * their event fields. Reset asks the presenter for permission, shows IoMapResetTypeView in a modal
 * OK/Cancel dialog, stores the chosen MemoryZoneType, logs it and raises ResetEvent. A subscriber
 * to ResetEvent reads ResetType from this control to learn which area to clear.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public class IoMapOperatButtonView : UserControl
    {
        #region Member
        /// <summary>
        /// These are public fields. All three are raised with a null sender and null args, so
        /// handlers must not rely on either.
        /// </summary>
        public EventHandler ExportFileEvent;
        public EventHandler ImportFileEvent;
        public EventHandler ResetEvent;
        /// <summary>
        /// Holds default(MemoryZoneType) until the first confirmed reset; after that, each
        /// confirmed choice overwrites it, even when the same mode is picked again.
        /// </summary>
        private MemoryZoneType _resetType;
        /// <summary>
        /// Used only for the permission check in ResetBtn_Click, so it must be non-null before the
        /// reset button is clicked.
        /// </summary>
        private IoSettingsPresenter _presenter;

        private InoSimpleButton ExportFileBtn;
        private InoSimpleButton ImportFileBtn;
        private InoSimpleButton ResetBtn;
        private InoTableLayoutPanel evbevioTableLayoutPanel1;
        private IContainer components = null;
        #endregion Member

        #region Properties
        /// <summary>
        /// 操作方式
        ///（0表示清除所有配置，1表示清除所有标准数字I/O配置，2表示清除所有现场总线I/O配置）
        /// </summary>
        public MemoryZoneType ResetType { get { return _resetType; } }
        #endregion Properties

        #region Constructor
        public IoMapOperatButtonView(IoSettingsPresenter presenter)
        {
            _presenter = presenter;
            InitializeComponent();
            // Styling runs after InitializeComponent because that is where the buttons are
            // created.
            SetSimpleButtonAppearance(ExportFileBtn);
            SetSimpleButtonAppearance(ImportFileBtn);
            SetSimpleButtonAppearance(ResetBtn);
        }
        #endregion Constructor

        #region Methods

        /// <summary>
        /// Gives the normal and pressed states their own vertical two-colour gradient, border and
        /// text colour, so a press gives visible feedback even though the button never takes focus.
        /// </summary>
        private void SetSimpleButtonAppearance(SimpleButton button)
        {
            button.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            button.Appearance.BackColor2 = System.Drawing.Color.FromArgb(228, 234, 240);
            button.Appearance.BorderColor = System.Drawing.Color.FromArgb(160, 183, 207);
            button.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 140, 207);
            // Without these Use* flags the colours set above are not applied. The same goes for
            // the pressed-state flags below.
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseBorderColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            button.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(230, 239, 248);
            button.AppearancePressed.BackColor2 = System.Drawing.Color.FromArgb(211, 218, 226);
            button.AppearancePressed.BorderColor = System.Drawing.Color.FromArgb(146, 165, 184);
            button.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(0, 100, 150);
            button.AppearancePressed.Options.UseBackColor = true;
            button.AppearancePressed.Options.UseBorderColor = true;
            button.AppearancePressed.Options.UseForeColor = true;
            button.AppearancePressed.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // With focus disabled, clicking a button does not pull focus away from the editor that
            // holds it.
            button.AllowFocus = false;
        }
        #endregion Methods

        #region UI event controls

        private void ExportFileBtn_Click(object sender, EventArgs e)
        {
            // No file work happens in this control; whatever handles ExportFileEvent does the
            // export.
            EventTrigger.TriggerEvent(ExportFileEvent, null, null);
        }

        private void ImportFileBtn_Click(object sender, EventArgs e)
        {
            // Same pass-through as export: the import itself belongs to the ImportFileEvent
            // subscriber.
            EventTrigger.TriggerEvent(ImportFileEvent, null, null);
        }
        private void ResetBtn_Click(object sender, EventArgs e)
        {
            // The permission check runs before the dialog opens, so a user without rights never
            // sees the reset choices.
            if (!_presenter.CheckPermision(true))      
            {
                return;
            }        

            // A new selection view is made on each click, and its Load handler selects Unknow, so
            // the dialog opens on clear-all instead of the last choice.
            IoMapResetTypeView resetView = new IoMapResetTypeView();
            // Blocks until the user closes the dialog, so the choice is read from resetView only
            // after it closes.
            DialogResult result = XtraDialog.Show(resetView, UITools.GTR("重置方式"), MessageBoxButtons.OKCancel);

            // If the dialog is cancelled or closed, ResetType keeps its old value and no event is
            // raised.
            if (result != DialogResult.OK)
            {
                return;
            }

            //会当前选中的辅助操作方式赋值
            this._resetType = resetView.GetResetType();
            // The log records the enum member name of the chosen mode.
            Logger.LogOperation(DTOTools.GTR("控制器参数->外设配置->从站总线配置->I/O映射关系配置->重置方式->确认:{0}")
            .Replace("{0}", Enum.GetName(typeof(MemoryZoneType), this._resetType).ToString() ?? ""));
            // This is raised only after ResetType has been updated, so handlers see the new value.
            EventTrigger.TriggerEvent(ResetEvent, null, null);
        }
        #endregion

        #region Designer

        /// <summary>
        /// Only the components container is disposed here; the buttons and panel are child controls
        /// and are disposed by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the buttons in columns 1 to 3 of row 0 in the order export, import, reset; column
        /// 0 is a 100 percent column that takes the spare width and pushes the buttons to the
        /// right. Tab order follows the same sequence, and each Click handler is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.ExportFileBtn = new InoSimpleButton();
            this.ImportFileBtn = new InoSimpleButton();
            this.ResetBtn = new InoSimpleButton();
            this.evbevioTableLayoutPanel1 = new InoTableLayoutPanel();
            this.evbevioTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.ExportFileBtn.AccessibleName = "ioMapExportBtn";
            this.ExportFileBtn.Anchor = AnchorStyles.Left;
            this.ExportFileBtn.AutoSize = true;
            this.ExportFileBtn.Location = new System.Drawing.Point(5, 5);
            this.ExportFileBtn.Margin = new Padding(5);
            this.ExportFileBtn.MinimumSize = new System.Drawing.Size(80, 25);
            this.ExportFileBtn.Name = "ExportFileBtn";
            this.ExportFileBtn.Padding = new Padding(9, 0, 9, 0);
            this.ExportFileBtn.Size = new System.Drawing.Size(80, 25);
            this.ExportFileBtn.TabIndex = 0;
            this.ExportFileBtn.Text = UITools.GTR("导出文件");
            this.ExportFileBtn.Click += new EventHandler(this.ExportFileBtn_Click);

            this.ImportFileBtn.AccessibleName = "ioMapImportBtn";
            this.ImportFileBtn.Anchor = AnchorStyles.Left;
            this.ImportFileBtn.AutoSize = true;
            this.ImportFileBtn.Location = new System.Drawing.Point(95, 5);
            this.ImportFileBtn.Margin = new Padding(5);
            this.ImportFileBtn.MinimumSize = new System.Drawing.Size(80, 25);
            this.ImportFileBtn.Name = "ImportFileBtn";
            this.ImportFileBtn.Padding = new Padding(9, 0, 9, 0);
            this.ImportFileBtn.Size = new System.Drawing.Size(80, 25);
            this.ImportFileBtn.TabIndex = 1;
            this.ImportFileBtn.Text = UITools.GTR("导入文件");
            this.ImportFileBtn.Click += new EventHandler(this.ImportFileBtn_Click);

            this.ResetBtn.AccessibleName = "ioMapRestoreBtn";
            this.ResetBtn.Anchor = AnchorStyles.Left;
            this.ResetBtn.AutoSize = true;
            this.ResetBtn.Location = new System.Drawing.Point(185, 5);
            this.ResetBtn.Margin = new Padding(5);
            this.ResetBtn.MinimumSize = new System.Drawing.Size(80, 25);
            this.ResetBtn.Name = "ResetBtn";
            this.ResetBtn.Padding = new Padding(9, 0, 9, 0);
            this.ResetBtn.Size = new System.Drawing.Size(80, 25);
            this.ResetBtn.TabIndex = 2;
            this.ResetBtn.Text = UITools.GTR("恢复默认");
            this.ResetBtn.Click += new EventHandler(this.ResetBtn_Click);

            this.evbevioTableLayoutPanel1.AutoSize = true;
            this.evbevioTableLayoutPanel1.ColumnCount = 4;
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.evbevioTableLayoutPanel1.Controls.Add(this.ExportFileBtn, 1, 0);
            this.evbevioTableLayoutPanel1.Controls.Add(this.ResetBtn, 3, 0);
            this.evbevioTableLayoutPanel1.Controls.Add(this.ImportFileBtn, 2, 0);
            this.evbevioTableLayoutPanel1.Dock = DockStyle.Fill;
            this.evbevioTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.evbevioTableLayoutPanel1.Margin = new Padding(0);
            this.evbevioTableLayoutPanel1.Name = "evbevioTableLayoutPanel1";
            this.evbevioTableLayoutPanel1.RowCount = 2;
            this.evbevioTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.evbevioTableLayoutPanel1.Size = new System.Drawing.Size(270, 35);
            this.evbevioTableLayoutPanel1.TabIndex = 4;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.evbevioTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "IoMapOperatButtonView";
            this.Size = new System.Drawing.Size(270, 35);
            this.evbevioTableLayoutPanel1.ResumeLayout(false);
            this.evbevioTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer
    }
}
