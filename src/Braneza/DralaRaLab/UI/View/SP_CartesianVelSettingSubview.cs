/*
 * A settings panel for a controller parameter group, built as a user control. It shows eight grid
 * pages, each bound to one of the presenter's tables, and a combo box for the trigger mode. The
 * constructor builds the controls, fills the combo, sets grid attributes, binds the data and then
 * configures the grids. A cell edit is checked against its Parameter element's range and then
 * written through BaseView.PresenterSpe. A combo change stores the selected index as CVelWay and
 * writes it. The edit path also sets the shared CommonHelper.IsGridViewValidateError flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Editors;
using DevExpress.XtraGrid.Views.Base;

using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Fills the hooks of FormatParaSettingSubView for eight fixed pages. Each override repeats one
    /// base call per page, so adding a page means extending every one of these methods and the
    /// designer code.
    /// </summary>
    public class SP_CartesianVelSettingSubview : FormatParaSettingSubView
    {
        private SynchronizationContext _synContext;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        /// <summary>
        /// Grid pairs count from 0 but tab pages count from 1, so gridControl_Page0 sits on
        /// xtraTabPage1 and shows table Dts[0].
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Page0;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Page0;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl gridControl_Page1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Page1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraGrid.GridControl gridControl_Page2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Page2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraGrid.GridControl gridControl_Page3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Page3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraGrid.GridControl gridControl_Page4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Page4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private DevExpress.XtraGrid.GridControl gridControl_Page5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Page5;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage7;
        private DevExpress.XtraGrid.GridControl gridControl_Page6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Page6;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage8;
        private DevExpress.XtraGrid.GridControl gridControl_Page7;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Page7;

        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Its selected index is the stored CVelWay value, so the items' order is part of the data
        /// format.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TriggerWay;

        public Braneza.DralaRaLab.BLL.ControllerManager.Controller Controller { set; get; }

        /// <summary>
        /// The owning view. Its PresenterSpe supplies the tables and CVelWay and performs both
        /// writes, so every override here needs it to be non-null.
        /// </summary>
        private SP_CartesianVelSettingView BaseView = null;
        public List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy>();

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because each later step uses the controls it
        /// creates.
        /// </summary>
        public SP_CartesianVelSettingSubview(SP_CartesianVelSettingView baseView)
        {
            InitializeComponent();
            BaseView = baseView;
            // Order matters: the combo items must exist before UpdateDataSource sets
            // SelectedIndex, and the data sources are bound before SetGridViews configures the
            // columns.
            CombboxEditInitial();
            SetGridViewsAttrs();
            UpdateDataSource();
            SetGridViews();
            // Holds the synchronization context of the thread that ran the constructor.
            _synContext = SynchronizationContext.Current;
        }

        /// <summary>
        /// Items and the handler are added, not replaced, so a second call would list each mode
        /// twice and subscribe the handler twice.
        /// </summary>
        protected override void CombboxEditInitial()
        {
            
            // With the text editor disabled, the user can only pick one of the listed items and
            // cannot type a value.
            comboBoxEdit_TriggerWay.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_TriggerWay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            // Item order must stay 0 = off, 1 = always, 2 = I/O trigger. The selected index is
            // stored directly as CVelWay.
            comboBoxEdit_TriggerWay.Properties.Items.AddRange(new object[] { DTOTools.GTR(@"不生效"), DTOTools.GTR(@"永久生效"), DTOTools.GTR(@"I/O触发") });
            comboBoxEdit_TriggerWay.SelectedIndexChanged +=  ComboBoxEdit_TriggerWay_SelectedIndexChanged;
        }

        /// <summary>
        /// Applies the base class's per-view setup to each page. It runs after binding, so the
        /// columns from the tables already exist.
        /// </summary>
        protected override void SetGridViews()
        {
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
        /// Runs before any data source is bound, so it only sets view options and not per-column
        /// settings.
        /// </summary>
        protected override void SetGridViewsAttrs()
        {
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
        /// Can be called again after the presenter reloads its tables. It rebinds all pages and
        /// reloads the combo, and the detach/attach pair leaves exactly one handler subscribed.
        /// </summary>
        public override void UpdateDataSource()
        {
            // Grid page N shows table Dts[N]. The presenter must supply at least eight tables or
            // this throws.
            gridControl_Page0.DataSource = BaseView.PresenterSpe.Dts[0];
            gridControl_Page1.DataSource = BaseView.PresenterSpe.Dts[1];
            gridControl_Page2.DataSource = BaseView.PresenterSpe.Dts[2];
            gridControl_Page3.DataSource = BaseView.PresenterSpe.Dts[3];
            gridControl_Page4.DataSource = BaseView.PresenterSpe.Dts[4];
            gridControl_Page5.DataSource = BaseView.PresenterSpe.Dts[5];
            gridControl_Page6.DataSource = BaseView.PresenterSpe.Dts[6];
            gridControl_Page7.DataSource = BaseView.PresenterSpe.Dts[7];

            // Hides the column holding the Parameter object. The column still exists, so the
            // validator can read it from the focused row.
            GridViewColumnVisibleSet(gridView_Page0, Parameter.FieldParamObject, false);
            GridViewColumnVisibleSet(gridView_Page1, Parameter.FieldParamObject, false);
            GridViewColumnVisibleSet(gridView_Page2, Parameter.FieldParamObject, false);
            GridViewColumnVisibleSet(gridView_Page3, Parameter.FieldParamObject, false);
            GridViewColumnVisibleSet(gridView_Page4, Parameter.FieldParamObject, false);
            GridViewColumnVisibleSet(gridView_Page5, Parameter.FieldParamObject, false);
            GridViewColumnVisibleSet(gridView_Page6, Parameter.FieldParamObject, false);
            GridViewColumnVisibleSet(gridView_Page7, Parameter.FieldParamObject, false);

            // Detached while SelectedIndex is set from the presenter, so loading a value does not
            // fire the handler and write the same mode back to the controller. It is reattached
            // after the switch for user changes.
            comboBoxEdit_TriggerWay.SelectedIndexChanged -= ComboBoxEdit_TriggerWay_SelectedIndexChanged;

            // Only 0, 1 and 2 match the three combo items (off, always, I/O trigger). Any other
            // stored value shows as item 0 without changing CVelWay itself.
            switch (BaseView.PresenterSpe.CVelWay)
            {
                // Worked example: CVelWay 2 selects "I/O触发", and CVelWay 5 falls to the default
                // branch and shows item 0.
                case 0:
                case 1:
                case 2:
                    comboBoxEdit_TriggerWay.SelectedIndex = (int)BaseView.PresenterSpe.CVelWay;
                    break;
                default:
                    comboBoxEdit_TriggerWay.SelectedIndex = 0;
                    break;
            }

            comboBoxEdit_TriggerWay.SelectedIndexChanged += ComboBoxEdit_TriggerWay_SelectedIndexChanged;
        }

        /// <summary>
        /// Calls the base overload for each grid control, so grouped rows on every page start
        /// expanded, including the tabs that are not shown yet.
        /// </summary>
        public override void ExpandAllGroups()
        {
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
        /// Runs before a grid cell edit is committed. The value goes into the Parameter and is
        /// written out only when it passes that element's range check. Otherwise the cell stays in
        /// edit with the range as error text.
        /// </summary>
        protected override void gridView_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                // Any view can route here. A sender that is not a GridView leaves e.Valid
                // untouched and is not written.
                GridView view = sender as GridView;
                if (view == null)
                    return;

                // The Parameter object is stored in a hidden column of each row (see
                // UpdateDataSource). Rows without one are not checked and not written here.
                Parameter para = view.GetFocusedDataRow()[Parameter.FieldParamObject] as Parameter;
                if (para == null)
                    return;

                // Maps the focused column to an element index inside the Parameter. Columns
                // outside 0..Count()-1 are accepted without a check or a write.
                int iValue = GetValueIndex(view.FocusedColumn);
                if (iValue >= 0 && iValue < para.Count() )
                {
                    if (!para[iValue].IsValueValid(e.Value))
                    {
                        e.Valid = false;
                        e.ErrorText = para[iValue].GetRange();
                        // Shared flag that tells other code a grid edit is pending with an invalid
                        // value. It is cleared only by a later valid edit.
                        CommonHelper.IsGridViewValidateError = true;
                        return;
                    }
                    e.Valid = true;
                    // The value is stored only after the check passes, so a rejected edit leaves
                    // the Parameter unchanged.
                    para[iValue].Value = e.Value;
                    CommonHelper.IsGridViewValidateError = false;

                    // Written after every accepted cell, so each valid edit goes to the controller
                    // data at once, not on close.
                    BaseView.PresenterSpe.WriteDataTable();

                }
            }
            catch (Exception ex)
            {
                // Any exception during the check or the write rejects the edit and sets the shared
                // error flag, so the value is neither kept nor reported as valid.
                e.Valid = false;
                Logger.LogException(ex);
                CommonHelper.IsGridViewValidateError = true;
            }
        }

        /// <summary>
        /// Worked example: picking "I/O触发" gives index 2, so CVelWay becomes 2 and WriteDataCombbox
        /// sends it. This runs only on user changes, because UpdateDataSource detaches it while it
        /// loads a value.
        /// </summary>
        private void ComboBoxEdit_TriggerWay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 (nothing selected) and out-of-range values are ignored, so CVelWay only
            // ever receives 0, 1 or 2.
            switch(comboBoxEdit_TriggerWay.SelectedIndex)
            {
                case 0:
                case 1:
                case 2:
                    // The combo item order is the stored mode value. Reordering the items in
                    // CombboxEditInitial changes what is written.
                    BaseView.PresenterSpe.CVelWay = (byte)comboBoxEdit_TriggerWay.SelectedIndex;
                    BaseView.PresenterSpe.WriteDataCombbox();
                    break;
            }
        }

        public void InitControlItems()
        {
            
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds only designer-added components. The grids and the combo are
            // children in Controls, and base.Dispose releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The inherited Doublef3Edit and Doublef6Edit editors get numeric masks
        /// that also format the display, so 12.5 shows as 12.500 and 12.500000. They and Combox get
        /// a white background and blue text. The tab headers sit on the left, and every grid view
        /// has filtering turned off. Tab and label texts go through UITools.GTR, so they are
        /// translated at construction. The combo box and its label sit above the tab control.
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the setup, so the controls
        /// apply their settings once at the end.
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_TriggerWay = new DevExpress.XtraEditors.ComboBoxEdit();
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
            this.xtraTabControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtraTabControl1.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
            this.xtraTabControl1.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            this.xtraTabControl1.Location = new System.Drawing.Point(20, 55);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(560, 345);
            this.xtraTabControl1.TabIndex = 1;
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
            this.gridView_Page0.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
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
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = UITools.GTR("触发方式");
            // 
            // comboBoxEdit_TriggerWay
            // 
            this.comboBoxEdit_TriggerWay.Location = new System.Drawing.Point(20, 30);
            this.comboBoxEdit_TriggerWay.Name = "comboBoxEdit_TriggerWay";
            this.comboBoxEdit_TriggerWay.Size = new System.Drawing.Size(114, 20);
            this.comboBoxEdit_TriggerWay.TabIndex = 4;
            // 
            // SP_CartesianVelSettingSubview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEdit_TriggerWay);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "SP_CartesianVelSettingSubview";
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
