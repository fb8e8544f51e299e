/*
 * Shows axis limit settings as eight grid pages plus a trigger-mode combo box, all fed from the
 * presenter reached through BaseView.PresenterSpe. The constructor builds the controls, fills the
 * combo, sets view attributes, binds tables Dts[0] to Dts[7], and then applies per-view grid
 * settings. A cell edit passes through gridView_ValidatingEditor, which checks the value against
 * the row's Parameter, stores it and calls WriteDataTable. A combo change stores APosWay and calls
 * WriteDataCombbox. UpdateDataSource is public and can run again to rebind the grids and reshow
 * the stored mode without writing it back, while CommonHelper.IsGridViewValidateError records
 * whether the last grid entry was refused.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// sp轴限位设置
    /// </summary>
    public class SP_AxisLimitSettingSubview : FormatParaSettingSubView
    {
        /// <summary>
        /// 同步上下文，用于多线程下控件渲染
        /// </summary>
        private SynchronizationContext _synContext;

        /// <summary>
        /// 控制器信息
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// 基础窗体
        /// </summary>
        private SP_AxisLimitSettingView BaseView = null;

        /// <summary>
        /// 触发控件集合
        /// </summary>
        public List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy>();

        #region 控件属性
        /// <summary>
        /// Each of the eight tab pages holds one grid control whose main view is the matching
        /// gridView_PageN. Tab numbering starts at 1 and grid numbering at 0, so xtraTabPage1 shows
        /// gridControl_Page0 and its label reads "组 1".
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage7;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage8;
        /// <summary>
        /// The selected position in this combo box is the value stored in APosWay, so its items and
        /// the stored mode share one encoding.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TriggerWay;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Grid and view suffixes run from 0 to 7 and match the Dts index that UpdateDataSource
        /// binds to each grid.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Page0;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Page0;
        private DevExpress.XtraGrid.GridControl gridControl_Page1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Page1;
        private DevExpress.XtraGrid.GridControl gridControl_Page2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Page2;
        private DevExpress.XtraGrid.GridControl gridControl_Page3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Page3;
        private DevExpress.XtraGrid.GridControl gridControl_Page4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Page4;
        private DevExpress.XtraGrid.GridControl gridControl_Page5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Page5;
        private DevExpress.XtraGrid.GridControl gridControl_Page6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Page6;
        private DevExpress.XtraGrid.GridControl gridControl_Page7;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Page7;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="baseView">base窗体</param>
        public SP_AxisLimitSettingSubview(SP_AxisLimitSettingView baseView)
        {
            // The controls must exist before the combo box, grid attributes and data sources below
            // are set up.
            InitializeComponent();

            // BaseView must be set before UpdateDataSource runs, because that method reaches the
            // presenter through it. A null baseView throws a NullReferenceException there.
            BaseView = baseView;
            //下拉框初始化
            CombboxEditInitial();

            //设置表格属性
            SetGridViewsAttrs();

            //更新加载数据
            UpdateDataSource();

            // Runs after UpdateDataSource, so the views already hold their bound columns.
            SetGridViews();

            // Captured at construction, so it is the context of the thread that builds the view
            // and is used for later control updates from other threads.
            _synContext = SynchronizationContext.Current;
        }

        /// <summary>
        /// 下拉框初始化
        /// </summary>
        protected override void CombboxEditInitial()
        {
            // The text editor is disabled so only the three list items can be chosen, and
            // SelectedIndex always maps to a known mode.
            comboBoxEdit_TriggerWay.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // This method is meant to run once. A second call would add another drop-down button,
            // add the three items again and subscribe the selection handler a second time.
            comboBoxEdit_TriggerWay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });

            // Item order is the mode encoding: 0 off, 1 always, 2 I/O trigger. Reordering these
            // items changes what gets written.
            comboBoxEdit_TriggerWay.Properties.Items.AddRange(new object[] {
            DTOTools.GTR("不生效"),
            DTOTools.GTR("永久生效"),
            DTOTools.GTR("I/O触发")});            

            // UpdateDataSource detaches and reattaches this same handler, so it stays subscribed
            // exactly once.
            comboBoxEdit_TriggerWay.SelectedIndexChanged += ComboBoxEdit_TriggerWay_SelectedIndexChanged;
        }

        /// <summary>
        /// 设置表格属性
        /// </summary>
        protected override void SetGridViews()
        {
            // All eight views get the same treatment. A new page needs its own line here and in
            // SetGridViewsAttrs, UpdateDataSource and ExpandAllGroups.
            SetGridView(gridView_Page0);
            SetGridView(gridView_Page1);
            SetGridView(gridView_Page2);
            SetGridView(gridView_Page3);
            SetGridView(gridView_Page4);
            SetGridView(gridView_Page5);
            SetGridView(gridView_Page6);
            SetGridView(gridView_Page7);

        }

        /// <summary>
        /// 设置表格的属性
        /// </summary>
        protected override void SetGridViewsAttrs()
        {
            // This runs from the constructor before any data source is bound, so no view has bound
            // columns at this point.
            SetGridViewAttrs(gridView_Page0);
            SetGridViewAttrs(gridView_Page1);
            SetGridViewAttrs(gridView_Page2);
            SetGridViewAttrs(gridView_Page3);
            SetGridViewAttrs(gridView_Page4);
            SetGridViewAttrs(gridView_Page5);
            SetGridViewAttrs(gridView_Page6);
            SetGridViewAttrs(gridView_Page7);
        }

        /// <summary>
        /// 更新数据源
        /// </summary>
        public override void UpdateDataSource()
        {
            // Dts needs at least eight tables. Table i feeds grid Page i, which sits on tab "组
            // i+1".
            gridControl_Page0.DataSource = BaseView.PresenterSpe.Dts[0];
            gridControl_Page1.DataSource = BaseView.PresenterSpe.Dts[1];
            gridControl_Page2.DataSource = BaseView.PresenterSpe.Dts[2];
            gridControl_Page3.DataSource = BaseView.PresenterSpe.Dts[3];
            gridControl_Page4.DataSource = BaseView.PresenterSpe.Dts[4];
            gridControl_Page5.DataSource = BaseView.PresenterSpe.Dts[5];
            gridControl_Page6.DataSource = BaseView.PresenterSpe.Dts[6];
            gridControl_Page7.DataSource = BaseView.PresenterSpe.Dts[7];

            //列显示与否
            GridViewColumnVisibleSet(gridView_Page0, Parameter.FieldParamObject, false);
            // The Parameter object column is bound only so validation can reach the object, and is
            // hidden from the user on every page.
            GridViewColumnVisibleSet(gridView_Page1, Parameter.FieldParamObject, false);
            GridViewColumnVisibleSet(gridView_Page2, Parameter.FieldParamObject, false);
            GridViewColumnVisibleSet(gridView_Page3, Parameter.FieldParamObject, false);
            GridViewColumnVisibleSet(gridView_Page4, Parameter.FieldParamObject, false);
            GridViewColumnVisibleSet(gridView_Page5, Parameter.FieldParamObject, false);
            GridViewColumnVisibleSet(gridView_Page6, Parameter.FieldParamObject, false);
            GridViewColumnVisibleSet(gridView_Page7, Parameter.FieldParamObject, false);

            // Detach the handler while the stored mode is shown, so loading does not call
            // WriteDataCombbox and write the same value straight back.
            comboBoxEdit_TriggerWay.SelectedIndexChanged -= ComboBoxEdit_TriggerWay_SelectedIndexChanged;
            // APosWay values 0, 1 and 2 map directly to list positions. Any other value shows item
            // 0, but nothing is written back because the handler is detached.
            switch (BaseView.PresenterSpe.APosWay)
            {
                case 0:
                case 1:
                case 2:
                    // APosWay goes straight into SelectedIndex. For example, a stored 1 selects
                    // "永久生效" and a stored 2 selects "I/O触发".
                    comboBoxEdit_TriggerWay.SelectedIndex = BaseView.PresenterSpe.APosWay;
                    break;
                    default:
                    comboBoxEdit_TriggerWay.SelectedIndex = 0;
                    break;
            }
            // Reattach so that only user changes from here on are written.
            comboBoxEdit_TriggerWay.SelectedIndexChanged += ComboBoxEdit_TriggerWay_SelectedIndexChanged;
        }

        /// <summary>
        /// 展开所有group行
        /// </summary>
        public override void ExpandAllGroups()
        {
            // The base helper expands grouped rows on all eight pages, including pages whose tabs
            // are not currently selected.
            ExpandAllGroups(gridControl_Page0);
            ExpandAllGroups(gridControl_Page1);
            ExpandAllGroups(gridControl_Page2);
            ExpandAllGroups(gridControl_Page3);
            ExpandAllGroups(gridControl_Page4);
            ExpandAllGroups(gridControl_Page5);
            ExpandAllGroups(gridControl_Page6);
            ExpandAllGroups(gridControl_Page7);
        }

        /// <summary>
        /// 触发更改编辑框中的值
        /// </summary>
        protected override void gridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // The sender identifies the view being edited. The cast means one handler can serve
            // any page, and a sender that is not a GridView is ignored.
            try
            {
                GridView view = sender as GridView;
                if (view == null)
                {
                    return;
                }

                // The hidden ParamObject column carries the Parameter behind each row. Rows
                // without one are not validated or written.
                Parameter param = view.GetFocusedDataRow()[Parameter.FieldParamObject] as Parameter;
                int row = view.FocusedRowHandle;

                if (param == null)
                {
                    return;
                }

                // The focused column picks which value inside the Parameter is edited. Columns
                // that do not map to a value are ignored and the edit passes without a write.
                int index = GetValueIndex(view.FocusedColumn);

                // Guards the indexer: an index at or past Count() is skipped rather than throwing.
                if (index < 0 || index >= param.Count())
                {
                    return;
                }

                // A rejected value keeps the editor open and shows the allowed range as the error
                // text. The shared flag tells other code that a grid entry is still invalid.
                if (!param[index].IsValueValid(e.Value))
                {
                    e.Valid = false;
                    // GetRange on the edited value supplies the message text, so the user sees the
                    // accepted bounds instead of a generic error.
                    e.ErrorText = param[index].GetRange();
                    
                    CommonHelper.IsGridViewValidateError = true;
                    return;
                }

                // The value is stored in the Parameter before WriteDataTable runs, so the write
                // sees the new value. The flag is cleared only after the range check passes.
                e.Valid = true;
                param[index].Value = e.Value;

                CommonHelper.IsGridViewValidateError = false;
                // The write runs on every accepted cell edit, one call per edit. It sits inside
                // the try, so an exception from WriteDataTable is caught below and the entry is
                // marked invalid.
                BaseView.PresenterSpe.WriteDataTable();
            }
            catch (Exception ex)
            {
                // Any exception counts as an invalid entry. The edit is refused and the error flag
                // is set, so nothing is written back.
                e.Valid = false;
                // The exception is logged and not rethrown. A failure in the row lookup, the check
                // or the write therefore stays inside this handler.
                Logger.LogException(ex);

                CommonHelper.IsGridViewValidateError = true;
            }
        }

        /// <summary>
        /// 调姿方式
        /// </summary>
        private void ComboBoxEdit_TriggerWay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected. Only 0 to 2 are stored, so no value
            // outside the three modes is ever written.
            switch (comboBoxEdit_TriggerWay.SelectedIndex)
            {
                case 0:
                case 1:
                case 2:
                    // The list position is the stored mode value, for example "I/O触发" at position
                    // 2 stores 2.
                    BaseView.PresenterSpe.APosWay = (byte)comboBoxEdit_TriggerWay.SelectedIndex;
                    // This writes only the trigger mode. Grid values are written through
                    // WriteDataTable from the validation handler.
                    BaseView.PresenterSpe.WriteDataCombbox();
                    break;
                    default:                    
                    break;
            }            
        }

        /// <summary>
        /// 初始化触发控件集合
        /// </summary>
        public void InitControlItems()
        {
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here. The tab control, grids, label and
            // combo sit in Controls and are disposed by the base Control when base.Dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a tab control with eight vertical tabs on the left, each holding a grid docked to
        /// fill its page, and places the label and the trigger combo above it. Doublef3Edit,
        /// Doublef6Edit and Combox are styled here but not created here, so they must already exist
        /// when this runs. Their masks show three and six decimals. BeginInit and SuspendLayout
        /// calls are paired with the EndInit and ResumeLayout calls at the end, so layout runs once
        /// after all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Page0 = new DevExpress.XtraGrid.GridControl();
            this.gridView_Page0 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Page1 = new DevExpress.XtraGrid.GridControl();
            this.gridView_Page1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Page2 = new DevExpress.XtraGrid.GridControl();
            this.gridView_Page2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Page3 = new DevExpress.XtraGrid.GridControl();
            this.gridView_Page3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Page4 = new DevExpress.XtraGrid.GridControl();
            this.gridView_Page4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Page5 = new DevExpress.XtraGrid.GridControl();
            this.gridView_Page5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage7 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Page6 = new DevExpress.XtraGrid.GridControl();
            this.gridView_Page6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage8 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Page7 = new DevExpress.XtraGrid.GridControl();
            this.gridView_Page7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.comboBoxEdit_TriggerWay = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();            
            ((System.ComponentModel.ISupportInitialize)(this.Doublef3Edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Doublef6Edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Combox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page0)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page1)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page2)).BeginInit();
            this.xtraTabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page3)).BeginInit();
            this.xtraTabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page4)).BeginInit();
            this.xtraTabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page5)).BeginInit();
            this.xtraTabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page6)).BeginInit();
            this.xtraTabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TriggerWay.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Doublef3Edit
            // 
            this.Doublef3Edit.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Doublef3Edit.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(125)))), ((int)(((byte)(206)))));
            this.Doublef3Edit.Appearance.Options.UseBackColor = true;
            this.Doublef3Edit.Appearance.Options.UseForeColor = true;
            this.Doublef3Edit.Mask.EditMask = "########0.000";
            this.Doublef3Edit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.Doublef3Edit.Mask.UseMaskAsDisplayFormat = true;
            // 
            // Doublef6Edit
            // 
            this.Doublef6Edit.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Doublef6Edit.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(125)))), ((int)(((byte)(206)))));
            this.Doublef6Edit.Appearance.Options.UseBackColor = true;
            this.Doublef6Edit.Appearance.Options.UseForeColor = true;
            this.Doublef6Edit.Mask.EditMask = "########0.000000";
            this.Doublef6Edit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.Doublef6Edit.Mask.UseMaskAsDisplayFormat = true;
            // 
            // Combox
            // 
            this.Combox.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Combox.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(125)))), ((int)(((byte)(206)))));
            this.Combox.Appearance.Options.UseBackColor = true;
            this.Combox.Appearance.Options.UseForeColor = true;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
            this.xtraTabControl1.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Vertical;
            this.xtraTabControl1.Location = new System.Drawing.Point(20, 55);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(560, 345);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage4,
            this.xtraTabPage5,
            this.xtraTabPage6,
            this.xtraTabPage7,
            this.xtraTabPage8});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridControl_Page0);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(499, 343);
            this.xtraTabPage1.Text = UITools.GTR("组 1");
            // 
            // gridControl_Page0
            // 
            this.gridControl_Page0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Page0.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Page0.MainView = this.gridView_Page0;
            this.gridControl_Page0.Name = "gridControl_Page0";
            this.gridControl_Page0.Size = new System.Drawing.Size(499, 343);
            this.gridControl_Page0.TabIndex = 0;
            this.gridControl_Page0.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Page0});
            // 
            // gridView_Page0
            // 
            this.gridView_Page0.GridControl = this.gridControl_Page0;
            this.gridView_Page0.Name = "gridView_Page0";
            this.gridView_Page0.OptionsCustomization.AllowFilter = false;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gridControl_Page1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(512, 343);
            this.xtraTabPage2.Text = UITools.GTR("组 2");
            // 
            // gridControl_Page1
            // 
            this.gridControl_Page1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Page1.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Page1.MainView = this.gridView_Page1;
            this.gridControl_Page1.Name = "gridControl_Page1";
            this.gridControl_Page1.Size = new System.Drawing.Size(512, 343);
            this.gridControl_Page1.TabIndex = 1;
            this.gridControl_Page1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Page1});
            // 
            // gridView_Page1
            // 
            this.gridView_Page1.GridControl = this.gridControl_Page1;
            this.gridView_Page1.Name = "gridView_Page1";
            this.gridView_Page1.OptionsCustomization.AllowFilter = false;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.gridControl_Page2);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(512, 343);
            this.xtraTabPage3.Text = UITools.GTR("组 3");
            // 
            // gridControl_Page2
            // 
            this.gridControl_Page2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Page2.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Page2.MainView = this.gridView_Page2;
            this.gridControl_Page2.Name = "gridControl_Page2";
            this.gridControl_Page2.Size = new System.Drawing.Size(512, 343);
            this.gridControl_Page2.TabIndex = 2;
            this.gridControl_Page2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Page2});
            // 
            // gridView_Page2
            // 
            this.gridView_Page2.GridControl = this.gridControl_Page2;
            this.gridView_Page2.Name = "gridView_Page2";
            this.gridView_Page2.OptionsCustomization.AllowFilter = false;
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.gridControl_Page3);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(512, 343);
            this.xtraTabPage4.Text = UITools.GTR("组 4");
            // 
            // gridControl_Page3
            // 
            this.gridControl_Page3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Page3.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Page3.MainView = this.gridView_Page3;
            this.gridControl_Page3.Name = "gridControl_Page3";
            this.gridControl_Page3.Size = new System.Drawing.Size(512, 343);
            this.gridControl_Page3.TabIndex = 2;
            this.gridControl_Page3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Page3});
            // 
            // gridView_Page3
            // 
            this.gridView_Page3.GridControl = this.gridControl_Page3;
            this.gridView_Page3.Name = "gridView_Page3";
            this.gridView_Page3.OptionsCustomization.AllowFilter = false;
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.gridControl_Page4);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Size = new System.Drawing.Size(512, 343);
            this.xtraTabPage5.Text = UITools.GTR("组 5");
            // 
            // gridControl_Page4
            // 
            this.gridControl_Page4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Page4.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Page4.MainView = this.gridView_Page4;
            this.gridControl_Page4.Name = "gridControl_Page4";
            this.gridControl_Page4.Size = new System.Drawing.Size(512, 343);
            this.gridControl_Page4.TabIndex = 2;
            this.gridControl_Page4.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Page4});
            // 
            // gridView_Page4
            // 
            this.gridView_Page4.GridControl = this.gridControl_Page4;
            this.gridView_Page4.Name = "gridView_Page4";
            this.gridView_Page4.OptionsCustomization.AllowFilter = false;
            // 
            // xtraTabPage6
            // 
            this.xtraTabPage6.Controls.Add(this.gridControl_Page5);
            this.xtraTabPage6.Name = "xtraTabPage6";
            this.xtraTabPage6.Size = new System.Drawing.Size(512, 343);
            this.xtraTabPage6.Text = UITools.GTR("组 6");
            // 
            // gridControl_Page5
            // 
            this.gridControl_Page5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Page5.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Page5.MainView = this.gridView_Page5;
            this.gridControl_Page5.Name = "gridControl_Page5";
            this.gridControl_Page5.Size = new System.Drawing.Size(512, 343);
            this.gridControl_Page5.TabIndex = 2;
            this.gridControl_Page5.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Page5});
            // 
            // gridView_Page5
            // 
            this.gridView_Page5.GridControl = this.gridControl_Page5;
            this.gridView_Page5.Name = "gridView_Page5";
            this.gridView_Page5.OptionsCustomization.AllowFilter = false;
            // 
            // xtraTabPage7
            // 
            this.xtraTabPage7.Controls.Add(this.gridControl_Page6);
            this.xtraTabPage7.Name = "xtraTabPage7";
            this.xtraTabPage7.Size = new System.Drawing.Size(512, 343);
            this.xtraTabPage7.Text = UITools.GTR("组 7");
            // 
            // gridControl_Page6
            // 
            this.gridControl_Page6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Page6.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Page6.MainView = this.gridView_Page6;
            this.gridControl_Page6.Name = "gridControl_Page6";
            this.gridControl_Page6.Size = new System.Drawing.Size(512, 343);
            this.gridControl_Page6.TabIndex = 2;
            this.gridControl_Page6.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Page6});
            // 
            // gridView_Page6
            // 
            this.gridView_Page6.GridControl = this.gridControl_Page6;
            this.gridView_Page6.Name = "gridView_Page6";
            this.gridView_Page6.OptionsCustomization.AllowFilter = false;
            // 
            // xtraTabPage8
            // 
            this.xtraTabPage8.Controls.Add(this.gridControl_Page7);
            this.xtraTabPage8.Name = "xtraTabPage8";
            this.xtraTabPage8.Size = new System.Drawing.Size(512, 343);
            this.xtraTabPage8.Text = UITools.GTR("组 8");
            // 
            // gridControl_Page7
            // 
            this.gridControl_Page7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Page7.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Page7.MainView = this.gridView_Page7;
            this.gridControl_Page7.Name = "gridControl_Page7";
            this.gridControl_Page7.Size = new System.Drawing.Size(512, 343);
            this.gridControl_Page7.TabIndex = 2;
            this.gridControl_Page7.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Page7});
            // 
            // gridView_Page7
            // 
            this.gridView_Page7.GridControl = this.gridControl_Page7;
            this.gridView_Page7.Name = "gridView_Page7";
            this.gridView_Page7.OptionsCustomization.AllowFilter = false;             
            // 
            // comboBoxEdit_TriggerWay
            // 
            this.comboBoxEdit_TriggerWay.Location = new System.Drawing.Point(20, 30);
            this.comboBoxEdit_TriggerWay.Name = "comboBoxEdit_TriggerWay";
            this.comboBoxEdit_TriggerWay.Size = new System.Drawing.Size(114, 20);
            this.comboBoxEdit_TriggerWay.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = UITools.GTR("触发方式");
            // 
            // SP_AxisLimitSettingSubview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.comboBoxEdit_TriggerWay);
            this.Controls.Add(this.xtraTabControl1);   
            this.Name = "SP_AxisLimitSettingSubview";
            this.Size = new System.Drawing.Size(602, 431);
            
            ((System.ComponentModel.ISupportInitialize)(this.Doublef3Edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Doublef6Edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Combox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page0)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page1)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page2)).EndInit();
            this.xtraTabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page3)).EndInit();
            this.xtraTabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page4)).EndInit();
            this.xtraTabPage6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page5)).EndInit();
            this.xtraTabPage7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page6)).EndInit();
            this.xtraTabPage8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Page7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Page7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TriggerWay.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        } 
        
        #endregion
    }
}
