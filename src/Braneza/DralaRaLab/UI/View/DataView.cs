using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Base of the parameter pages: an optional wizard panel on the left, then the data panel with
    /// an optional operation area under it and a message line at the bottom. A page supplies its
    /// panels by overriding the Create methods; InitPanel places them. Refresh and save run the
    /// page's presenter handlers between the Begin and Finish hooks.
    /// </summary>
    public partial class DataView : XtraUserControl
    {
        protected PanelControl panelWizard;
        protected SplitterControl splitter;
        protected SplitContainerControl splitContainerControl;
        protected PanelControl panelData;
        protected PanelControl panelOperate;
        protected LabelControl messageView;
        private System.ComponentModel.IContainer components = null;

        public DataView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Names the page and puts the panels of the page into place. A page without a wizard or
        /// an operation panel gets the data panel over the whole width and height.
        /// </summary>
        public void InitPanel(string name, string text)
        {
            Name = name;
            Text = text;

            AddDataPanel();

            var wizard = CreateWizardPanel();
            if (wizard == null)
            {
                HideWizardPanel();
            }
            else
            {
                panelWizard.Controls.Clear();
                wizard.Dock = DockStyle.Fill;
                panelWizard.Controls.Add(wizard);
            }

            var operate = CreateOperatePanel();
            if (operate == null)
            {
                panelOperate.Hide();
            }
            else
            {
                panelOperate.Controls.Clear();
                operate.Dock = DockStyle.Fill;
                panelOperate.Controls.Add(operate);
                panelOperate.Show();
            }
        }

        /// <summary>
        /// Puts the data panel into place; pages that make it after InitPanel (their subview) get it when they load.
        /// </summary>
        private void AddDataPanel()
        {
            var data = CreateDataPanel();
            if (data != null)
            {
                panelData.Controls.Clear();
                data.Dock = DockStyle.Fill;
                panelData.Controls.Add(data);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            if (panelData.Controls.Count == 0) AddDataPanel();
            base.OnLoad(e);
        }

        public virtual Control CreateDataPanel()
        {
            return null;
        }

        public virtual Control CreateWizardPanel()
        {
            return null;
        }

        public virtual Control CreateOperatePanel()
        {
            return null;
        }

        /// <summary>
        /// Hides the wizard panel and its splitter, so the data panel takes the full width.
        /// </summary>
        public void HideWizardPanel()
        {
            panelWizard.Hide();
            splitter.Hide();
        }

        /// <summary>
        /// Sets the width of the wizard panel, left of the splitter.
        /// </summary>
        public void SplitPosition(int position)
        {
            panelWizard.Width = position;
        }

        /// <summary>
        /// Shows a text in the message line, coloured by its kind.
        /// </summary>
        public void SetMessage(string message, NotifyType type)
        {
            switch (type)
            {
                case NotifyType.Error:
                    messageView.ForeColor = Color.Red;
                    break;
                case NotifyType.Warning:
                    messageView.ForeColor = Color.DarkOrange;
                    break;
                default:
                    messageView.ForeColor = SystemColors.ControlText;
                    break;
            }
            messageView.Text = message;
        }

        /// <summary>
        /// Reloads the page: the presenter's RefreshData runs between RefreshBegin and
        /// RefreshFinish.
        /// </summary>
        public void RefreshData()
        {
            RefreshBegin();
            CallPresenter("RefreshData");
            RefreshFinish();
        }

        /// <summary>
        /// Saves the page: the presenter's SaveData writes the values, BaseWrite makes the
        /// controller keep them; SaveBegin and SaveFinish frame both.
        /// </summary>
        public void SaveData(Controller controller)
        {
            SaveBegin();
            CallPresenter("SaveData");
            BaseWrite(controller);
            SaveFinish();
        }

        protected virtual void RefreshBegin()
        {
        }

        protected virtual void RefreshFinish()
        {
        }

        protected virtual void SaveBegin()
        {
        }

        protected virtual void SaveFinish()
        {
        }

        protected virtual void BaseWrite(Controller controller)
        {
        }

        /// <summary>
        /// The page's presenter is a ParamPresenter of the page's own view interface; its
        /// (sender, EventArgs) handler of the given name is run with this page as sender. A page
        /// whose presenter has no such handler is left as it is.
        /// </summary>
        private void CallPresenter(string handler)
        {
            object presenter = (this as IView)?.Presenter;
            var method = presenter?.GetType().GetMethod(handler, new[] { typeof(object), typeof(EventArgs) });
            method?.Invoke(presenter, new object[] { this, EventArgs.Empty });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelWizard = new DevExpress.XtraEditors.PanelControl();
            this.splitter = new DevExpress.XtraEditors.SplitterControl();
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.panelData = new DevExpress.XtraEditors.PanelControl();
            this.panelOperate = new DevExpress.XtraEditors.PanelControl();
            this.messageView = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelWizard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelOperate)).BeginInit();
            this.SuspendLayout();
            // 
            // panelWizard
            // 
            this.panelWizard.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelWizard.Location = new System.Drawing.Point(0, 0);
            this.panelWizard.Name = "panelWizard";
            this.panelWizard.Size = new System.Drawing.Size(200, 336);
            this.panelWizard.TabIndex = 0;
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(200, 0);
            this.splitter.Margin = new System.Windows.Forms.Padding(1);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(12, 336);
            this.splitter.TabIndex = 1;
            this.splitter.TabStop = false;
            // 
            // splitContainerControl: the data panel and the operation area above, the message
            // line below
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Horizontal = false;
            this.splitContainerControl.Location = new System.Drawing.Point(212, 0);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Panel1.Controls.Add(this.panelData);
            this.splitContainerControl.Panel1.Controls.Add(this.panelOperate);
            this.splitContainerControl.Panel2.Controls.Add(this.messageView);
            this.splitContainerControl.Size = new System.Drawing.Size(293, 336);
            this.splitContainerControl.SplitterPosition = 274;
            this.splitContainerControl.TabIndex = 2;
            // 
            // panelData
            // 
            this.panelData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelData.Location = new System.Drawing.Point(0, 0);
            this.panelData.Name = "panelData";
            this.panelData.Size = new System.Drawing.Size(293, 230);
            this.panelData.TabIndex = 0;
            // 
            // panelOperate
            // 
            this.panelOperate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelOperate.Location = new System.Drawing.Point(0, 230);
            this.panelOperate.Name = "panelOperate";
            this.panelOperate.Size = new System.Drawing.Size(293, 44);
            this.panelOperate.TabIndex = 1;
            // 
            // messageView
            // 
            this.messageView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageView.Location = new System.Drawing.Point(0, 0);
            this.messageView.Name = "messageView";
            this.messageView.Size = new System.Drawing.Size(293, 50);
            this.messageView.TabIndex = 0;
            // 
            // DataView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.panelWizard);
            this.Name = "DataView";
            this.Size = new System.Drawing.Size(505, 336);
            ((System.ComponentModel.ISupportInitialize)(this.panelWizard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelOperate)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
