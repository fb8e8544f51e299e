/*
 * Binds eight grids, one per tab page, to the tables Dts[0] to Dts[7] of the parent view's
 * PresenterSpe, and binds the trigger combo box to PresenterSpe.AVelWay. The constructor must run
 * in a set order: it builds the controls, fills the combo, sets grid attributes, binds data, then
 * sets up the grids. A cell edit is checked against the Parameter object in the focused row. A
 * valid value is stored in that Parameter and the presenter's WriteDataTable is called. A combo
 * change writes AVelWay through WriteDataCombbox, while UpdateDataSource sets the combo with its
 * handler detached so that loading writes nothing.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class SP_AxisVelocitySettingSubview : FormatParaSettingSubView
    {
        private SynchronizationContext _synContext;  //实例化Control所生成的线程的同步对象
        public Controller Controller { get; set; }

        private SP_AxisVelocitySettingView BaseView = null;
        public List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy>();
        /// <summary>
        /// baseView must be non-null, and its PresenterSpe must hold at least eight tables, because
        /// UpdateDataSource indexes Dts[0] through Dts[7] during construction.
        /// </summary>
        public SP_AxisVelocitySettingSubview(SP_AxisVelocitySettingView baseView)
        {

            InitializeComponent();

            BaseView = baseView;
            // The combo items must exist before UpdateDataSource sets SelectedIndex; an index of 0
            // to 2 would be out of range on an empty list.
            CombboxEditInitial();
            SetGridViewsAttrs();
            UpdateDataSource();
            SetGridViews();

            // This is read after InitializeComponent has created the controls, so it holds the
            // context of the thread that built this control.
            _synContext = SynchronizationContext.Current;
        }


        #region comboBox初始化

        protected override void CombboxEditInitial()
        {

            comboBoxEdit_TriggerWay.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_TriggerWay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});

            // Item order is part of the data: indexes 0, 1 and 2 are the very AVelWay values that
            // the selection handler writes and that UpdateDataSource reads back.
            comboBoxEdit_TriggerWay.Properties.Items.AddRange(new object[] { DTOTools.GTR("不生效"),
                                                                             DTOTools.GTR("永久生效"),
                                                                             DTOTools.GTR("I/O触发"),
            });

            // The handler attached here is the one UpdateDataSource removes and re-adds, so both
            // places must use the same method.
            this.comboBoxEdit_TriggerWay.SelectedIndexChanged += new System.EventHandler(this.Properties_SelectedIndexChanged);

        }

        #endregion


        #region 创建 GridView 控件和恢复默认设置的功能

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
        #endregion


        #region 更新数据源方法
        /// <summary>
        /// 更新数据源的方法
        /// </summary>
        public override void UpdateDataSource()
        {
            // Each grid shows one presenter table, and page N maps to Dts[N].
            gridControl_Page0.DataSource = BaseView.PresenterSpe.Dts[0];
            gridControl_Page1.DataSource = BaseView.PresenterSpe.Dts[1];
            gridControl_Page2.DataSource = BaseView.PresenterSpe.Dts[2];
            gridControl_Page3.DataSource = BaseView.PresenterSpe.Dts[3];
            gridControl_Page4.DataSource = BaseView.PresenterSpe.Dts[4];
            gridControl_Page5.DataSource = BaseView.PresenterSpe.Dts[5];
            gridControl_Page6.DataSource = BaseView.PresenterSpe.Dts[6];
            gridControl_Page7.DataSource = BaseView.PresenterSpe.Dts[7];

            // The column named by Parameter.FieldParamObject holds the Parameter object that
            // gridView_ValidatingEditor reads from the focused row.
            GridViewColumnVisibleSet(this.gridView_Page0, Parameter.FieldParamObject, false);
            GridViewColumnVisibleSet(this.gridView_Page1, Parameter.FieldParamObject, false);
            GridViewColumnVisibleSet(this.gridView_Page2, Parameter.FieldParamObject, false);
            GridViewColumnVisibleSet(this.gridView_Page3, Parameter.FieldParamObject, false);
            GridViewColumnVisibleSet(this.gridView_Page4, Parameter.FieldParamObject, false);
            GridViewColumnVisibleSet(this.gridView_Page5, Parameter.FieldParamObject, false);
            GridViewColumnVisibleSet(this.gridView_Page6, Parameter.FieldParamObject, false);
            GridViewColumnVisibleSet(this.gridView_Page7, Parameter.FieldParamObject, false);

            //加载选项
            comboBoxEdit_TriggerWay.SelectedIndexChanged -= new System.EventHandler(this.Properties_SelectedIndexChanged);

            // An out-of-range value falls back to the first item; for example, AVelWay 5 shows
            // index 0. The stored value is not rewritten, because the handler is detached at this
            // point.
            if (0 <= BaseView.PresenterSpe.AVelWay && BaseView.PresenterSpe.AVelWay <= 2)
            {
                this.comboBoxEdit_TriggerWay.SelectedIndex = BaseView.PresenterSpe.AVelWay;
            }
            else
            {
                this.comboBoxEdit_TriggerWay.SelectedIndex = 0;
            }

            comboBoxEdit_TriggerWay.SelectedIndexChanged += new System.EventHandler(this.Properties_SelectedIndexChanged);

        }
        #endregion
        #region 更改属性的数据源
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
        #endregion

        #region	验证编辑正确性

        /// <summary>
        /// Runs on each cell edit. Valid values are written straight into the Parameter and the
        /// presenter. Invalid values keep the editor open with the range as error text, and
        /// CommonHelper.IsGridViewValidateError records the outcome either way.
        /// </summary>
        protected override void gridView_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                if (view == null)
                {
                    return;
                }
                // If no row is focused, the row indexer throws, and the catch below rejects the
                // edit.
                Parameter para = view.GetFocusedDataRow()[Parameter.FieldParamObject] as Parameter;
                if (para == null)
                {
                    return;
                }
                // If the column maps to no value slot (index below 0 or at least para.Count()),
                // the method returns with e.Valid untouched and writes nothing.
                int index = GetValueIndex(view.FocusedColumn);
                if (index < 0 || index >= para.Count())
                {
                    return;
                }
                if (!para[index].IsValueValid(e.Value))
                {
                    e.Valid = false;
                    e.ErrorText = para[index].GetRange();
                    CommonHelper.IsGridViewValidateError = true;
                    return;
                }
                else
                {
                    e.Valid = true;
                    // The value is stored before WriteDataTable so that the write sees the edited
                    // value.
                    para[index].Value = e.Value;
                    CommonHelper.IsGridViewValidateError = false;
                    BaseView.PresenterSpe.WriteDataTable();
                }
            }
            catch (Exception ex)
            {
                // Any exception rejects the edit and sets the error flag, the same as an invalid
                // value.
                e.Valid = false;
                BLL.Log.Logger.LogException(ex);
                CommonHelper.IsGridViewValidateError = true;
            }
        }
        #endregion

        #region comdboBox通信相关函数

        /// <summary>
        /// comdboBom选项改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Properties_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex -1, meaning no selection, matches no case, so nothing is written;
            // cases 0 to 2 fit the byte cast.
            switch (comboBoxEdit_TriggerWay.SelectedIndex)
            {
                case 0:
                case 1:
                case 2:
                    {
                        BaseView.PresenterSpe.AVelWay = (byte)this.comboBoxEdit_TriggerWay.SelectedIndex;
                        this.BaseView.PresenterSpe.WriteDataCombbox();
                        break;
                    }
            }
        }
        #endregion

        #region 控件状态控制
        /// <summary>
        /// 初始化控件
        /// </summary>
        public void InitControlItems()
        {
        }
        #endregion

    }



}
