namespace Braneza.DralaRaLab.UI.View
{
    partial class OutputViewV2
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.msgEditor = new System.Windows.Forms.RichTextBox();
            this.panelBack = new DevExpress.XtraEditors.PanelControl();
            this.vScrollBar = new InoVScrollBar();
            this.panelSpace = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelBack)).BeginInit();
            this.panelBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelSpace)).BeginInit();
            this.SuspendLayout();
            // 
            // msgEditor
            // 
            this.msgEditor.BackColor = System.Drawing.Color.White;
            this.msgEditor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.msgEditor.CausesValidation = false;
            this.msgEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.msgEditor.Font = new System.Drawing.Font("NSimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.msgEditor.Location = new System.Drawing.Point(17, 2);
            this.msgEditor.Margin = new System.Windows.Forms.Padding(1);
            this.msgEditor.Name = "msgEditor";
            this.msgEditor.ReadOnly = true;
            this.msgEditor.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.msgEditor.Size = new System.Drawing.Size(704, 139);
            this.msgEditor.TabIndex = 0;
            this.msgEditor.Text = UITools.GTR("");
            this.msgEditor.VScroll += new System.EventHandler(this.msgEditor_VScroll);
            this.msgEditor.DoubleClick += new System.EventHandler(this.msgEditor_DoubleClick);
            this.msgEditor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.msgEditor_KeyDown);
            this.msgEditor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.msgEditor_MouseUp);
            // 
            // panelBack
            // 
            this.panelBack.Appearance.BackColor = System.Drawing.Color.White;
            this.panelBack.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panelBack.Appearance.Options.UseBackColor = true;
            this.panelBack.Appearance.Options.UseBorderColor = true;
            this.panelBack.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.panelBack.Controls.Add(this.vScrollBar);
            this.panelBack.Controls.Add(this.msgEditor);
            this.panelBack.Controls.Add(this.panelSpace);
            this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBack.Location = new System.Drawing.Point(0, 0);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(723, 143);
            this.panelBack.TabIndex = 1;
            // 
            // vScrollBar
            // 
            this.vScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar.Location = new System.Drawing.Point(704, 2);
            this.vScrollBar.Maximum = 2000;
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(17, 139);
            this.vScrollBar.TabIndex = 2;
            // 
            // panelSpace
            // 
            this.panelSpace.Appearance.BackColor = System.Drawing.Color.White;
            this.panelSpace.Appearance.Options.UseBackColor = true;
            this.panelSpace.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSpace.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSpace.Location = new System.Drawing.Point(2, 2);
            this.panelSpace.Name = "panelSpace";
            this.panelSpace.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panelSpace.Size = new System.Drawing.Size(15, 139);
            this.panelSpace.TabIndex = 1;
            // 
            // OutputViewV2
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelBack);
            this.Name = "OutputViewV2";
            this.Size = new System.Drawing.Size(723, 143);
            this.Load += new System.EventHandler(this.OutputViewV2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelBack)).EndInit();
            this.panelBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelSpace)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RichTextBox msgEditor;
        private DevExpress.XtraEditors.PanelControl panelBack;
        private DevExpress.XtraEditors.PanelControl panelSpace;
        private InoVScrollBar vScrollBar;
    }
}
