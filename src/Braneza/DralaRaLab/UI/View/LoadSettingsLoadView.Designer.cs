using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Common;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public class LoadSettingsLoadView : XtraUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public LoadSettingsLoadView()
        {
            InitializeComponent();
            var ss = new string[9];
            for (int i = 0; i < 9; i++)
            {
                ss[i] = "txtTLoad" + PosEditMsg.LoadNameSimple[i];
            }
            loadEdit.SetName(ss);
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelLoad = new SyvaTia.Business.InoTableLayoutPanel();
            this.flowLayoutPanel1 = new SyvaTia.Business.InoFlowLayoutPanel();
            this.labelTool = new SyvaTia.Business.InoLabelControl();
            this.combLoad = new SyvaTia.Business.InoComboBoxEdit();
            this.txtDescription = new SyvaTia.Business.InoTextEdit();
            this.btnClear = new SyvaTia.Business.InoSimpleButton();
            this.groupTLoad = new SyvaTia.Business.InoGroupControl();
            this.tableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelTLoadCog = new SyvaTia.Business.InoLabelControl();
            this.labelTLoadOrient = new SyvaTia.Business.InoLabelControl();
            this.labelTLoadInertia = new SyvaTia.Business.InoLabelControl();
            this.labelTLoadMass = new SyvaTia.Business.InoLabelControl();
            this.picLoad = new SyvaTia.Business.InoPictureEdit();
            this.txtTLoadMass = new SyvaTia.Business.InoTextEdit();
            this.btnIdentifyFuntion = new SyvaTia.Business.InoSimpleButton();
            this.inoLabelControl1 = new SyvaTia.Business.InoLabelControl();
            this.loadEdit = new Braneza.DralaRaLab.UI.View.LoadEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelLoad.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.combLoad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTLoad)).BeginInit();
            this.groupTLoad.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTLoadMass.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelLoad
            // 
            this.panelLoad.AutoSize = true;
            this.panelLoad.ColumnCount = 2;
            this.panelLoad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelLoad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelLoad.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.panelLoad.Controls.Add(this.groupTLoad, 0, 1);
            this.panelLoad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLoad.Location = new System.Drawing.Point(0, 0);
            this.panelLoad.Margin = new System.Windows.Forms.Padding(0);
            this.panelLoad.Name = "panelLoad";
            this.panelLoad.RowCount = 3;
            this.panelLoad.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLoad.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLoad.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLoad.Size = new System.Drawing.Size(801, 283);
            this.panelLoad.TabIndex = 21;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.labelTool);
            this.flowLayoutPanel1.Controls.Add(this.combLoad);
            this.flowLayoutPanel1.Controls.Add(this.txtDescription);
            this.flowLayoutPanel1.Controls.Add(this.btnClear);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(448, 32);
            this.flowLayoutPanel1.TabIndex = 20;
            // 
            // labelTool
            // 
            this.labelTool.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTool.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTool.Appearance.Options.UseFont = true;
            this.labelTool.Location = new System.Drawing.Point(5, 9);
            this.labelTool.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.labelTool.Name = "labelTool";
            this.labelTool.Size = new System.Drawing.Size(48, 14);
            this.labelTool.TabIndex = 4;
            this.labelTool.Text = UITools.GTR("当前编辑");
            // 
            // combLoad
            // 
            this.combLoad.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.combLoad.Location = new System.Drawing.Point(63, 6);
            this.combLoad.Margin = new System.Windows.Forms.Padding(5);
            this.combLoad.Name = "combLoad";
            this.combLoad.Properties.AllowMouseWheel = false;
            this.combLoad.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combLoad.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.combLoad.Size = new System.Drawing.Size(120, 20);
            this.combLoad.TabIndex = 5;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtDescription.EditValue = "";
            this.txtDescription.Location = new System.Drawing.Point(193, 6);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(5);
            this.txtDescription.MinimumSize = new System.Drawing.Size(70, 20);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Properties.UseMaskAsDisplayFormat = true;
            this.txtDescription.Size = new System.Drawing.Size(160, 20);
            this.txtDescription.TabIndex = 38;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnClear.AutoSize = true;
            this.btnClear.Enabled = false;
            this.btnClear.Location = new System.Drawing.Point(363, 5);
            this.btnClear.Margin = new System.Windows.Forms.Padding(5);
            this.btnClear.MinimumSize = new System.Drawing.Size(80, 20);
            this.btnClear.Name = "btnClear";
            this.btnClear.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnClear.Size = new System.Drawing.Size(80, 22);
            this.btnClear.TabIndex = 6;
            this.btnClear.Text = UITools.GTR("清零");
            // 
            // groupTLoad
            // 
            this.groupTLoad.AutoSize = true;
            this.groupTLoad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupTLoad.Controls.Add(this.tableLayoutPanel1);
            this.groupTLoad.Location = new System.Drawing.Point(5, 37);
            this.groupTLoad.Margin = new System.Windows.Forms.Padding(5);
            this.groupTLoad.Name = "groupTLoad";
            this.groupTLoad.Padding = new System.Windows.Forms.Padding(5);
            this.groupTLoad.Size = new System.Drawing.Size(791, 241);
            this.groupTLoad.TabIndex = 7;
            this.groupTLoad.Text = UITools.GTR("负载(Load)");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            // Column 4 is as wide as the load box spanning columns 1-4 needs: Mono's table layout widens no column for a
            // spanning control, so the box was cut to the narrow columns and the picture in column 5 covered its Y, Z.
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 390F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelTLoadCog, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelTLoadOrient, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelTLoadInertia, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelTLoadMass, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.picLoad, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtTLoadMass, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnIdentifyFuntion, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.inoLabelControl1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.loadEdit, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(7, 28);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(777, 206);
            this.tableLayoutPanel1.TabIndex = 20;
            // 
            // labelTLoadCog
            // 
            this.labelTLoadCog.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTLoadCog.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelTLoadCog.Appearance.Options.UseFont = true;
            this.labelTLoadCog.Location = new System.Drawing.Point(5, 41);
            this.labelTLoadCog.Margin = new System.Windows.Forms.Padding(5, 6, 5, 5);
            this.labelTLoadCog.Name = "labelTLoadCog";
            this.labelTLoadCog.Size = new System.Drawing.Size(52, 14);
            this.labelTLoadCog.TabIndex = 54;
            this.labelTLoadCog.Text = UITools.GTR("质心位置");
            // 
            // labelTLoadOrient
            // 
            this.labelTLoadOrient.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTLoadOrient.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelTLoadOrient.Appearance.Options.UseFont = true;
            this.labelTLoadOrient.Location = new System.Drawing.Point(5, 66);
            this.labelTLoadOrient.Margin = new System.Windows.Forms.Padding(5, 6, 5, 5);
            this.labelTLoadOrient.Name = "labelTLoadOrient";
            this.labelTLoadOrient.Size = new System.Drawing.Size(52, 14);
            this.labelTLoadOrient.TabIndex = 64;
            this.labelTLoadOrient.Text = UITools.GTR("质心姿态");
            // 
            // labelTLoadInertia
            // 
            this.labelTLoadInertia.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTLoadInertia.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelTLoadInertia.Appearance.Options.UseFont = true;
            this.labelTLoadInertia.Location = new System.Drawing.Point(5, 94);
            this.labelTLoadInertia.Margin = new System.Windows.Forms.Padding(5, 6, 5, 5);
            this.labelTLoadInertia.Name = "labelTLoadInertia";
            this.labelTLoadInertia.Size = new System.Drawing.Size(52, 14);
            this.labelTLoadInertia.TabIndex = 74;
            this.labelTLoadInertia.Text = UITools.GTR("负载惯量");
            // 
            // labelTLoadMass
            // 
            this.labelTLoadMass.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTLoadMass.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelTLoadMass.Appearance.Options.UseFont = true;
            this.labelTLoadMass.Location = new System.Drawing.Point(5, 10);
            this.labelTLoadMass.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.labelTLoadMass.Name = "labelTLoadMass";
            this.labelTLoadMass.Size = new System.Drawing.Size(26, 14);
            this.labelTLoadMass.TabIndex = 44;
            this.labelTLoadMass.Text = UITools.GTR("质量");
            // 
            // picLoad
            // 
            this.picLoad.Cursor = System.Windows.Forms.Cursors.Default;
            this.picLoad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picLoad.Location = new System.Drawing.Point(572, 5);
            this.picLoad.Margin = new System.Windows.Forms.Padding(5);
            this.picLoad.MinimumSize = new System.Drawing.Size(195, 150);
            this.picLoad.Name = "picLoad";
            this.picLoad.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.picLoad.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picLoad.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tableLayoutPanel1.SetRowSpan(this.picLoad, 5);
            this.picLoad.Size = new System.Drawing.Size(200, 196);
            this.picLoad.TabIndex = 78;
            // 
            // txtTLoadMass
            // 
            this.txtTLoadMass.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtTLoadMass.EditValue = "";
            this.txtTLoadMass.Location = new System.Drawing.Point(87, 7);
            this.txtTLoadMass.Margin = new System.Windows.Forms.Padding(5);
            this.txtTLoadMass.MinimumSize = new System.Drawing.Size(65, 20);
            this.txtTLoadMass.Name = "txtTLoadMass";
            this.txtTLoadMass.Properties.AutoHeight = false;
            this.txtTLoadMass.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtTLoadMass.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.txtTLoadMass.Properties.MaskSettings.Set("mask", "f3");
            this.txtTLoadMass.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.txtTLoadMass.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.txtTLoadMass.Properties.UseMaskAsDisplayFormat = true;
            this.txtTLoadMass.Size = new System.Drawing.Size(65, 20);
            this.txtTLoadMass.TabIndex = 36;
            // 
            // btnIdentifyFuntion
            // 
            this.btnIdentifyFuntion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnIdentifyFuntion.AutoSize = true;
            this.btnIdentifyFuntion.Location = new System.Drawing.Point(182, 5);
            this.btnIdentifyFuntion.Margin = new System.Windows.Forms.Padding(5);
            this.btnIdentifyFuntion.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnIdentifyFuntion.Name = "btnIdentifyFuntion";
            this.btnIdentifyFuntion.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnIdentifyFuntion.Size = new System.Drawing.Size(80, 25);
            this.btnIdentifyFuntion.TabIndex = 78;
            this.btnIdentifyFuntion.Text = UITools.GTR("负载辨识");
            // 
            // inoLabelControl1
            // 
            this.inoLabelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoLabelControl1.Location = new System.Drawing.Point(67, 10);
            this.inoLabelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl1.Name = "inoLabelControl1";
            this.inoLabelControl1.Size = new System.Drawing.Size(9, 14);
            this.inoLabelControl1.TabIndex = 82;
            this.inoLabelControl1.Text = UITools.GTR("M");
            // 
            // loadEdit
            // 
            this.loadEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel1.SetColumnSpan(this.loadEdit, 4);
            this.loadEdit.Location = new System.Drawing.Point(67, 40);
            this.loadEdit.Margin = new System.Windows.Forms.Padding(5);
            this.loadEdit.Name = "loadEdit";
            this.tableLayoutPanel1.SetRowSpan(this.loadEdit, 3);
            this.loadEdit.Size = new System.Drawing.Size(495, 72);
            this.loadEdit.TabIndex = 81;
            this.loadEdit.Text = UITools.GTR("loadEdit1");
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(160, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(14, 14);
            this.labelControl1.TabIndex = 83;
            this.labelControl1.Text = UITools.GTR("Kg");
            // 
            // LoadSettingsLoadView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelLoad);
            this.DoubleBuffered = true;
            this.Name = "LoadSettingsLoadView";
            this.Size = new System.Drawing.Size(801, 283);
            this.panelLoad.ResumeLayout(false);
            this.panelLoad.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.combLoad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTLoad)).EndInit();
            this.groupTLoad.ResumeLayout(false);
            this.groupTLoad.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTLoadMass.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public InoTableLayoutPanel panelLoad;
        public InoFlowLayoutPanel flowLayoutPanel1;
        public InoLabelControl labelTool;
        public InoComboBoxEdit combLoad;
        public InoTextEdit txtDescription;
        public InoSimpleButton btnClear;
        public InoGroupControl groupTLoad;
        private LabelControl labelControl1;
        public InoTableLayoutPanel tableLayoutPanel1;
        public InoLabelControl labelTLoadCog;
        public InoLabelControl labelTLoadOrient;
        public InoLabelControl labelTLoadInertia;
        public InoTextEdit txtTLoadMass;
        public InoLabelControl labelTLoadMass;
        public InoSimpleButton btnIdentifyFuntion;
        public LoadEdit loadEdit;
        public InoPictureEdit picLoad;
        public InoLabelControl inoLabelControl1;
    }
}
