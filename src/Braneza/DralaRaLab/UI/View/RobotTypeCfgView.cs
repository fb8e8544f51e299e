/*
 * A WinForms user control that lets the user pick a robot model and a cabinet type for channel 1
 * from two drop-downs, and serves as the view half of a view–presenter pair. The constructor
 * builds the controls, creates the presenter and subscribes two of its methods to this control's
 * events. RefreshConfig raises RefreshEvent so the presenter can fill both lists through the list
 * setters. Picking a model empties the cabinet list and raises Ch1FwSelectedEvent so the presenter
 * can refill it. Channel 0 members ignore what they are given and report false or an empty string.
 */
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.UI.Presenter;
using DralaRa.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public class RobotTypeCfgView : System.Windows.Forms.UserControl, IRobotTypeCfgView
    {
        /// <summary>
        /// Created once in the constructor; its two methods are the only handlers this class
        /// attaches to its events.
        /// </summary>
        private RobotTypeCfgPresenter _presenter;
        private InoComboBoxEdit ch1PfCombo;
        private InoComboBoxEdit ch1FwCombo;
        private InoLabelControl inoLabelControl1;
        private InoLabelControl inoLabelControl2;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private IContainer components = null;

        /// <summary>
        /// Both events are raised with a null sender and null arguments, so handlers cannot tell
        /// from them where the call came from.
        /// </summary>
        public event EventHandler RefreshEvent;
        public event EventHandler Ch1FwSelectedEvent;

        public RobotTypeCfgView()
        {
            InitializeComponent();
            // This must follow InitializeComponent: the Ch1Enable setter uses the combo fields,
            // which are null until they are created there.
            InitialControls();
            // The presenter is created before DataBind because the handlers being subscribed are
            // its methods.
            _presenter = new RobotTypeCfgPresenter(this);
            DataBind();
        }

        private void InitialControls()
        {
            this.Ch0Enable = false;  //通道0的配置统一不显示
            this.Ch1Enable = true;
        }

        private void DataBind()
        {
            this.RefreshEvent += new EventHandler(_presenter.OnRefreshConfig);
            this.Ch1FwSelectedEvent += new EventHandler(_presenter.OnCh1FwSelected);
        }

        public void RefreshConfig()
        {
            // This throws if DataBind has not subscribed the presenter.
            RefreshEvent.Invoke(null, null);
        }

        /// <summary>
        /// Channel 0 is always reported disabled and its setter does nothing, so only channel 1 is
        /// ever configured.
        /// </summary>
        public bool Ch0Enable
        {
            get { return false; }
            set { }
        }

        public bool Ch1Enable
        {
            get { return true; }
            set
            {
                ch1FwCombo.Enabled = value;
                ch1PfCombo.Enabled = value;
            }
        }

        public List<string> Ch0FwList
        {
            set { }
        }

        public List<string> Ch0PfList
        {
            set { }
        }

        public List<string> Ch1FwList
        {
            set
            {
                ch1FwCombo.Properties.Items.Clear();
                foreach (string item in value)
                {
                    ch1FwCombo.Properties.Items.Add(item);
                }
                // Resetting the index to -1 can raise SelectedIndexChanged, which clears the
                // cabinet list and asks the presenter to reload it.
                ch1FwCombo.SelectedIndex = -1;
                // The closed-channel marker is shown as text only, not added as an item, so the
                // getters report it through the negative index.
                ch1FwCombo.EditValue = RcInstallRules.StrChClosed;
            }
        }

        public List<string> Ch1PfList
        {
            set
            {
                ch1PfCombo.Properties.Items.Clear();
                foreach (string item in value)
                {
                    ch1PfCombo.Properties.Items.Add(item);
                }
                // No SelectedIndexChanged handler is attached to this combo, so resetting its
                // index notifies nothing.
                ch1PfCombo.SelectedIndex = -1;
                ch1PfCombo.EditValue = RcInstallRules.StrChClosed;
            }
        }

        /// <summary>
        /// Channel 0 getters return an empty string, not the closed-channel marker that channel 1
        /// reports when nothing is chosen.
        /// </summary>
        public string Ch0Fw { get { return string.Empty; } }

        public string Ch0Pf { get { return string.Empty; } }

        public string Ch1Fw
        {
            // With nothing chosen, the index is -1 and the closed-channel marker is returned
            // instead of reading a null SelectedItem.
            get { return ch1FwCombo.SelectedIndex < 0 ? RcInstallRules.StrChClosed : ch1FwCombo.SelectedItem.ToString(); }
            // When this assignment changes the selected index, ch1FwCombo_SelectedIndexChanged
            // runs, so the cabinet list is cleared and the presenter is asked to reload it.
            set { ch1FwCombo.SelectedItem = value; }
        }

        public string Ch1Pf
        {
            get { return ch1PfCombo.SelectedIndex < 0 ? RcInstallRules.StrChClosed : ch1PfCombo.SelectedItem.ToString(); }
            set { ch1PfCombo.SelectedItem = value; }
        }

        private void ch1FwCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            ch1PfCombo.Properties.Items.Clear();
            // The cabinet list is emptied before the presenter is notified, so stale cabinet types
            // never stay next to a new model; the presenter is expected to refill it through
            // Ch1PfList. Invoke needs DataBind to have subscribed already.
            Ch1FwSelectedEvent.Invoke(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The labels sit in column 0 and the combos in column 1, with the model on row 0 and the
        /// cabinet type on row 1. Both combos disable the text editor, so values can only come from
        /// the item lists. Only ch1FwCombo gets a selection handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.ch1PfCombo = new InoComboBoxEdit();
            this.ch1FwCombo = new InoComboBoxEdit();
            this.inoLabelControl1 = new InoLabelControl();
            this.inoLabelControl2 = new InoLabelControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            ((ISupportInitialize)(this.ch1PfCombo.Properties)).BeginInit();
            ((ISupportInitialize)(this.ch1FwCombo.Properties)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ch1PfCombo
            // 
            this.ch1PfCombo.Anchor = AnchorStyles.Left;
            this.ch1PfCombo.Location = new Point(39, 35);
            this.ch1PfCombo.Margin = new Padding(5);
            this.ch1PfCombo.Name = "ch1PfCombo";
            this.ch1PfCombo.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.ch1PfCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ch1PfCombo.Size = new Size(496, 20);
            this.ch1PfCombo.TabIndex = 10;
            // 
            // ch1FwCombo
            // 
            this.ch1FwCombo.Anchor = AnchorStyles.Left;
            this.ch1FwCombo.Location = new Point(39, 5);
            this.ch1FwCombo.Margin = new Padding(5);
            this.ch1FwCombo.Name = "ch1FwCombo";
            this.ch1FwCombo.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.ch1FwCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ch1FwCombo.Size = new Size(496, 20);
            this.ch1FwCombo.TabIndex = 9;
            this.ch1FwCombo.SelectedIndexChanged += new EventHandler(this.ch1FwCombo_SelectedIndexChanged);
            // 
            // inoLabelControl1
            // 
            this.inoLabelControl1.Anchor = AnchorStyles.Left;
            this.inoLabelControl1.Location = new Point(5, 8);
            this.inoLabelControl1.Margin = new Padding(5);
            this.inoLabelControl1.Name = "inoLabelControl1";
            this.inoLabelControl1.Size = new Size(24, 14);
            this.inoLabelControl1.TabIndex = 11;
            this.inoLabelControl1.Text = UITools.GTR("机型");
            // 
            // inoLabelControl2
            // 
            this.inoLabelControl2.Anchor = AnchorStyles.Left;
            this.inoLabelControl2.Location = new Point(5, 38);
            this.inoLabelControl2.Margin = new Padding(5);
            this.inoLabelControl2.Name = "inoLabelControl2";
            this.inoLabelControl2.Size = new Size(24, 14);
            this.inoLabelControl2.TabIndex = 12;
            this.inoLabelControl2.Text = UITools.GTR("柜型");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.inoLabelControl1, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.ch1PfCombo, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.inoLabelControl2, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.ch1FwCombo, 1, 0);
            this.inoTableLayoutPanel1.Dock = DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.Size = new Size(540, 60);
            this.inoTableLayoutPanel1.TabIndex = 13;
            // 
            // RobotTypeCfgView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.Name = "RobotTypeCfgView";
            this.Size = new Size(540, 60);
            ((ISupportInitialize)(this.ch1PfCombo.Properties)).EndInit();
            ((ISupportInitialize)(this.ch1FwCombo.Properties)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
