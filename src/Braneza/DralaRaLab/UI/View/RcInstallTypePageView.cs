/*
 * Shows two clickable tiles for choosing how the robot controller is updated, and reports the
 * choice to a presenter. A click on a tile, on its inner table or on its label goes to one of two
 * panel handlers. That handler sets the chosen install way and the completion flag, then raises a
 * private event that the constructor subscribes the presenter to. Each activation first shows or
 * hides the second tile by the package type in WizardManager.Instance, then hands over to the
 * presenter.
 */
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Update;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Wizard step where the user picks how the controller is updated, network or SD card; picking
    /// either one marks the page complete.
    /// </summary>
    public class RcInstallTypePageView : BaseWizardPage, IRcInstallTypePageView, IWizardPage
    {
        private RcInstallTypePagePresenter _presenter;
        private WizardNode _curNode;
        private WizardNode _prevNode;
        private WizardNode _nextNode;
        /// <summary>
        /// Starts false and turns true on the first tile click; nothing in this class sets it back,
        /// so only the IsComplete setter can clear it.
        /// </summary>
        private bool _isComplete;
        private RobotControllerInstalWay _rcInstallType;

        /// <summary>
        /// Owns the tooltip, which Dispose releases through this container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel panel2;
        private Panel panel1;
        private InoLabelControl labelControl2;
        private InoLabelControl labelControl1;
        private ToolTip toolTip1;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private InoLabelControl inoLabelControl5;
        private InoLabelControl inoLabelControl1;
        private InoTableLayoutPanel inoTableLayoutPanel3;
        private Panel panel3;

        /// <summary>
        /// Only the tile handlers raise it. Its one subscriber is added in the constructor, so it
        /// is not null when raised.
        /// </summary>
        private event EventHandler RcInstallTypeSelected;
        
        public SynchronizationContext SyncContext { get; private set; }

        public RcInstallTypePageView(WizardNode node)
        {
            this.InitializeComponent();
            // Created after InitializeComponent, so the controls already exist when the presenter
            // receives this view.
            this._presenter = new RcInstallTypePagePresenter(this);
            this._curNode = node;
            this._isComplete = false;
            // Defaults to the SD card way until the user clicks a tile, while IsComplete stays
            // false.
            this._rcInstallType = RobotControllerInstalWay.Usb;

            // Handlers below raise this event directly, so it must be wired before any click can
            // arrive.
            this.RcInstallTypeSelected += this._presenter.OnInstallTypeSelected;

            // Captured on the constructing thread, expected to be the UI thread, so the presenter
            // can post updates back to it.
            this.SyncContext = SynchronizationContext.Current;
        }

        public override void OnActivated()
        {
            // Visibility is reset before the presenter runs, so it sees the panel state for the
            // current package type.
            this.HidePanel();
            this._presenter.OnActivated();
        }

        public bool IsComplete
        {
            get { return _isComplete; }
            set { this._isComplete = value; }
        }

        /// <summary>
        /// Fixed at true, so the wizard may always go back from this page.
        /// </summary>
        public bool CanReturn => true;

        public WizardNode Node
        {
            get { return _curNode; }
        }

        public WizardNode PrevNode
        {
            get { return _prevNode; }
            set { _prevNode = value; }
        }

        public WizardNode NextNode
        {
            get { return _nextNode; }
            set { _nextNode = value; }
        }

        public bool ManagerExist { get { return this.WizardManager != null; } }

        public RobotControllerInstalWay RcInstallType
        {
            get { return _rcInstallType; }
            set { _rcInstallType = value; }
        }
        public void PageCompleted()
        {
            // With no manager attached the call does nothing, so callers need not check
            // ManagerExist first.
            if (this.WizardManager == null) return;
            this.WizardManager.PageCompleted();
        }
        private void panel1_Click(object sender, EventArgs e)
        {
            // Completion and the chosen way are set before the event is raised, because the
            // presenter handler reads them.
            this._isComplete = true;
            _rcInstallType = RobotControllerInstalWay.Net;
            // Sender and args are null, so the handler can learn the choice only from
            // RcInstallType and IsComplete. Each click raises the event again, and the last tile
            // clicked wins.
            this.RcInstallTypeSelected(null, null);
        }

        private void panel2_Click(object sender, EventArgs e)
        {
            this._isComplete = true;
            _rcInstallType = RobotControllerInstalWay.Usb;
            this.RcInstallTypeSelected(null, null);
        }

        /// <summary>
        /// Label and inner table clicks forward to the panel handlers, since clicks on child
        /// controls do not reach the panel.
        /// </summary>
        private void labelControl1_Click(object sender, EventArgs e)
        {
            this.panel1_Click(null, null);
        }

        private void labelControl2_Click(object sender, EventArgs e)
        {
            this.panel2_Click(null, null);
        }

        private void HidePanel()
        {
            // VCI packages offer no SD card tile, so only the network choice remains.
            if (WizardManager.Instance.PackageFileType == PackageFileType.VCI)
            {
                // Visible is only written when it differs, which avoids redundant layout passes on
                // each activation.
                if (this.panel2.Visible)
                    this.panel2.Visible = false;
            }
            else
            {
                // For any other package type the tile is shown again, so a tile hidden on an
                // earlier VCI activation comes back when the package type changes.
                if (!this.panel2.Visible)
                    this.panel2.Visible = true;
            }
        }

        private void inoTableLayoutPanel1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Goes through the label handler rather than straight to panel1_Click, so the table,
            // label and tile of one choice all share a single path.
            this.labelControl1_Click(null, null);
        }

        private void inoTableLayoutPanel2_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.labelControl2_Click(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both tiles sit in row 2 of the outer table, panel1 in column 2 and panel2 in column 4,
        /// and panel3 spans rows 0 to 4 of column 0. Each tile wires Click on the panel, MouseClick
        /// on its inner table and Click on its label, and all three lead to the same panel handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel2 = new Panel();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            this.labelControl2 = new InoLabelControl();
            this.panel1 = new Panel();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.labelControl1 = new InoLabelControl();
            this.toolTip1 = new ToolTip(this.components);
            this.inoLabelControl5 = new InoLabelControl();
            this.inoLabelControl1 = new InoLabelControl();
            this.inoTableLayoutPanel3 = new InoTableLayoutPanel();
            this.panel3 = new Panel();
            this.panel2.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.inoTableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(246, 146, 30);
            this.panel2.Controls.Add(this.inoTableLayoutPanel2);
            this.panel2.Location = new Point(434, 70);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(160, 109);
            this.panel2.TabIndex = 0;
            this.toolTip1.SetToolTip(this.panel2, "制作刷机卡并将其插在控制器上重新上电以完成软件更新");
            this.panel2.Click += new EventHandler(this.panel2_Click);
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.ColumnCount = 1;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl2, 0, 0);
            this.inoTableLayoutPanel2.Dock = DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new Point(0, 0);
            this.inoTableLayoutPanel2.Margin = new Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 1;
            this.inoTableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 109F));
            this.inoTableLayoutPanel2.Size = new Size(160, 109);
            this.inoTableLayoutPanel2.TabIndex = 1;
            this.inoTableLayoutPanel2.MouseClick += new MouseEventHandler(this.inoTableLayoutPanel2_MouseClick);
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = AnchorStyles.None;
            this.labelControl2.Appearance.Font = new Font("Tahoma", 20F);
            this.labelControl2.Appearance.ForeColor = Color.White;
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Location = new Point(50, 38);
            this.labelControl2.Margin = new Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(60, 33);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = UITools.GTR("SD卡");
            this.labelControl2.Click += new EventHandler(this.labelControl2_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(246, 146, 30);
            this.panel1.Controls.Add(this.inoTableLayoutPanel1);
            this.panel1.Location = new Point(238, 70);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(160, 109);
            this.panel1.TabIndex = 0;
            this.toolTip1.SetToolTip(this.panel1, "使用网线连接PC与电控柜完成软件更新");
            this.panel1.Click += new EventHandler(this.panel1_Click);
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 1;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel1.Dock = DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 1;
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 109F));
            this.inoTableLayoutPanel1.Size = new Size(160, 109);
            this.inoTableLayoutPanel1.TabIndex = 1;
            this.inoTableLayoutPanel1.MouseClick += new MouseEventHandler(this.inoTableLayoutPanel1_MouseClick);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = AnchorStyles.None;
            this.labelControl1.Appearance.Font = new Font("Tahoma", 20F);
            this.labelControl1.Appearance.ForeColor = Color.White;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new Point(53, 38);
            this.labelControl1.Margin = new Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(54, 33);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = UITools.GTR("网络");
            this.labelControl1.Click += new EventHandler(this.labelControl1_Click);
            // 
            // inoLabelControl5
            // 
            this.inoLabelControl5.Anchor = AnchorStyles.Left;
            this.inoLabelControl5.Appearance.Font = new Font("Tahoma", 16F, FontStyle.Bold);
            this.inoLabelControl5.Appearance.Options.UseFont = true;
            this.inoTableLayoutPanel3.SetColumnSpan(this.inoLabelControl5, 4);
            this.inoLabelControl5.Location = new Point(210, 5);
            this.inoLabelControl5.Margin = new Padding(5);
            this.inoLabelControl5.Name = "inoLabelControl5";
            this.inoLabelControl5.Size = new Size(169, 27);
            this.inoLabelControl5.TabIndex = 16;
            this.inoLabelControl5.Text = UITools.GTR("控制器更新方式:");
            // 
            // inoLabelControl1
            // 
            this.inoLabelControl1.Anchor = AnchorStyles.Left;
            this.inoTableLayoutPanel3.SetColumnSpan(this.inoLabelControl1, 4);
            this.inoLabelControl1.Location = new Point(210, 486);
            this.inoLabelControl1.Margin = new Padding(5);
            this.inoLabelControl1.Name = "inoLabelControl1";
            this.inoLabelControl1.Size = new Size(240, 14);
            this.inoLabelControl1.TabIndex = 17;
            this.inoLabelControl1.Text = UITools.GTR("选择机器人控制器的更新方式以便进入下一步");
            // 
            // inoTableLayoutPanel3
            // 
            this.inoTableLayoutPanel3.AutoSize = true;
            this.inoTableLayoutPanel3.ColumnCount = 5;
            this.inoTableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.inoTableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.inoTableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel3.Controls.Add(this.inoLabelControl5, 1, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.inoLabelControl1, 1, 4);
            this.inoTableLayoutPanel3.Controls.Add(this.panel1, 2, 2);
            this.inoTableLayoutPanel3.Controls.Add(this.panel2, 4, 2);
            this.inoTableLayoutPanel3.Controls.Add(this.panel3, 0, 0);
            this.inoTableLayoutPanel3.Dock = DockStyle.Fill;
            this.inoTableLayoutPanel3.Location = new Point(5, 5);
            this.inoTableLayoutPanel3.Margin = new Padding(0);
            this.inoTableLayoutPanel3.Name = "inoTableLayoutPanel3";
            this.inoTableLayoutPanel3.RowCount = 6;
            this.inoTableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.inoTableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.inoTableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.inoTableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.inoTableLayoutPanel3.Size = new Size(597, 505);
            this.inoTableLayoutPanel3.TabIndex = 18;
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.FromArgb(246, 146, 30);
            this.panel3.Location = new Point(3, 3);
            this.panel3.MinimumSize = new Size(199, 499);
            this.panel3.Name = "panel3";
            this.inoTableLayoutPanel3.SetRowSpan(this.panel3, 5);
            this.panel3.Size = new Size(199, 499);
            this.panel3.TabIndex = 18;
            // 
            // RcInstallTypePageView
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel3);
            this.DoubleBuffered = true;
            this.Name = "RcInstallTypePageView";
            this.Padding = new Padding(5);
            this.Size = new Size(607, 515);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.inoTableLayoutPanel3.ResumeLayout(false);
            this.inoTableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
