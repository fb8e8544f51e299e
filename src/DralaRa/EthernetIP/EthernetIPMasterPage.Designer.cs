namespace DralaRa.EthernetIP
{
    partial class EthernetIPMasterPage
    {
        /** <summary>
         * Required designer variable.
         * </summary>
         */
        private System.ComponentModel.IContainer components = null;

        /** <summary>
         * Clean up any resources being used.
         * </summary>
         * <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
         */
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /** <summary>
         * Required method for Designer support - do not modify
         * the contents of this method with the code editor.
         * </summary>
         */
        private void InitializeComponent()
        {
            this.TableLayoutMain = new SyvaTia.Business.InoTableLayoutPanel();
            this.groupCtrNet = new SyvaTia.Business.InoGroupControl();
            this.evbevioTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.LabelIP = new SyvaTia.Business.InoLabelControl();
            this.labelIPValue = new SyvaTia.Business.InoLabelControl();
            this.groupCtrStatus = new SyvaTia.Business.InoGroupControl();
            this.gridCtrNodeStatus = new Braneza.DralaRaLab.UI.View.RenroRix();
            this.gridViewNodeStatus = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.TableLayoutMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupCtrNet)).BeginInit();
            this.groupCtrNet.SuspendLayout();
            this.evbevioTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupCtrStatus)).BeginInit();
            this.groupCtrStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrNodeStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewNodeStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // TableLayoutMain
            // 
            this.TableLayoutMain.AutoSize = true;
            this.TableLayoutMain.ColumnCount = 2;
            this.TableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutMain.Controls.Add(this.groupCtrNet, 0, 0);
            this.TableLayoutMain.Controls.Add(this.groupCtrStatus, 0, 1);
            this.TableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutMain.Location = new System.Drawing.Point(5, 5);
            this.TableLayoutMain.Margin = new System.Windows.Forms.Padding(0);
            this.TableLayoutMain.Name = "TableLayoutMain";
            this.TableLayoutMain.RowCount = 3;
            this.TableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutMain.Size = new System.Drawing.Size(410, 479);
            this.TableLayoutMain.TabIndex = 0;
            // 
            // groupCtrNet
            // 
            this.groupCtrNet.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.groupCtrNet.AppearanceCaption.Options.UseFont = true;
            this.groupCtrNet.AutoSize = true;
            this.groupCtrNet.Controls.Add(this.evbevioTableLayoutPanel1);
            this.groupCtrNet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupCtrNet.Location = new System.Drawing.Point(5, 5);
            this.groupCtrNet.Margin = new System.Windows.Forms.Padding(5);
            this.groupCtrNet.Name = "groupCtrNet";
            this.groupCtrNet.Padding = new System.Windows.Forms.Padding(5);
            this.groupCtrNet.Size = new System.Drawing.Size(400, 59);
            this.groupCtrNet.TabIndex = 0;
            this.groupCtrNet.Text = global::SyvaTia.Business.UITools.GTR("网络管理");
            // 
            // evbevioTableLayoutPanel1
            // 
            this.evbevioTableLayoutPanel1.AutoSize = true;
            this.evbevioTableLayoutPanel1.ColumnCount = 5;
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.Controls.Add(this.LabelIP, 0, 0);
            this.evbevioTableLayoutPanel1.Controls.Add(this.labelIPValue, 1, 0);
            this.evbevioTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel1.Location = new System.Drawing.Point(7, 28);
            this.evbevioTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel1.Name = "evbevioTableLayoutPanel1";
            this.evbevioTableLayoutPanel1.RowCount = 1;
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.Size = new System.Drawing.Size(386, 24);
            this.evbevioTableLayoutPanel1.TabIndex = 0;
            // 
            // LabelIP
            // 
            this.LabelIP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LabelIP.Location = new System.Drawing.Point(5, 5);
            this.LabelIP.Margin = new System.Windows.Forms.Padding(5);
            this.LabelIP.Name = "LabelIP";
            this.LabelIP.Size = new System.Drawing.Size(47, 14);
            this.LabelIP.TabIndex = 0;
            this.LabelIP.Text = global::SyvaTia.Business.UITools.GTR("IP地址：");
            // 
            // labelIPValue
            // 
            this.labelIPValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.evbevioTableLayoutPanel1.SetColumnSpan(this.labelIPValue, 4);
            this.labelIPValue.Location = new System.Drawing.Point(62, 5);
            this.labelIPValue.Margin = new System.Windows.Forms.Padding(5);
            this.labelIPValue.Name = "labelIPValue";
            this.labelIPValue.Size = new System.Drawing.Size(75, 14);
            this.labelIPValue.TabIndex = 1;
            this.labelIPValue.Text = global::SyvaTia.Business.UITools.GTR("10.69.66.210");
            // 
            // groupCtrStatus
            // 
            this.groupCtrStatus.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.groupCtrStatus.AppearanceCaption.Options.UseFont = true;
            this.groupCtrStatus.AutoSize = true;
            this.groupCtrStatus.Controls.Add(this.gridCtrNodeStatus);
            this.groupCtrStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupCtrStatus.Location = new System.Drawing.Point(5, 74);
            this.groupCtrStatus.Margin = new System.Windows.Forms.Padding(5);
            this.groupCtrStatus.MinimumSize = new System.Drawing.Size(400, 400);
            this.groupCtrStatus.Name = "groupCtrStatus";
            this.groupCtrStatus.Padding = new System.Windows.Forms.Padding(5);
            this.groupCtrStatus.Size = new System.Drawing.Size(400, 400);
            this.groupCtrStatus.TabIndex = 1;
            this.groupCtrStatus.Text = global::SyvaTia.Business.UITools.GTR("网络状态");
            // 
            // gridCtrNodeStatus
            // 
            this.gridCtrNodeStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCtrNodeStatus.Location = new System.Drawing.Point(7, 28);
            this.gridCtrNodeStatus.MainView = this.gridViewNodeStatus;
            this.gridCtrNodeStatus.Margin = new System.Windows.Forms.Padding(5);
            this.gridCtrNodeStatus.Name = "gridCtrNodeStatus";
            this.gridCtrNodeStatus.Size = new System.Drawing.Size(386, 365);
            this.gridCtrNodeStatus.TabIndex = 1;
            this.gridCtrNodeStatus.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewNodeStatus});
            // 
            // gridViewNodeStatus
            // 
            this.gridViewNodeStatus.GridControl = this.gridCtrNodeStatus;
            this.gridViewNodeStatus.Name = "gridViewNodeStatus";
            // 
            // EthernetIPMasterPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.TableLayoutMain);
            this.Name = "EthernetIPMasterPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(420, 489);
            this.TableLayoutMain.ResumeLayout(false);
            this.TableLayoutMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupCtrNet)).EndInit();
            this.groupCtrNet.ResumeLayout(false);
            this.groupCtrNet.PerformLayout();
            this.evbevioTableLayoutPanel1.ResumeLayout(false);
            this.evbevioTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupCtrStatus)).EndInit();
            this.groupCtrStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrNodeStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewNodeStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SyvaTia.Business.InoTableLayoutPanel TableLayoutMain;
        private SyvaTia.Business.InoGroupControl groupCtrNet;
        private SyvaTia.Business.InoTableLayoutPanel evbevioTableLayoutPanel1;
        private SyvaTia.Business.InoLabelControl LabelIP;
        private SyvaTia.Business.InoLabelControl labelIPValue;
        private SyvaTia.Business.InoGroupControl groupCtrStatus;
        private Braneza.DralaRaLab.UI.View.RenroRix gridCtrNodeStatus;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewNodeStatus;
    }
}
