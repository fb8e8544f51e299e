/*
 * Lets the user pick a reset mode from three radio buttons, for use as the content of the dialog
 * that IoMapOperatButtonView shows. The radios map to MemoryZoneType Unknow, DigitalIo and
 * FieldBusIo; SetResetType checks the radio for a value and GetResetType reads the checked one
 * back. The Load handler reselects Unknow, so the caller reads the result with GetResetType after
 * the dialog closes.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using System.ComponentModel;
using System.Windows.Forms;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public class IoMapResetTypeView : UserControl
    {
        #region Member
        /// <summary>
        /// All three radios sit in the same panel, so they act as one group and the user picks one
        /// of them.
        /// </summary>
        private InoRadioButton ResetType2Radio;
        private InoRadioButton ResetType1Radio;
        private InoRadioButton ResetType0Radio;
        private InoTableLayoutPanel evbevioTableLayoutPanel1;
        private IContainer components = null;
        #endregion Member

        #region Constructor
        public IoMapResetTypeView()
        {
            InitializeComponent();
        }
        #endregion Constructor

        #region Methods
        private void IoMapResetTypeView_Load(object sender, System.EventArgs e)
        {
            // Each Load selects Unknow (clear all) again, so a SetResetType call made before the control loads is
            // overwritten.
            SetResetType(MemoryZoneType.Unknow);
        }
        /// <summary>
        /// Example: DigitalIo checks ResetType1Radio; GetResetType then returns DigitalIo unless
        /// ResetType0Radio is also checked, since it tests the radios in order.
        /// </summary>
        public void SetResetType(MemoryZoneType resetType)
        {
            // Values other than these three leave the current radio selection unchanged.
            switch (resetType)
            {
                case MemoryZoneType.Unknow:
                    this.ResetType0Radio.Checked = true;
                    break;
                case MemoryZoneType.DigitalIo:
                    this.ResetType1Radio.Checked = true;
                    break;
                case MemoryZoneType.FieldBusIo:
                    this.ResetType2Radio.Checked = true;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// If no radio is checked, the result falls back to Unknow (clear all).
        /// </summary>
        public MemoryZoneType GetResetType()
        {
            // Order of the checks: first radio to Unknow (clear all), second to DigitalIo, third to FieldBusIo, matching
            // rows 0 to 2 of the layout.
            MemoryZoneType result = MemoryZoneType.Unknow;
            if (this.ResetType0Radio.Checked)
            {
                result = MemoryZoneType.Unknow;
            }
            else if (this.ResetType1Radio.Checked)
            {
                result = MemoryZoneType.DigitalIo;
            }
            else if (this.ResetType2Radio.Checked)
            {
                result = MemoryZoneType.FieldBusIo;
            }
            return result;
        }
        #endregion Methods

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks the radios in column 0, rows 0 to 2, matching their numbers and tab order; row 3
        /// and column 1 hold nothing.
        /// </summary>
        private void InitializeComponent()
        {
            this.ResetType2Radio = new InoRadioButton();
            this.ResetType1Radio = new InoRadioButton();
            this.ResetType0Radio = new InoRadioButton();
            this.evbevioTableLayoutPanel1 = new InoTableLayoutPanel();
            this.evbevioTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.ResetType2Radio.Anchor = AnchorStyles.Left;
            this.ResetType2Radio.AutoSize = true;
            this.ResetType2Radio.Location = new System.Drawing.Point(5, 57);
            this.ResetType2Radio.Margin = new Padding(5);
            this.ResetType2Radio.Name = "ResetType2Radio";
            this.ResetType2Radio.Size = new System.Drawing.Size(83, 16);
            this.ResetType2Radio.TabIndex = 2;
            this.ResetType2Radio.TabStop = true;
            this.ResetType2Radio.Text = UITools.GTR("现场总线I/O");
            this.ResetType2Radio.UseVisualStyleBackColor = true;

            this.ResetType1Radio.Anchor = AnchorStyles.Left;
            this.ResetType1Radio.AutoSize = true;
            this.ResetType1Radio.Location = new System.Drawing.Point(5, 31);
            this.ResetType1Radio.Margin = new Padding(5);
            this.ResetType1Radio.Name = "ResetType1Radio";
            this.ResetType1Radio.Size = new System.Drawing.Size(83, 16);
            this.ResetType1Radio.TabIndex = 1;
            this.ResetType1Radio.TabStop = true;
            this.ResetType1Radio.Text = UITools.GTR("标准数字I/O");
            this.ResetType1Radio.UseVisualStyleBackColor = true;

            this.ResetType0Radio.Anchor = AnchorStyles.Left;
            this.ResetType0Radio.AutoSize = true;
            this.ResetType0Radio.Location = new System.Drawing.Point(5, 5);
            this.ResetType0Radio.Margin = new Padding(5);
            this.ResetType0Radio.Name = "ResetType0Radio";
            this.ResetType0Radio.Size = new System.Drawing.Size(95, 16);
            this.ResetType0Radio.TabIndex = 0;
            this.ResetType0Radio.TabStop = true;
            this.ResetType0Radio.Text = UITools.GTR("清除所有配置");
            this.ResetType0Radio.UseVisualStyleBackColor = true;

            this.evbevioTableLayoutPanel1.AutoSize = true;
            this.evbevioTableLayoutPanel1.ColumnCount = 2;
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.evbevioTableLayoutPanel1.Controls.Add(this.ResetType0Radio, 0, 0);
            this.evbevioTableLayoutPanel1.Controls.Add(this.ResetType2Radio, 0, 2);
            this.evbevioTableLayoutPanel1.Controls.Add(this.ResetType1Radio, 0, 1);
            this.evbevioTableLayoutPanel1.Dock = DockStyle.Fill;
            this.evbevioTableLayoutPanel1.Location = new System.Drawing.Point(1, 1);
            this.evbevioTableLayoutPanel1.Margin = new Padding(0);
            this.evbevioTableLayoutPanel1.Name = "evbevioTableLayoutPanel1";
            this.evbevioTableLayoutPanel1.RowCount = 4;
            this.evbevioTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.evbevioTableLayoutPanel1.Size = new System.Drawing.Size(105, 78);
            this.evbevioTableLayoutPanel1.TabIndex = 3;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.evbevioTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "IoMapResetTypeView";
            this.Padding = new Padding(1);
            this.Size = new System.Drawing.Size(107, 80);
            this.Load += new System.EventHandler(this.IoMapResetTypeView_Load);
            this.evbevioTableLayoutPanel1.ResumeLayout(false);
            this.evbevioTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer
    }
}
