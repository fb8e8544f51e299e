namespace Braneza.DralaRaLab.UI.View
{
    partial class LanguageInit
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanguageInit));
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.combLanguage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labError = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.combLanguage.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(136, 98);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(200, 23);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = UITools.GTR("Confirm");
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // defaultLookAndFeel
            // 
            this.defaultLookAndFeel.LookAndFeel.SkinName = "Office 2013";
            // 
            // combLanguage
            // 
            this.combLanguage.EditValue = "";
            this.combLanguage.Location = new System.Drawing.Point(136, 56);
            this.combLanguage.Name = "combLanguage";
            this.combLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combLanguage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.combLanguage.Size = new System.Drawing.Size(200, 20);
            this.combLanguage.TabIndex = 2;
            // 
            // labError
            // 
            this.labError.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labError.Appearance.Options.UseForeColor = true;
            this.labError.Location = new System.Drawing.Point(70, 156);
            this.labError.Name = "labError";
            this.labError.Size = new System.Drawing.Size(326, 14);
            this.labError.TabIndex = 3;
            this.labError.Text = UITools.GTR("Error in language module, Please contact service personnel.");
            this.labError.Visible = false;
            // 
            // LanguageInit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 199);
            this.Controls.Add(this.labError);
            this.Controls.Add(this.combLanguage);
            this.Controls.Add(this.btnApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("LanguageInit.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanguageInit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = UITools.GTR("Please select language");
            this.Load += new System.EventHandler(this.LanguageInit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.combLanguage.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
