namespace Braneza.DralaRaLab.UI.View
{
    partial class SP_InterferenceAreaSettingEntranceView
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl_InterferenceAreas = new DevExpress.XtraGrid.GridControl();
            this.gridView_InterferenceAreas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl_InterferenceObjects = new DevExpress.XtraGrid.GridControl();
            this.gridView_InterferenceObjects = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_TriggerWay = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_InterferenceAreas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_InterferenceAreas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_InterferenceObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_InterferenceObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TriggerWay.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_InterferenceAreas
            // 
            this.gridControl_InterferenceAreas.Location = new System.Drawing.Point(10, 76);
            this.gridControl_InterferenceAreas.MainView = this.gridView_InterferenceAreas;
            this.gridControl_InterferenceAreas.Name = "gridControl_InterferenceAreas";
            this.gridControl_InterferenceAreas.Size = new System.Drawing.Size(570, 150);
            this.gridControl_InterferenceAreas.TabIndex = 2;
            this.gridControl_InterferenceAreas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_InterferenceAreas});
            this.gridControl_InterferenceAreas.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridControl_InterferenceAreas_MouseDoubleClick);
            // 
            // gridView_InterferenceAreas
            // 
            this.gridView_InterferenceAreas.GridControl = this.gridControl_InterferenceAreas;
            this.gridView_InterferenceAreas.Name = "gridView_InterferenceAreas";
            this.gridView_InterferenceAreas.OptionsCustomization.AllowColumnMoving = false;
            this.gridView_InterferenceAreas.OptionsCustomization.AllowFilter = false;
            this.gridView_InterferenceAreas.OptionsCustomization.AllowGroup = false;
            this.gridView_InterferenceAreas.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView_InterferenceAreas.OptionsCustomization.AllowSort = false;
            this.gridView_InterferenceAreas.OptionsFilter.AllowFilterEditor = false;
            this.gridView_InterferenceAreas.OptionsMenu.EnableColumnMenu = false;
            this.gridView_InterferenceAreas.OptionsView.ShowGroupPanel = false;
            this.gridView_InterferenceAreas.OptionsView.ShowIndicator = false;
            // 
            // gridControl_InterferenceObjects
            // 
            this.gridControl_InterferenceObjects.Location = new System.Drawing.Point(10, 252);
            this.gridControl_InterferenceObjects.MainView = this.gridView_InterferenceObjects;
            this.gridControl_InterferenceObjects.Name = "gridControl_InterferenceObjects";
            this.gridControl_InterferenceObjects.Size = new System.Drawing.Size(570, 150);
            this.gridControl_InterferenceObjects.TabIndex = 3;
            this.gridControl_InterferenceObjects.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_InterferenceObjects});
            this.gridControl_InterferenceObjects.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridControl_InterferenceObjects_MouseDoubleClick);
            // 
            // gridView_InterferenceObjects
            // 
            this.gridView_InterferenceObjects.GridControl = this.gridControl_InterferenceObjects;
            this.gridView_InterferenceObjects.Name = "gridView_InterferenceObjects";
            this.gridView_InterferenceObjects.OptionsCustomization.AllowColumnMoving = false;
            this.gridView_InterferenceObjects.OptionsCustomization.AllowFilter = false;
            this.gridView_InterferenceObjects.OptionsCustomization.AllowGroup = false;
            this.gridView_InterferenceObjects.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView_InterferenceObjects.OptionsCustomization.AllowSort = false;
            this.gridView_InterferenceObjects.OptionsFilter.AllowFilterEditor = false;
            this.gridView_InterferenceObjects.OptionsMenu.EnableColumnMenu = false;
            this.gridView_InterferenceObjects.OptionsView.ShowGroupPanel = false;
            this.gridView_InterferenceObjects.OptionsView.ShowIndicator = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(10, 56);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(68, 14);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = UITools.GTR("- 干涉区总览");
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(10, 232);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(104, 14);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = UITools.GTR("- 末端监测对象总览");
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(10, 10);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 7;
            this.labelControl3.Text = UITools.GTR("触发方式");
            // 
            // comboBoxEdit_TriggerWay
            // 
            this.comboBoxEdit_TriggerWay.Location = new System.Drawing.Point(10, 30);
            this.comboBoxEdit_TriggerWay.Name = "comboBoxEdit_TriggerWay";
            this.comboBoxEdit_TriggerWay.Size = new System.Drawing.Size(114, 20);
            this.comboBoxEdit_TriggerWay.TabIndex = 6;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl4.Location = new System.Drawing.Point(10, 408);
            this.labelControl4.MaximumSize = new System.Drawing.Size(598, 60);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(570, 14);
            this.labelControl4.TabIndex = 8;
            this.labelControl4.Text = UITools.GTR("注: 笛卡尔位置的监控是基于机器人基坐标系的, 如果基座移动, 可能存在安全风险, 请合理设置安全参数。");
            // 
            // SP_InterferenceAreaSettingEntranceView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.comboBoxEdit_TriggerWay);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.gridControl_InterferenceObjects);
            this.Controls.Add(this.gridControl_InterferenceAreas);
            this.Name = "SP_InterferenceAreaSettingEntranceView";
            this.Size = new System.Drawing.Size(590, 431);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_InterferenceAreas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_InterferenceAreas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_InterferenceObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_InterferenceObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TriggerWay.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl_InterferenceAreas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_InterferenceAreas;
        private DevExpress.XtraGrid.GridControl gridControl_InterferenceObjects;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_InterferenceObjects;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TriggerWay;
        private DevExpress.XtraEditors.LabelControl labelControl4;
    }
}
