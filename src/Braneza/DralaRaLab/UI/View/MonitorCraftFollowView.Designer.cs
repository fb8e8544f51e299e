using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class MonitorCraftFollowView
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.cmb_Belt = new InoComboBoxEdit();
            this.btn_Pause_Refresh = new InoSimpleButton();
            this.gridControl_CraftFollow = new RenroRix();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btn_Recount = new InoSimpleButton();
            this.labelControl6 = new InoLabelControl();
            this.txt_ObjOutOfBoundNum = new InoTextEdit();
            this.txt_ObjDetectNum = new InoTextEdit();
            this.txt_ConveyorSpeed = new InoTextEdit();
            this.txt_EncoderPos = new InoTextEdit();
            this.labelControl5 = new InoLabelControl();
            this.labelSpeedDesc = new InoLabelControl();
            this.labelControl1 = new InoLabelControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_Belt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_CraftFollow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ObjOutOfBoundNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ObjDetectNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ConveyorSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_EncoderPos.Properties)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmb_Belt
            // 
            this.cmb_Belt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.cmb_Belt, 2);
            this.cmb_Belt.Location = new System.Drawing.Point(5, 7);
            this.cmb_Belt.Margin = new System.Windows.Forms.Padding(5);
            this.cmb_Belt.Name = "cmb_Belt";
            this.cmb_Belt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_Belt.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_Belt.Size = new System.Drawing.Size(210, 20);
            this.cmb_Belt.TabIndex = 0;
            this.cmb_Belt.SelectedIndexChanged += new System.EventHandler(this.cmb_Belt_SelectedIndexChanged);
            // 
            // btn_Pause_Refresh
            // 
            this.btn_Pause_Refresh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Pause_Refresh.AutoSize = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.btn_Pause_Refresh, 2);
            this.btn_Pause_Refresh.Location = new System.Drawing.Point(225, 5);
            this.btn_Pause_Refresh.Margin = new System.Windows.Forms.Padding(5);
            this.btn_Pause_Refresh.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn_Pause_Refresh.Name = "btn_Pause_Refresh";
            this.btn_Pause_Refresh.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn_Pause_Refresh.Size = new System.Drawing.Size(80, 25);
            this.btn_Pause_Refresh.TabIndex = 15;
            this.btn_Pause_Refresh.Text = UITools.GTR("暂停");
            this.btn_Pause_Refresh.Click += new System.EventHandler(this.btn_Pause_Refresh_Click);
            // 
            // gridControl_CraftFollow
            // 
            this.gridControl_CraftFollow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.gridControl_CraftFollow, 6);
            this.gridControl_CraftFollow.Location = new System.Drawing.Point(5, 105);
            this.gridControl_CraftFollow.MainView = this.gridView;
            this.gridControl_CraftFollow.Margin = new System.Windows.Forms.Padding(5);
            this.gridControl_CraftFollow.Name = "gridControl_CraftFollow";
            this.gridControl_CraftFollow.Size = new System.Drawing.Size(480, 321);
            this.gridControl_CraftFollow.TabIndex = 14;
            this.gridControl_CraftFollow.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView.ColumnPanelRowHeight = 30;
            this.gridView.GridControl = this.gridControl_CraftFollow;
            this.gridView.GroupRowHeight = 30;
            this.gridView.Name = "gridView";
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.RowHeight = 30;
            // 
            // btn_Recount
            // 
            this.btn_Recount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Recount.AutoSize = true;
            this.btn_Recount.Location = new System.Drawing.Point(405, 70);
            this.btn_Recount.Margin = new System.Windows.Forms.Padding(5);
            this.btn_Recount.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn_Recount.Name = "btn_Recount";
            this.btn_Recount.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn_Recount.Size = new System.Drawing.Size(80, 25);
            this.btn_Recount.TabIndex = 11;
            this.btn_Recount.Text = UITools.GTR("重新计数");
            this.btn_Recount.Click += new System.EventHandler(this.btn_Recount_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl6.Location = new System.Drawing.Point(225, 75);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(60, 14);
            this.labelControl6.TabIndex = 6;
            this.labelControl6.Text = UITools.GTR("工件超界数");
            // 
            // txt_ObjOutOfBoundNum
            // 
            this.txt_ObjOutOfBoundNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt_ObjOutOfBoundNum.Enabled = false;
            this.txt_ObjOutOfBoundNum.Location = new System.Drawing.Point(295, 72);
            this.txt_ObjOutOfBoundNum.Margin = new System.Windows.Forms.Padding(5);
            this.txt_ObjOutOfBoundNum.MinimumSize = new System.Drawing.Size(70, 20);
            this.txt_ObjOutOfBoundNum.Name = "txt_ObjOutOfBoundNum";
            this.txt_ObjOutOfBoundNum.Size = new System.Drawing.Size(100, 20);
            this.txt_ObjOutOfBoundNum.TabIndex = 10;
            // 
            // txt_ObjDetectNum
            // 
            this.txt_ObjDetectNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt_ObjDetectNum.Enabled = false;
            this.txt_ObjDetectNum.Location = new System.Drawing.Point(295, 40);
            this.txt_ObjDetectNum.Margin = new System.Windows.Forms.Padding(5);
            this.txt_ObjDetectNum.MinimumSize = new System.Drawing.Size(70, 20);
            this.txt_ObjDetectNum.Name = "txt_ObjDetectNum";
            this.txt_ObjDetectNum.Size = new System.Drawing.Size(100, 20);
            this.txt_ObjDetectNum.TabIndex = 9;
            // 
            // txt_ConveyorSpeed
            // 
            this.txt_ConveyorSpeed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt_ConveyorSpeed.Enabled = false;
            this.txt_ConveyorSpeed.Location = new System.Drawing.Point(115, 72);
            this.txt_ConveyorSpeed.Margin = new System.Windows.Forms.Padding(5);
            this.txt_ConveyorSpeed.MinimumSize = new System.Drawing.Size(70, 20);
            this.txt_ConveyorSpeed.Name = "txt_ConveyorSpeed";
            this.txt_ConveyorSpeed.Size = new System.Drawing.Size(100, 20);
            this.txt_ConveyorSpeed.TabIndex = 8;
            // 
            // txt_EncoderPos
            // 
            this.txt_EncoderPos.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt_EncoderPos.Enabled = false;
            this.txt_EncoderPos.Location = new System.Drawing.Point(115, 40);
            this.txt_EncoderPos.Margin = new System.Windows.Forms.Padding(5);
            this.txt_EncoderPos.MinimumSize = new System.Drawing.Size(70, 20);
            this.txt_EncoderPos.Name = "txt_EncoderPos";
            this.txt_EncoderPos.Size = new System.Drawing.Size(100, 20);
            this.txt_EncoderPos.TabIndex = 7;
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl5.Location = new System.Drawing.Point(225, 43);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(60, 14);
            this.labelControl5.TabIndex = 5;
            this.labelControl5.Text = UITools.GTR("工件检测数");
            // 
            // labelSpeedDesc
            // 
            this.labelSpeedDesc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSpeedDesc.Location = new System.Drawing.Point(5, 75);
            this.labelSpeedDesc.Margin = new System.Windows.Forms.Padding(5);
            this.labelSpeedDesc.Name = "labelSpeedDesc";
            this.labelSpeedDesc.Size = new System.Drawing.Size(100, 14);
            this.labelSpeedDesc.TabIndex = 2;
            this.labelSpeedDesc.Text = UITools.GTR("传送带速度(mm/s)");
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 43);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(98, 14);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = UITools.GTR("编码器位置(pluse)");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoScroll = true;
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 8;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.gridControl_CraftFollow, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.btn_Recount, 4, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.txt_ObjOutOfBoundNum, 3, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl6, 2, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.cmb_Belt, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.txt_ConveyorSpeed, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.txt_ObjDetectNum, 3, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl5, 2, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelSpeedDesc, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.txt_EncoderPos, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btn_Pause_Refresh, 2, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 6;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(490, 431);
            this.inoTableLayoutPanel1.TabIndex = 2;
            // 
            // MonitorCraftFollowView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.Name = "MonitorCraftFollowView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(500, 441);
            this.Load += new System.EventHandler(this.OnViewLoad);
            ((System.ComponentModel.ISupportInitialize)(this.cmb_Belt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_CraftFollow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ObjOutOfBoundNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ObjDetectNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ConveyorSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_EncoderPos.Properties)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private InoComboBoxEdit cmb_Belt;
        private InoTextEdit txt_ObjOutOfBoundNum;
        private InoTextEdit txt_ObjDetectNum;
        private InoTextEdit txt_ConveyorSpeed;
        private InoTextEdit txt_EncoderPos;
        private InoLabelControl labelControl6;
        private InoLabelControl labelControl5;
        private InoLabelControl labelSpeedDesc;
        private InoLabelControl labelControl1;
        private InoSimpleButton btn_Recount;
        private RenroRix gridControl_CraftFollow;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private InoSimpleButton btn_Pause_Refresh;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
