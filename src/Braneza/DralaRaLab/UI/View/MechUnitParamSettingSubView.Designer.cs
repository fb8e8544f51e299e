using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class MechUnitParamSettingSubView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.xtraTabControl_MechanicalUnitConfig = new DevExpress.XtraTab.XtraTabControl();
            this.MechanicalTransformPage = new DevExpress.XtraTab.XtraTabPage();
            this.AxisOneAttributePage = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_1Axis = new DevExpress.XtraGrid.GridControl();
            this.gridView_1Axis = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btn_IndAxisPage_1Axis = new DevExpress.XtraEditors.SimpleButton();
            this.btn_GetCurValue_1Axis = new DevExpress.XtraEditors.SimpleButton();
            this.AxisTwoAttributePage = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_2Axis = new DevExpress.XtraGrid.GridControl();
            this.gridView_2Axis = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btn_IndAxisPage_2Axis = new DevExpress.XtraEditors.SimpleButton();
            this.btn_GetCurValue_2Axis = new DevExpress.XtraEditors.SimpleButton();
            this.AxisThreeAttributePage = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_3Axis = new DevExpress.XtraGrid.GridControl();
            this.gridView_3Axis = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btn_IndAxisPage_3Axis = new DevExpress.XtraEditors.SimpleButton();
            this.btn_GetCurValue_3Axis = new DevExpress.XtraEditors.SimpleButton();
            this.AxisFourAttributePage = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_4Axis = new DevExpress.XtraGrid.GridControl();
            this.gridView_4Axis = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btn_IndAxisPage_4Axis = new DevExpress.XtraEditors.SimpleButton();
            this.btn_GetCurValue_4Axis = new DevExpress.XtraEditors.SimpleButton();
            this.AxisFiveAttributePage = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_5Axis = new DevExpress.XtraGrid.GridControl();
            this.gridView_5Axis = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.btn_IndAxisPage_5Axis = new DevExpress.XtraEditors.SimpleButton();
            this.btn_GetCurValue_5Axis = new DevExpress.XtraEditors.SimpleButton();
            this.AxisSixAttributePage = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_6Axis = new DevExpress.XtraGrid.GridControl();
            this.gridView_6Axis = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.btn_IndAxisPage_6Axis = new DevExpress.XtraEditors.SimpleButton();
            this.btn_GetCurValue_6Axis = new DevExpress.XtraEditors.SimpleButton();
            this.AxisLogicPage = new DevExpress.XtraTab.XtraTabPage();
            this.evbevioTableLayoutPanel1 = new InoTableLayoutPanel();
            this.cmb_AxisLogic1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label_AxisLogic1 = new DevExpress.XtraEditors.LabelControl();
            this.cmb_AxisLogic6 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label_AxisLogic2 = new DevExpress.XtraEditors.LabelControl();
            this.label_AxisLogic6 = new DevExpress.XtraEditors.LabelControl();
            this.cmb_AxisLogic5 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmb_AxisLogic2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmb_AxisLogic4 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label_AxisLogic5 = new DevExpress.XtraEditors.LabelControl();
            this.label_AxisLogic3 = new DevExpress.XtraEditors.LabelControl();
            this.cmb_AxisLogic3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label_AxisLogic4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.evbevioTableLayoutPanel2 = new InoTableLayoutPanel();
            this.evbevioTableLayoutPanel3 = new InoTableLayoutPanel();
            this.evbevioTableLayoutPanel4 = new InoTableLayoutPanel();
            this.evbevioTableLayoutPanel5 = new InoTableLayoutPanel();
            this.evbevioTableLayoutPanel6 = new InoTableLayoutPanel();
            this.evbevioTableLayoutPanel7 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_MechanicalUnitConfig)).BeginInit();
            this.xtraTabControl_MechanicalUnitConfig.SuspendLayout();
            this.AxisOneAttributePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_1Axis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_1Axis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.AxisTwoAttributePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_2Axis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_2Axis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.AxisThreeAttributePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_3Axis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_3Axis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.AxisFourAttributePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_4Axis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_4Axis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            this.AxisFiveAttributePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_5Axis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_5Axis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            this.AxisSixAttributePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_6Axis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_6Axis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            this.AxisLogicPage.SuspendLayout();
            this.evbevioTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_AxisLogic1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_AxisLogic6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_AxisLogic5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_AxisLogic2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_AxisLogic4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_AxisLogic3.Properties)).BeginInit();
            this.evbevioTableLayoutPanel2.SuspendLayout();
            this.evbevioTableLayoutPanel3.SuspendLayout();
            this.evbevioTableLayoutPanel4.SuspendLayout();
            this.evbevioTableLayoutPanel5.SuspendLayout();
            this.evbevioTableLayoutPanel6.SuspendLayout();
            this.evbevioTableLayoutPanel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl_MechanicalUnitConfig
            // 
            this.xtraTabControl_MechanicalUnitConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_MechanicalUnitConfig.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl_MechanicalUnitConfig.Name = "xtraTabControl_MechanicalUnitConfig";
            this.xtraTabControl_MechanicalUnitConfig.SelectedTabPage = this.MechanicalTransformPage;
            this.xtraTabControl_MechanicalUnitConfig.Size = new System.Drawing.Size(635, 383);
            this.xtraTabControl_MechanicalUnitConfig.TabIndex = 0;
            this.xtraTabControl_MechanicalUnitConfig.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.MechanicalTransformPage,
            this.AxisOneAttributePage,
            this.AxisTwoAttributePage,
            this.AxisThreeAttributePage,
            this.AxisFourAttributePage,
            this.AxisFiveAttributePage,
            this.AxisSixAttributePage,
            this.AxisLogicPage});
            this.xtraTabControl_MechanicalUnitConfig.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl_MechanicalUnitConfig_SelectedPageChanged2);
            // 
            // MechanicalTransformPage
            // 
            this.MechanicalTransformPage.Name = "MechanicalTransformPage";
            this.MechanicalTransformPage.Size = new System.Drawing.Size(633, 357);
            this.MechanicalTransformPage.Text = UITools.GTR("机械转换");
            // 
            // AxisOneAttributePage
            // 
            this.AxisOneAttributePage.Controls.Add(this.gridControl_1Axis);
            this.AxisOneAttributePage.Controls.Add(this.panelControl1);
            this.AxisOneAttributePage.Name = "AxisOneAttributePage";
            this.AxisOneAttributePage.Size = new System.Drawing.Size(633, 357);
            this.AxisOneAttributePage.Text = UITools.GTR("轴1属性");
            // 
            // gridControl_1Axis
            // 
            this.gridControl_1Axis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_1Axis.Location = new System.Drawing.Point(0, 0);
            this.gridControl_1Axis.MainView = this.gridView_1Axis;
            this.gridControl_1Axis.Name = "gridControl_1Axis";
            this.gridControl_1Axis.Size = new System.Drawing.Size(633, 327);
            this.gridControl_1Axis.TabIndex = 2;
            this.gridControl_1Axis.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_1Axis});
            // 
            // gridView_1Axis
            // 
            this.gridView_1Axis.GridControl = this.gridControl_1Axis;
            this.gridView_1Axis.Name = "gridView_1Axis";
            this.gridView_1Axis.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView_1Axis.OptionsView.ShowGroupPanel = false;
            this.gridView_1Axis.OptionsView.ShowIndicator = false;
            this.gridView_1Axis.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            this.gridView_1Axis.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView_RowStyle);
            this.gridView_1Axis.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.GridView_CustomRowCellEdit);
            this.gridView_1Axis.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.GridView_ShowingEditor);
            this.gridView_1Axis.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridView_FocusRowChanged);
            this.gridView_1Axis.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.GridView_FocusCloumnChanged);
            this.gridView_1Axis.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.SettingsChangedEvent);
            this.gridView_1Axis.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.GridView_ValidatingEditor);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.evbevioTableLayoutPanel2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 327);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(633, 30);
            this.panelControl1.TabIndex = 1;
            // 
            // btn_IndAxisPage_1Axis
            // 
            this.btn_IndAxisPage_1Axis.AutoSize = true;
            this.btn_IndAxisPage_1Axis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_IndAxisPage_1Axis.Location = new System.Drawing.Point(450, 3);
            this.btn_IndAxisPage_1Axis.Name = "btn_IndAxisPage_1Axis";
            this.btn_IndAxisPage_1Axis.Size = new System.Drawing.Size(67, 22);
            this.btn_IndAxisPage_1Axis.TabIndex = 1;
            this.btn_IndAxisPage_1Axis.Text = UITools.GTR("独立轴状态");
            this.btn_IndAxisPage_1Axis.Click += new System.EventHandler(this.btn_IndAxisPage_nAxis_Click);
            // 
            // btn_GetCurValue_1Axis
            // 
            this.btn_GetCurValue_1Axis.AutoSize = true;
            this.btn_GetCurValue_1Axis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_GetCurValue_1Axis.Location = new System.Drawing.Point(523, 3);
            this.btn_GetCurValue_1Axis.Name = "btn_GetCurValue_1Axis";
            this.btn_GetCurValue_1Axis.Size = new System.Drawing.Size(103, 22);
            this.btn_GetCurValue_1Axis.TabIndex = 0;
            this.btn_GetCurValue_1Axis.Text = UITools.GTR("取当前值作为零点");
            this.btn_GetCurValue_1Axis.Click += new System.EventHandler(this.btn_GetCurValue_1Axis_Click);
            // 
            // AxisTwoAttributePage
            // 
            this.AxisTwoAttributePage.Controls.Add(this.gridControl_2Axis);
            this.AxisTwoAttributePage.Controls.Add(this.panelControl2);
            this.AxisTwoAttributePage.Name = "AxisTwoAttributePage";
            this.AxisTwoAttributePage.Size = new System.Drawing.Size(633, 357);
            this.AxisTwoAttributePage.Text = UITools.GTR("轴2属性");
            // 
            // gridControl_2Axis
            // 
            this.gridControl_2Axis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_2Axis.Location = new System.Drawing.Point(0, 0);
            this.gridControl_2Axis.MainView = this.gridView_2Axis;
            this.gridControl_2Axis.Name = "gridControl_2Axis";
            this.gridControl_2Axis.Size = new System.Drawing.Size(633, 327);
            this.gridControl_2Axis.TabIndex = 4;
            this.gridControl_2Axis.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_2Axis});
            // 
            // gridView_2Axis
            // 
            this.gridView_2Axis.GridControl = this.gridControl_2Axis;
            this.gridView_2Axis.Name = "gridView_2Axis";
            this.gridView_2Axis.OptionsView.ShowGroupPanel = false;
            this.gridView_2Axis.OptionsView.ShowIndicator = false;
            this.gridView_2Axis.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            this.gridView_2Axis.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView_RowStyle);
            this.gridView_2Axis.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.GridView_CustomRowCellEdit);
            this.gridView_2Axis.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.GridView_ShowingEditor);
            this.gridView_2Axis.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridView_FocusRowChanged);
            this.gridView_2Axis.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.GridView_FocusCloumnChanged);
            this.gridView_2Axis.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.SettingsChangedEvent);
            this.gridView_2Axis.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.GridView_ValidatingEditor);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.evbevioTableLayoutPanel3);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 327);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(633, 30);
            this.panelControl2.TabIndex = 3;
            // 
            // btn_IndAxisPage_2Axis
            // 
            this.btn_IndAxisPage_2Axis.AutoSize = true;
            this.btn_IndAxisPage_2Axis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_IndAxisPage_2Axis.Location = new System.Drawing.Point(450, 3);
            this.btn_IndAxisPage_2Axis.Name = "btn_IndAxisPage_2Axis";
            this.btn_IndAxisPage_2Axis.Size = new System.Drawing.Size(67, 22);
            this.btn_IndAxisPage_2Axis.TabIndex = 2;
            this.btn_IndAxisPage_2Axis.Text = UITools.GTR("独立轴状态");
            this.btn_IndAxisPage_2Axis.Click += new System.EventHandler(this.btn_IndAxisPage_nAxis_Click);
            // 
            // btn_GetCurValue_2Axis
            // 
            this.btn_GetCurValue_2Axis.AutoSize = true;
            this.btn_GetCurValue_2Axis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_GetCurValue_2Axis.Location = new System.Drawing.Point(523, 3);
            this.btn_GetCurValue_2Axis.Name = "btn_GetCurValue_2Axis";
            this.btn_GetCurValue_2Axis.Size = new System.Drawing.Size(103, 22);
            this.btn_GetCurValue_2Axis.TabIndex = 0;
            this.btn_GetCurValue_2Axis.Text = UITools.GTR("取当前值作为零点");
            this.btn_GetCurValue_2Axis.Click += new System.EventHandler(this.btn_GetCurValue_2Axis_Click);
            // 
            // AxisThreeAttributePage
            // 
            this.AxisThreeAttributePage.Controls.Add(this.gridControl_3Axis);
            this.AxisThreeAttributePage.Controls.Add(this.panelControl3);
            this.AxisThreeAttributePage.Name = "AxisThreeAttributePage";
            this.AxisThreeAttributePage.Size = new System.Drawing.Size(633, 357);
            this.AxisThreeAttributePage.Text = UITools.GTR("轴3属性");
            // 
            // gridControl_3Axis
            // 
            this.gridControl_3Axis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_3Axis.Location = new System.Drawing.Point(0, 0);
            this.gridControl_3Axis.MainView = this.gridView_3Axis;
            this.gridControl_3Axis.Name = "gridControl_3Axis";
            this.gridControl_3Axis.Size = new System.Drawing.Size(633, 327);
            this.gridControl_3Axis.TabIndex = 4;
            this.gridControl_3Axis.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_3Axis});
            // 
            // gridView_3Axis
            // 
            this.gridView_3Axis.GridControl = this.gridControl_3Axis;
            this.gridView_3Axis.Name = "gridView_3Axis";
            this.gridView_3Axis.OptionsView.ShowGroupPanel = false;
            this.gridView_3Axis.OptionsView.ShowIndicator = false;
            this.gridView_3Axis.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            this.gridView_3Axis.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView_RowStyle);
            this.gridView_3Axis.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.GridView_CustomRowCellEdit);
            this.gridView_3Axis.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.GridView_ShowingEditor);
            this.gridView_3Axis.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridView_FocusRowChanged);
            this.gridView_3Axis.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.GridView_FocusCloumnChanged);
            this.gridView_3Axis.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.SettingsChangedEvent);
            this.gridView_3Axis.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.GridView_ValidatingEditor);
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.evbevioTableLayoutPanel4);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Location = new System.Drawing.Point(0, 327);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(633, 30);
            this.panelControl3.TabIndex = 3;
            // 
            // btn_IndAxisPage_3Axis
            // 
            this.btn_IndAxisPage_3Axis.AutoSize = true;
            this.btn_IndAxisPage_3Axis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_IndAxisPage_3Axis.Location = new System.Drawing.Point(450, 3);
            this.btn_IndAxisPage_3Axis.Name = "btn_IndAxisPage_3Axis";
            this.btn_IndAxisPage_3Axis.Size = new System.Drawing.Size(67, 22);
            this.btn_IndAxisPage_3Axis.TabIndex = 3;
            this.btn_IndAxisPage_3Axis.Text = UITools.GTR("独立轴状态");
            this.btn_IndAxisPage_3Axis.Click += new System.EventHandler(this.btn_IndAxisPage_nAxis_Click);
            // 
            // btn_GetCurValue_3Axis
            // 
            this.btn_GetCurValue_3Axis.AutoSize = true;
            this.btn_GetCurValue_3Axis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_GetCurValue_3Axis.Location = new System.Drawing.Point(523, 3);
            this.btn_GetCurValue_3Axis.Name = "btn_GetCurValue_3Axis";
            this.btn_GetCurValue_3Axis.Size = new System.Drawing.Size(103, 22);
            this.btn_GetCurValue_3Axis.TabIndex = 0;
            this.btn_GetCurValue_3Axis.Text = UITools.GTR("取当前值作为零点");
            this.btn_GetCurValue_3Axis.Click += new System.EventHandler(this.btn_GetCurValue_3Axis_Click);
            // 
            // AxisFourAttributePage
            // 
            this.AxisFourAttributePage.Controls.Add(this.gridControl_4Axis);
            this.AxisFourAttributePage.Controls.Add(this.panelControl4);
            this.AxisFourAttributePage.Name = "AxisFourAttributePage";
            this.AxisFourAttributePage.Size = new System.Drawing.Size(633, 357);
            this.AxisFourAttributePage.Text = UITools.GTR("轴4属性");
            // 
            // gridControl_4Axis
            // 
            this.gridControl_4Axis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_4Axis.Location = new System.Drawing.Point(0, 0);
            this.gridControl_4Axis.MainView = this.gridView_4Axis;
            this.gridControl_4Axis.Name = "gridControl_4Axis";
            this.gridControl_4Axis.Size = new System.Drawing.Size(633, 327);
            this.gridControl_4Axis.TabIndex = 4;
            this.gridControl_4Axis.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_4Axis});
            // 
            // gridView_4Axis
            // 
            this.gridView_4Axis.GridControl = this.gridControl_4Axis;
            this.gridView_4Axis.Name = "gridView_4Axis";
            this.gridView_4Axis.OptionsView.ShowGroupPanel = false;
            this.gridView_4Axis.OptionsView.ShowIndicator = false;
            this.gridView_4Axis.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            this.gridView_4Axis.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView_RowStyle);
            this.gridView_4Axis.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.GridView_CustomRowCellEdit);
            this.gridView_4Axis.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.GridView_ShowingEditor);
            this.gridView_4Axis.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridView_FocusRowChanged);
            this.gridView_4Axis.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.GridView_FocusCloumnChanged);
            this.gridView_4Axis.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.SettingsChangedEvent);
            this.gridView_4Axis.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.GridView_ValidatingEditor);
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.evbevioTableLayoutPanel5);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl4.Location = new System.Drawing.Point(0, 327);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(633, 30);
            this.panelControl4.TabIndex = 3;
            // 
            // btn_IndAxisPage_4Axis
            // 
            this.btn_IndAxisPage_4Axis.AutoSize = true;
            this.btn_IndAxisPage_4Axis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_IndAxisPage_4Axis.Location = new System.Drawing.Point(450, 3);
            this.btn_IndAxisPage_4Axis.Name = "btn_IndAxisPage_4Axis";
            this.btn_IndAxisPage_4Axis.Size = new System.Drawing.Size(67, 22);
            this.btn_IndAxisPage_4Axis.TabIndex = 1;
            this.btn_IndAxisPage_4Axis.Text = UITools.GTR("独立轴状态");
            this.btn_IndAxisPage_4Axis.Click += new System.EventHandler(this.btn_IndAxisPage_nAxis_Click);
            // 
            // btn_GetCurValue_4Axis
            // 
            this.btn_GetCurValue_4Axis.AutoSize = true;
            this.btn_GetCurValue_4Axis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_GetCurValue_4Axis.Location = new System.Drawing.Point(523, 3);
            this.btn_GetCurValue_4Axis.Name = "btn_GetCurValue_4Axis";
            this.btn_GetCurValue_4Axis.Size = new System.Drawing.Size(103, 22);
            this.btn_GetCurValue_4Axis.TabIndex = 0;
            this.btn_GetCurValue_4Axis.Text = UITools.GTR("取当前值作为零点");
            this.btn_GetCurValue_4Axis.Click += new System.EventHandler(this.btn_GetCurValue_4Axis_Click);
            // 
            // AxisFiveAttributePage
            // 
            this.AxisFiveAttributePage.Controls.Add(this.gridControl_5Axis);
            this.AxisFiveAttributePage.Controls.Add(this.panelControl5);
            this.AxisFiveAttributePage.Name = "AxisFiveAttributePage";
            this.AxisFiveAttributePage.Size = new System.Drawing.Size(633, 357);
            this.AxisFiveAttributePage.Text = UITools.GTR("轴5属性");
            // 
            // gridControl_5Axis
            // 
            this.gridControl_5Axis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_5Axis.Location = new System.Drawing.Point(0, 0);
            this.gridControl_5Axis.MainView = this.gridView_5Axis;
            this.gridControl_5Axis.Name = "gridControl_5Axis";
            this.gridControl_5Axis.Size = new System.Drawing.Size(633, 327);
            this.gridControl_5Axis.TabIndex = 4;
            this.gridControl_5Axis.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_5Axis});
            // 
            // gridView_5Axis
            // 
            this.gridView_5Axis.GridControl = this.gridControl_5Axis;
            this.gridView_5Axis.Name = "gridView_5Axis";
            this.gridView_5Axis.OptionsView.ShowGroupPanel = false;
            this.gridView_5Axis.OptionsView.ShowIndicator = false;
            this.gridView_5Axis.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            this.gridView_5Axis.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView_RowStyle);
            this.gridView_5Axis.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.GridView_CustomRowCellEdit);
            this.gridView_5Axis.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.GridView_ShowingEditor);
            this.gridView_5Axis.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridView_FocusRowChanged);
            this.gridView_5Axis.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.GridView_FocusCloumnChanged);
            this.gridView_5Axis.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.SettingsChangedEvent);
            this.gridView_5Axis.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.GridView_ValidatingEditor);
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.evbevioTableLayoutPanel6);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl5.Location = new System.Drawing.Point(0, 327);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(633, 30);
            this.panelControl5.TabIndex = 3;
            // 
            // btn_IndAxisPage_5Axis
            // 
            this.btn_IndAxisPage_5Axis.AutoSize = true;
            this.btn_IndAxisPage_5Axis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_IndAxisPage_5Axis.Location = new System.Drawing.Point(450, 3);
            this.btn_IndAxisPage_5Axis.Name = "btn_IndAxisPage_5Axis";
            this.btn_IndAxisPage_5Axis.Size = new System.Drawing.Size(67, 22);
            this.btn_IndAxisPage_5Axis.TabIndex = 2;
            this.btn_IndAxisPage_5Axis.Text = UITools.GTR("独立轴状态");
            this.btn_IndAxisPage_5Axis.Click += new System.EventHandler(this.btn_IndAxisPage_nAxis_Click);
            // 
            // btn_GetCurValue_5Axis
            // 
            this.btn_GetCurValue_5Axis.AutoSize = true;
            this.btn_GetCurValue_5Axis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_GetCurValue_5Axis.Location = new System.Drawing.Point(523, 3);
            this.btn_GetCurValue_5Axis.Name = "btn_GetCurValue_5Axis";
            this.btn_GetCurValue_5Axis.Size = new System.Drawing.Size(103, 22);
            this.btn_GetCurValue_5Axis.TabIndex = 0;
            this.btn_GetCurValue_5Axis.Text = UITools.GTR("取当前值作为零点");
            this.btn_GetCurValue_5Axis.Click += new System.EventHandler(this.btn_GetCurValue_5Axis_Click);
            // 
            // AxisSixAttributePage
            // 
            this.AxisSixAttributePage.Controls.Add(this.gridControl_6Axis);
            this.AxisSixAttributePage.Controls.Add(this.panelControl6);
            this.AxisSixAttributePage.Name = "AxisSixAttributePage";
            this.AxisSixAttributePage.Size = new System.Drawing.Size(633, 357);
            this.AxisSixAttributePage.Text = UITools.GTR("轴6属性");
            // 
            // gridControl_6Axis
            // 
            this.gridControl_6Axis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_6Axis.Location = new System.Drawing.Point(0, 0);
            this.gridControl_6Axis.MainView = this.gridView_6Axis;
            this.gridControl_6Axis.Name = "gridControl_6Axis";
            this.gridControl_6Axis.Size = new System.Drawing.Size(633, 327);
            this.gridControl_6Axis.TabIndex = 4;
            this.gridControl_6Axis.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_6Axis});
            // 
            // gridView_6Axis
            // 
            this.gridView_6Axis.GridControl = this.gridControl_6Axis;
            this.gridView_6Axis.Name = "gridView_6Axis";
            this.gridView_6Axis.OptionsView.ShowGroupPanel = false;
            this.gridView_6Axis.OptionsView.ShowIndicator = false;
            this.gridView_6Axis.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            this.gridView_6Axis.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView_RowStyle);
            this.gridView_6Axis.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.GridView_CustomRowCellEdit);
            this.gridView_6Axis.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.GridView_ShowingEditor);
            this.gridView_6Axis.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridView_FocusRowChanged);
            this.gridView_6Axis.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.GridView_FocusCloumnChanged);
            this.gridView_6Axis.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.SettingsChangedEvent);
            this.gridView_6Axis.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.GridView_ValidatingEditor);
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.evbevioTableLayoutPanel7);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl6.Location = new System.Drawing.Point(0, 327);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(633, 30);
            this.panelControl6.TabIndex = 3;
            // 
            // btn_IndAxisPage_6Axis
            // 
            this.btn_IndAxisPage_6Axis.AutoSize = true;
            this.btn_IndAxisPage_6Axis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_IndAxisPage_6Axis.Location = new System.Drawing.Point(450, 3);
            this.btn_IndAxisPage_6Axis.Name = "btn_IndAxisPage_6Axis";
            this.btn_IndAxisPage_6Axis.Size = new System.Drawing.Size(67, 22);
            this.btn_IndAxisPage_6Axis.TabIndex = 2;
            this.btn_IndAxisPage_6Axis.Text = UITools.GTR("独立轴状态");
            this.btn_IndAxisPage_6Axis.Click += new System.EventHandler(this.btn_IndAxisPage_nAxis_Click);
            // 
            // btn_GetCurValue_6Axis
            // 
            this.btn_GetCurValue_6Axis.AutoSize = true;
            this.btn_GetCurValue_6Axis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_GetCurValue_6Axis.Location = new System.Drawing.Point(523, 3);
            this.btn_GetCurValue_6Axis.Name = "btn_GetCurValue_6Axis";
            this.btn_GetCurValue_6Axis.Size = new System.Drawing.Size(103, 22);
            this.btn_GetCurValue_6Axis.TabIndex = 0;
            this.btn_GetCurValue_6Axis.Text = UITools.GTR("取当前值作为零点");
            this.btn_GetCurValue_6Axis.Click += new System.EventHandler(this.btn_GetCurValue_6Axis_Click);
            // 
            // AxisLogicPage
            // 
            this.AxisLogicPage.Controls.Add(this.evbevioTableLayoutPanel1);
            this.AxisLogicPage.Name = "AxisLogicPage";
            this.AxisLogicPage.Padding = new System.Windows.Forms.Padding(5);
            this.AxisLogicPage.Size = new System.Drawing.Size(633, 357);
            this.AxisLogicPage.Text = UITools.GTR("轴逻辑");
            // 
            // evbevioTableLayoutPanel1
            // 
            this.evbevioTableLayoutPanel1.AutoSize = true;
            this.evbevioTableLayoutPanel1.ColumnCount = 3;
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.Controls.Add(this.cmb_AxisLogic1, 1, 0);
            this.evbevioTableLayoutPanel1.Controls.Add(this.label_AxisLogic1, 0, 0);
            this.evbevioTableLayoutPanel1.Controls.Add(this.cmb_AxisLogic6, 1, 5);
            this.evbevioTableLayoutPanel1.Controls.Add(this.label_AxisLogic2, 0, 1);
            this.evbevioTableLayoutPanel1.Controls.Add(this.label_AxisLogic6, 0, 5);
            this.evbevioTableLayoutPanel1.Controls.Add(this.cmb_AxisLogic5, 1, 4);
            this.evbevioTableLayoutPanel1.Controls.Add(this.cmb_AxisLogic2, 1, 1);
            this.evbevioTableLayoutPanel1.Controls.Add(this.cmb_AxisLogic4, 1, 3);
            this.evbevioTableLayoutPanel1.Controls.Add(this.label_AxisLogic5, 0, 4);
            this.evbevioTableLayoutPanel1.Controls.Add(this.label_AxisLogic3, 0, 2);
            this.evbevioTableLayoutPanel1.Controls.Add(this.cmb_AxisLogic3, 1, 2);
            this.evbevioTableLayoutPanel1.Controls.Add(this.label_AxisLogic4, 0, 3);
            this.evbevioTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 6);
            this.evbevioTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.evbevioTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel1.Name = "evbevioTableLayoutPanel1";
            this.evbevioTableLayoutPanel1.RowCount = 7;
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.Size = new System.Drawing.Size(623, 347);
            this.evbevioTableLayoutPanel1.TabIndex = 13;
            // 
            // cmb_AxisLogic1
            // 
            this.cmb_AxisLogic1.Location = new System.Drawing.Point(34, 5);
            this.cmb_AxisLogic1.Margin = new System.Windows.Forms.Padding(5);
            this.cmb_AxisLogic1.Name = "cmb_AxisLogic1";
            this.cmb_AxisLogic1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_AxisLogic1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_AxisLogic1.Size = new System.Drawing.Size(100, 20);
            this.cmb_AxisLogic1.TabIndex = 6;
            this.cmb_AxisLogic1.SelectedIndexChanged += new System.EventHandler(this.cmb_AxisLogic_SelectedIndexChanged);
            this.cmb_AxisLogic1.SelectedValueChanged += new System.EventHandler(this.SettingsChangedEvent);
            // 
            // label_AxisLogic1
            // 
            this.label_AxisLogic1.Location = new System.Drawing.Point(5, 5);
            this.label_AxisLogic1.Margin = new System.Windows.Forms.Padding(5);
            this.label_AxisLogic1.Name = "label_AxisLogic1";
            this.label_AxisLogic1.Size = new System.Drawing.Size(19, 14);
            this.label_AxisLogic1.TabIndex = 0;
            this.label_AxisLogic1.Text = UITools.GTR("轴1");
            // 
            // cmb_AxisLogic6
            // 
            this.cmb_AxisLogic6.Location = new System.Drawing.Point(34, 155);
            this.cmb_AxisLogic6.Margin = new System.Windows.Forms.Padding(5);
            this.cmb_AxisLogic6.Name = "cmb_AxisLogic6";
            this.cmb_AxisLogic6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_AxisLogic6.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_AxisLogic6.Size = new System.Drawing.Size(100, 20);
            this.cmb_AxisLogic6.TabIndex = 11;
            this.cmb_AxisLogic6.SelectedIndexChanged += new System.EventHandler(this.cmb_AxisLogic_SelectedIndexChanged);
            this.cmb_AxisLogic6.SelectedValueChanged += new System.EventHandler(this.SettingsChangedEvent);
            // 
            // label_AxisLogic2
            // 
            this.label_AxisLogic2.Location = new System.Drawing.Point(5, 35);
            this.label_AxisLogic2.Margin = new System.Windows.Forms.Padding(5);
            this.label_AxisLogic2.Name = "label_AxisLogic2";
            this.label_AxisLogic2.Size = new System.Drawing.Size(19, 14);
            this.label_AxisLogic2.TabIndex = 1;
            this.label_AxisLogic2.Text = UITools.GTR("轴2");
            // 
            // label_AxisLogic6
            // 
            this.label_AxisLogic6.Location = new System.Drawing.Point(5, 155);
            this.label_AxisLogic6.Margin = new System.Windows.Forms.Padding(5);
            this.label_AxisLogic6.Name = "label_AxisLogic6";
            this.label_AxisLogic6.Size = new System.Drawing.Size(19, 14);
            this.label_AxisLogic6.TabIndex = 5;
            this.label_AxisLogic6.Text = UITools.GTR("轴6");
            // 
            // cmb_AxisLogic5
            // 
            this.cmb_AxisLogic5.Location = new System.Drawing.Point(34, 125);
            this.cmb_AxisLogic5.Margin = new System.Windows.Forms.Padding(5);
            this.cmb_AxisLogic5.Name = "cmb_AxisLogic5";
            this.cmb_AxisLogic5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_AxisLogic5.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_AxisLogic5.Size = new System.Drawing.Size(100, 20);
            this.cmb_AxisLogic5.TabIndex = 10;
            this.cmb_AxisLogic5.SelectedIndexChanged += new System.EventHandler(this.cmb_AxisLogic_SelectedIndexChanged);
            this.cmb_AxisLogic5.SelectedValueChanged += new System.EventHandler(this.SettingsChangedEvent);
            // 
            // cmb_AxisLogic2
            // 
            this.cmb_AxisLogic2.Location = new System.Drawing.Point(34, 35);
            this.cmb_AxisLogic2.Margin = new System.Windows.Forms.Padding(5);
            this.cmb_AxisLogic2.Name = "cmb_AxisLogic2";
            this.cmb_AxisLogic2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_AxisLogic2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_AxisLogic2.Size = new System.Drawing.Size(100, 20);
            this.cmb_AxisLogic2.TabIndex = 7;
            this.cmb_AxisLogic2.SelectedIndexChanged += new System.EventHandler(this.cmb_AxisLogic_SelectedIndexChanged);
            this.cmb_AxisLogic2.SelectedValueChanged += new System.EventHandler(this.SettingsChangedEvent);
            // 
            // cmb_AxisLogic4
            // 
            this.cmb_AxisLogic4.Location = new System.Drawing.Point(34, 95);
            this.cmb_AxisLogic4.Margin = new System.Windows.Forms.Padding(5);
            this.cmb_AxisLogic4.Name = "cmb_AxisLogic4";
            this.cmb_AxisLogic4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_AxisLogic4.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_AxisLogic4.Size = new System.Drawing.Size(100, 20);
            this.cmb_AxisLogic4.TabIndex = 9;
            this.cmb_AxisLogic4.SelectedIndexChanged += new System.EventHandler(this.cmb_AxisLogic_SelectedIndexChanged);
            this.cmb_AxisLogic4.SelectedValueChanged += new System.EventHandler(this.SettingsChangedEvent);
            // 
            // label_AxisLogic5
            // 
            this.label_AxisLogic5.Location = new System.Drawing.Point(5, 125);
            this.label_AxisLogic5.Margin = new System.Windows.Forms.Padding(5);
            this.label_AxisLogic5.Name = "label_AxisLogic5";
            this.label_AxisLogic5.Size = new System.Drawing.Size(19, 14);
            this.label_AxisLogic5.TabIndex = 4;
            this.label_AxisLogic5.Text = UITools.GTR("轴5");
            // 
            // label_AxisLogic3
            // 
            this.label_AxisLogic3.Location = new System.Drawing.Point(5, 65);
            this.label_AxisLogic3.Margin = new System.Windows.Forms.Padding(5);
            this.label_AxisLogic3.Name = "label_AxisLogic3";
            this.label_AxisLogic3.Size = new System.Drawing.Size(19, 14);
            this.label_AxisLogic3.TabIndex = 2;
            this.label_AxisLogic3.Text = UITools.GTR("轴3");
            // 
            // cmb_AxisLogic3
            // 
            this.cmb_AxisLogic3.Location = new System.Drawing.Point(34, 65);
            this.cmb_AxisLogic3.Margin = new System.Windows.Forms.Padding(5);
            this.cmb_AxisLogic3.Name = "cmb_AxisLogic3";
            this.cmb_AxisLogic3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_AxisLogic3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_AxisLogic3.Size = new System.Drawing.Size(100, 20);
            this.cmb_AxisLogic3.TabIndex = 8;
            this.cmb_AxisLogic3.SelectedIndexChanged += new System.EventHandler(this.cmb_AxisLogic_SelectedIndexChanged);
            this.cmb_AxisLogic3.SelectedValueChanged += new System.EventHandler(this.SettingsChangedEvent);
            // 
            // label_AxisLogic4
            // 
            this.label_AxisLogic4.Location = new System.Drawing.Point(5, 95);
            this.label_AxisLogic4.Margin = new System.Windows.Forms.Padding(5);
            this.label_AxisLogic4.Name = "label_AxisLogic4";
            this.label_AxisLogic4.Size = new System.Drawing.Size(19, 14);
            this.label_AxisLogic4.TabIndex = 3;
            this.label_AxisLogic4.Text = UITools.GTR("轴4");
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.evbevioTableLayoutPanel1.SetColumnSpan(this.labelControl1, 2);
            this.labelControl1.Location = new System.Drawing.Point(5, 185);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(566, 34);
            this.labelControl1.TabIndex = 12;
            this.labelControl1.Text = UITools.GTR("请谨慎修改逻辑轴配置，修改完逻辑轴配置后，如需标定各轴相对位置关系，首先必须将控制器断电重启");
            // 
            // evbevioTableLayoutPanel2
            // 
            this.evbevioTableLayoutPanel2.AutoSize = true;
            this.evbevioTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel2.ColumnCount = 3;
            this.evbevioTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.evbevioTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel2.Controls.Add(this.btn_GetCurValue_1Axis, 2, 0);
            this.evbevioTableLayoutPanel2.Controls.Add(this.btn_IndAxisPage_1Axis, 1, 0);
            this.evbevioTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel2.Location = new System.Drawing.Point(2, 2);
            this.evbevioTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel2.Name = "evbevioTableLayoutPanel2";
            this.evbevioTableLayoutPanel2.RowCount = 2;
            this.evbevioTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel2.Size = new System.Drawing.Size(629, 26);
            this.evbevioTableLayoutPanel2.TabIndex = 3;
            // 
            // evbevioTableLayoutPanel3
            // 
            this.evbevioTableLayoutPanel3.AutoSize = true;
            this.evbevioTableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel3.ColumnCount = 3;
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel3.Controls.Add(this.btn_GetCurValue_2Axis, 2, 0);
            this.evbevioTableLayoutPanel3.Controls.Add(this.btn_IndAxisPage_2Axis, 1, 0);
            this.evbevioTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel3.Location = new System.Drawing.Point(2, 2);
            this.evbevioTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel3.Name = "evbevioTableLayoutPanel3";
            this.evbevioTableLayoutPanel3.RowCount = 2;
            this.evbevioTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel3.Size = new System.Drawing.Size(629, 26);
            this.evbevioTableLayoutPanel3.TabIndex = 5;
            // 
            // evbevioTableLayoutPanel4
            // 
            this.evbevioTableLayoutPanel4.AutoSize = true;
            this.evbevioTableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel4.ColumnCount = 3;
            this.evbevioTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.evbevioTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel4.Controls.Add(this.btn_GetCurValue_3Axis, 2, 0);
            this.evbevioTableLayoutPanel4.Controls.Add(this.btn_IndAxisPage_3Axis, 1, 0);
            this.evbevioTableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel4.Location = new System.Drawing.Point(2, 2);
            this.evbevioTableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel4.Name = "evbevioTableLayoutPanel4";
            this.evbevioTableLayoutPanel4.RowCount = 2;
            this.evbevioTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel4.Size = new System.Drawing.Size(629, 26);
            this.evbevioTableLayoutPanel4.TabIndex = 5;
            // 
            // evbevioTableLayoutPanel5
            // 
            this.evbevioTableLayoutPanel5.AutoSize = true;
            this.evbevioTableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel5.ColumnCount = 3;
            this.evbevioTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.evbevioTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel5.Controls.Add(this.btn_GetCurValue_4Axis, 2, 0);
            this.evbevioTableLayoutPanel5.Controls.Add(this.btn_IndAxisPage_4Axis, 1, 0);
            this.evbevioTableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel5.Location = new System.Drawing.Point(2, 2);
            this.evbevioTableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel5.Name = "evbevioTableLayoutPanel5";
            this.evbevioTableLayoutPanel5.RowCount = 2;
            this.evbevioTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel5.Size = new System.Drawing.Size(629, 26);
            this.evbevioTableLayoutPanel5.TabIndex = 5;
            // 
            // evbevioTableLayoutPanel6
            // 
            this.evbevioTableLayoutPanel6.AutoSize = true;
            this.evbevioTableLayoutPanel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel6.ColumnCount = 3;
            this.evbevioTableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.evbevioTableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel6.Controls.Add(this.btn_GetCurValue_5Axis, 2, 0);
            this.evbevioTableLayoutPanel6.Controls.Add(this.btn_IndAxisPage_5Axis, 1, 0);
            this.evbevioTableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel6.Location = new System.Drawing.Point(2, 2);
            this.evbevioTableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel6.Name = "evbevioTableLayoutPanel6";
            this.evbevioTableLayoutPanel6.RowCount = 2;
            this.evbevioTableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel6.Size = new System.Drawing.Size(629, 26);
            this.evbevioTableLayoutPanel6.TabIndex = 5;
            // 
            // evbevioTableLayoutPanel7
            // 
            this.evbevioTableLayoutPanel7.AutoSize = true;
            this.evbevioTableLayoutPanel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel7.ColumnCount = 3;
            this.evbevioTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.evbevioTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel7.Controls.Add(this.btn_GetCurValue_6Axis, 2, 0);
            this.evbevioTableLayoutPanel7.Controls.Add(this.btn_IndAxisPage_6Axis, 1, 0);
            this.evbevioTableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel7.Location = new System.Drawing.Point(2, 2);
            this.evbevioTableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel7.Name = "evbevioTableLayoutPanel7";
            this.evbevioTableLayoutPanel7.RowCount = 2;
            this.evbevioTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel7.Size = new System.Drawing.Size(629, 26);
            this.evbevioTableLayoutPanel7.TabIndex = 5;
            // 
            // MechUnitParamSettingSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl_MechanicalUnitConfig);
            this.Name = "MechUnitParamSettingSubView";
            this.Size = new System.Drawing.Size(635, 383);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_MechanicalUnitConfig)).EndInit();
            this.xtraTabControl_MechanicalUnitConfig.ResumeLayout(false);
            this.AxisOneAttributePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_1Axis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_1Axis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.AxisTwoAttributePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_2Axis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_2Axis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            this.AxisThreeAttributePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_3Axis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_3Axis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            this.AxisFourAttributePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_4Axis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_4Axis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            this.AxisFiveAttributePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_5Axis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_5Axis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            this.AxisSixAttributePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_6Axis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_6Axis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            this.panelControl6.PerformLayout();
            this.AxisLogicPage.ResumeLayout(false);
            this.AxisLogicPage.PerformLayout();
            this.evbevioTableLayoutPanel1.ResumeLayout(false);
            this.evbevioTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_AxisLogic1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_AxisLogic6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_AxisLogic5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_AxisLogic2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_AxisLogic4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_AxisLogic3.Properties)).EndInit();
            this.evbevioTableLayoutPanel2.ResumeLayout(false);
            this.evbevioTableLayoutPanel2.PerformLayout();
            this.evbevioTableLayoutPanel3.ResumeLayout(false);
            this.evbevioTableLayoutPanel3.PerformLayout();
            this.evbevioTableLayoutPanel4.ResumeLayout(false);
            this.evbevioTableLayoutPanel4.PerformLayout();
            this.evbevioTableLayoutPanel5.ResumeLayout(false);
            this.evbevioTableLayoutPanel5.PerformLayout();
            this.evbevioTableLayoutPanel6.ResumeLayout(false);
            this.evbevioTableLayoutPanel6.PerformLayout();
            this.evbevioTableLayoutPanel7.ResumeLayout(false);
            this.evbevioTableLayoutPanel7.PerformLayout();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraTab.XtraTabControl xtraTabControl_MechanicalUnitConfig;
        private DevExpress.XtraTab.XtraTabPage MechanicalTransformPage;
        private DevExpress.XtraTab.XtraTabPage AxisOneAttributePage;
        private DevExpress.XtraTab.XtraTabPage AxisTwoAttributePage;
        private DevExpress.XtraTab.XtraTabPage AxisThreeAttributePage;
        private DevExpress.XtraTab.XtraTabPage AxisFourAttributePage;
        private DevExpress.XtraTab.XtraTabPage AxisFiveAttributePage;
        private DevExpress.XtraTab.XtraTabPage AxisSixAttributePage;
        private DevExpress.XtraTab.XtraTabPage AxisLogicPage;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_AxisLogic6;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_AxisLogic5;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_AxisLogic4;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_AxisLogic3;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_AxisLogic2;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_AxisLogic1;
        private DevExpress.XtraEditors.LabelControl label_AxisLogic6;
        private DevExpress.XtraEditors.LabelControl label_AxisLogic5;
        private DevExpress.XtraEditors.LabelControl label_AxisLogic4;
        private DevExpress.XtraEditors.LabelControl label_AxisLogic3;
        private DevExpress.XtraEditors.LabelControl label_AxisLogic2;
        private DevExpress.XtraEditors.LabelControl label_AxisLogic1;
        private DevExpress.XtraGrid.GridControl gridControl_1Axis;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_1Axis;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btn_GetCurValue_1Axis;
        private DevExpress.XtraGrid.GridControl gridControl_2Axis;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_2Axis;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btn_GetCurValue_2Axis;
        private DevExpress.XtraGrid.GridControl gridControl_3Axis;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_3Axis;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton btn_GetCurValue_3Axis;
        private DevExpress.XtraGrid.GridControl gridControl_4Axis;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_4Axis;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton btn_GetCurValue_4Axis;
        private DevExpress.XtraGrid.GridControl gridControl_5Axis;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_5Axis;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.SimpleButton btn_GetCurValue_5Axis;
        private DevExpress.XtraGrid.GridControl gridControl_6Axis;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_6Axis;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.SimpleButton btn_GetCurValue_6Axis;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btn_IndAxisPage_1Axis;
        private DevExpress.XtraEditors.SimpleButton btn_IndAxisPage_2Axis;
        private DevExpress.XtraEditors.SimpleButton btn_IndAxisPage_3Axis;
        private DevExpress.XtraEditors.SimpleButton btn_IndAxisPage_4Axis;
        private DevExpress.XtraEditors.SimpleButton btn_IndAxisPage_5Axis;
        private DevExpress.XtraEditors.SimpleButton btn_IndAxisPage_6Axis;
        private InoTableLayoutPanel evbevioTableLayoutPanel1;
        private InoTableLayoutPanel evbevioTableLayoutPanel2;
        private InoTableLayoutPanel evbevioTableLayoutPanel3;
        private InoTableLayoutPanel evbevioTableLayoutPanel4;
        private InoTableLayoutPanel evbevioTableLayoutPanel5;
        private InoTableLayoutPanel evbevioTableLayoutPanel6;
        private InoTableLayoutPanel evbevioTableLayoutPanel7;
    }
}
