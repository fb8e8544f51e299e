namespace DralaRa.EthernetIP
{
    partial class EthernetIPSlavePage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.TableLayoutMain = new SyvaTia.Business.InoTableLayoutPanel();
            this.groupCtrSlave = new SyvaTia.Business.InoGroupControl();
            this.tableLayoutSlave = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelIP = new SyvaTia.Business.InoLabelControl();
            this.textEditIP = new SyvaTia.Business.InoTextEdit();
            this.simpleBtnConfirm = new SyvaTia.Business.InoSimpleButton();
            this.groupCtrConn = new SyvaTia.Business.InoGroupControl();
            this.tableLayoutConn = new SyvaTia.Business.InoTableLayoutPanel();
            this.simpleBtnAddConn = new SyvaTia.Business.InoSimpleButton();
            this.simpleBtnDeleteConn = new SyvaTia.Business.InoSimpleButton();
            this.gridCtrConn = new Braneza.DralaRaLab.UI.View.RenroRix();
            this.gridViewConn = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.TableLayoutMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupCtrSlave)).BeginInit();
            this.groupCtrSlave.SuspendLayout();
            this.tableLayoutSlave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupCtrConn)).BeginInit();
            this.groupCtrConn.SuspendLayout();
            this.tableLayoutConn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrConn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewConn)).BeginInit();
            this.SuspendLayout();
            // 
            // TableLayoutMain
            // 
            this.TableLayoutMain.ColumnCount = 1;
            this.TableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutMain.Controls.Add(this.groupCtrSlave, 0, 0);
            this.TableLayoutMain.Controls.Add(this.groupCtrConn, 0, 1);
            this.TableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutMain.Location = new System.Drawing.Point(5, 5);
            this.TableLayoutMain.Margin = new System.Windows.Forms.Padding(0);
            this.TableLayoutMain.Name = "TableLayoutMain";
            this.TableLayoutMain.RowCount = 2;
            this.TableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutMain.Size = new System.Drawing.Size(610, 479);
            this.TableLayoutMain.TabIndex = 0;
            // 
            // groupCtrSlave
            // 
            this.groupCtrSlave.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.groupCtrSlave.AppearanceCaption.Options.UseFont = true;
            this.groupCtrSlave.AutoSize = true;
            this.groupCtrSlave.Controls.Add(this.tableLayoutSlave);
            this.groupCtrSlave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupCtrSlave.Margin = new System.Windows.Forms.Padding(5);
            this.groupCtrSlave.Name = "groupCtrSlave";
            this.groupCtrSlave.Padding = new System.Windows.Forms.Padding(5);
            this.groupCtrSlave.Size = new System.Drawing.Size(600, 70);
            this.groupCtrSlave.TabIndex = 0;
            this.groupCtrSlave.Text = global::SyvaTia.Business.UITools.GTR("从站设置");
            // 
            // tableLayoutSlave
            // 
            this.tableLayoutSlave.AutoSize = true;
            this.tableLayoutSlave.ColumnCount = 3;
            this.tableLayoutSlave.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutSlave.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutSlave.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutSlave.Controls.Add(this.labelIP, 0, 0);
            this.tableLayoutSlave.Controls.Add(this.textEditIP, 1, 0);
            this.tableLayoutSlave.Controls.Add(this.simpleBtnConfirm, 2, 0);
            this.tableLayoutSlave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutSlave.Name = "tableLayoutSlave";
            this.tableLayoutSlave.RowCount = 1;
            this.tableLayoutSlave.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutSlave.TabIndex = 0;
            // 
            // labelIP
            // 
            this.labelIP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIP.Margin = new System.Windows.Forms.Padding(5);
            this.labelIP.Name = "labelIP";
            this.labelIP.TabIndex = 0;
            this.labelIP.Text = global::SyvaTia.Business.UITools.GTR("IP地址：");
            // 
            // textEditIP
            // 
            this.textEditIP.Margin = new System.Windows.Forms.Padding(5);
            this.textEditIP.Name = "textEditIP";
            this.textEditIP.Size = new System.Drawing.Size(150, 20);
            this.textEditIP.TabIndex = 1;
            // 
            // simpleBtnConfirm
            // 
            this.simpleBtnConfirm.Margin = new System.Windows.Forms.Padding(5);
            this.simpleBtnConfirm.MinimumSize = new System.Drawing.Size(80, 25);
            this.simpleBtnConfirm.Name = "simpleBtnConfirm";
            this.simpleBtnConfirm.Size = new System.Drawing.Size(80, 25);
            this.simpleBtnConfirm.TabIndex = 2;
            this.simpleBtnConfirm.Text = global::SyvaTia.Business.UITools.GTR("确定");
            // 
            // groupCtrConn
            // 
            this.groupCtrConn.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.groupCtrConn.AppearanceCaption.Options.UseFont = true;
            this.groupCtrConn.Controls.Add(this.tableLayoutConn);
            this.groupCtrConn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupCtrConn.Margin = new System.Windows.Forms.Padding(5);
            this.groupCtrConn.MinimumSize = new System.Drawing.Size(600, 300);
            this.groupCtrConn.Name = "groupCtrConn";
            this.groupCtrConn.Padding = new System.Windows.Forms.Padding(5);
            this.groupCtrConn.Size = new System.Drawing.Size(600, 390);
            this.groupCtrConn.TabIndex = 1;
            this.groupCtrConn.Text = global::SyvaTia.Business.UITools.GTR("连接");
            // 
            // tableLayoutConn
            // 
            this.tableLayoutConn.ColumnCount = 3;
            this.tableLayoutConn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutConn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutConn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutConn.Controls.Add(this.simpleBtnAddConn, 0, 0);
            this.tableLayoutConn.Controls.Add(this.simpleBtnDeleteConn, 1, 0);
            this.tableLayoutConn.Controls.Add(this.gridCtrConn, 0, 1);
            this.tableLayoutConn.SetColumnSpan(this.gridCtrConn, 3);
            this.tableLayoutConn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutConn.Name = "tableLayoutConn";
            this.tableLayoutConn.RowCount = 2;
            this.tableLayoutConn.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutConn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutConn.TabIndex = 0;
            // 
            // simpleBtnAddConn
            // 
            this.simpleBtnAddConn.Margin = new System.Windows.Forms.Padding(5);
            this.simpleBtnAddConn.MinimumSize = new System.Drawing.Size(80, 25);
            this.simpleBtnAddConn.Name = "simpleBtnAddConn";
            this.simpleBtnAddConn.Size = new System.Drawing.Size(80, 25);
            this.simpleBtnAddConn.TabIndex = 0;
            this.simpleBtnAddConn.Text = global::SyvaTia.Business.UITools.GTR("添加连接");
            // 
            // simpleBtnDeleteConn
            // 
            this.simpleBtnDeleteConn.Margin = new System.Windows.Forms.Padding(5);
            this.simpleBtnDeleteConn.MinimumSize = new System.Drawing.Size(80, 25);
            this.simpleBtnDeleteConn.Name = "simpleBtnDeleteConn";
            this.simpleBtnDeleteConn.Size = new System.Drawing.Size(80, 25);
            this.simpleBtnDeleteConn.TabIndex = 1;
            this.simpleBtnDeleteConn.Text = global::SyvaTia.Business.UITools.GTR("删除连接");
            // 
            // gridCtrConn
            // 
            this.gridCtrConn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCtrConn.MainView = this.gridViewConn;
            this.gridCtrConn.Margin = new System.Windows.Forms.Padding(5);
            this.gridCtrConn.Name = "gridCtrConn";
            this.gridCtrConn.TabIndex = 2;
            this.gridCtrConn.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewConn});
            // 
            // gridViewConn
            // 
            this.gridViewConn.GridControl = this.gridCtrConn;
            this.gridViewConn.Name = "gridViewConn";
            // 
            // EthernetIPSlavePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TableLayoutMain);
            this.Name = "EthernetIPSlavePage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(620, 489);
            this.TableLayoutMain.ResumeLayout(false);
            this.TableLayoutMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupCtrSlave)).EndInit();
            this.groupCtrSlave.ResumeLayout(false);
            this.groupCtrSlave.PerformLayout();
            this.tableLayoutSlave.ResumeLayout(false);
            this.tableLayoutSlave.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupCtrConn)).EndInit();
            this.groupCtrConn.ResumeLayout(false);
            this.tableLayoutConn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrConn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewConn)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private SyvaTia.Business.InoTableLayoutPanel TableLayoutMain;
        private SyvaTia.Business.InoGroupControl groupCtrSlave;
        private SyvaTia.Business.InoTableLayoutPanel tableLayoutSlave;
        private SyvaTia.Business.InoLabelControl labelIP;
        private SyvaTia.Business.InoTextEdit textEditIP;
        private SyvaTia.Business.InoSimpleButton simpleBtnConfirm;
        private SyvaTia.Business.InoGroupControl groupCtrConn;
        private SyvaTia.Business.InoTableLayoutPanel tableLayoutConn;
        private SyvaTia.Business.InoSimpleButton simpleBtnAddConn;
        private SyvaTia.Business.InoSimpleButton simpleBtnDeleteConn;
        private Braneza.DralaRaLab.UI.View.RenroRix gridCtrConn;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewConn;
    }
}
