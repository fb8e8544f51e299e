/*
 * Edits gripper load parameters in a banded grid on top of CsParamBaseView, with a combo that
 * picks which of 16 load sets is in use. The constructor builds the MVVM context and takes the
 * presenter from it. It then hooks the presenter to load, set-change, save, editor and
 * handle-destroyed events, hides base-view controls that do not apply, and registers OnViewLoad
 * for Load. OnValidatingEditor clamps grid edits to ranges from ParameterRangeHelper, and any
 * committed edit marks the view modified. Before switching sets, the active controller is asked
 * first, and the combo reverts when it refuses or throws. Row 0 is drawn grey and cannot be
 * edited.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Math = System.Math;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class GripLoadParamView : CsParamBaseView, IGripLoadParamView, IView
    {

        /// <summary>
        /// Assigned in DoDataBind; InitView and ReFreshGrid read it, so it must be set
        /// before the constructor reaches InitView.
        /// </summary>
        GirpLoadParamPresenter _presenter;
        #region interface
        /// <summary>
        /// When true, ReFreshGrid passes false as the editable flag to SetColunmEdit, and
        /// ViewShowRefresh and InitViewShow disable the set combo.
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        /// Reads the combo index directly. Writes are posted to the UI context, so a read right
        /// after a write may still return the old index.
        /// </summary>
        public int CurUseNum
        {
            get
            {
                return this.comboCsNo.SelectedIndex;
            }
            set
            {
                // The flag is lowered around the assignment so OnCurUseNumChanged skips the
                // controller check and the change event, but it still records the new index as
                // _lastUseNum.
                this._syncContext.Post((object state) =>
                {
                    _isCurNumChangedByUi = false;
                    comboCsNo.SelectedIndex = value;
                    _isCurNumChangedByUi = true;
                }, null);


            }
        }



        /// <summary>
        /// Set by OnCellValueChanged on any committed grid edit; nothing in this class clears it.
        /// </summary>
        public bool IsModified { get; set; }

        public IPresenter<IView> Presenter
        {

            get
            {
                return this._mvvmContext.GetViewModel<GirpLoadParamPresenter>();
            }
        }
        #endregion




        #region private field
        private event EventHandler ViewLoadEvent;
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private event EventHandler CurUseNumChangedEvent;
        private System.Threading.SynchronizationContext _syncContext;// 当前 UI 线程的 synchronization context。
        /// <summary>
        /// True while the user, not code, changes the combo; the CurUseNum setter and
        /// RevertCurUseNum lower it around their own assignments.
        /// </summary>
        private bool _isCurNumChangedByUi = true;
        /// <summary>
        /// Index last accepted by OnCurUseNumChanged; RevertCurUseNum restores it when a switch is
        /// refused or fails.
        /// </summary>
        private int _lastUseNum = 0;
        /// <summary>
        /// Passed to SetColunmEdit in ReFreshGrid; it holds only the index column name.
        /// </summary>
        private readonly string[] _colunmArray = new string[] { GripLoadParamDt.IndexName };
        #endregion

        public GripLoadParamView(DocumentInfo param) :base(param)
        {
            // Base-view flag, set before the rest of the setup runs.
            this._isGripLoadParam = true;
            this._syncContext = System.Threading.SynchronizationContext.Current;

            // Controller is taken only from an RcProject tag; other tags leave it unchanged here.
            if (param.Tag is RcProject)
            {
                this.Controller = (param.Tag as RcProject).Controller;
            }

            // Order matters: DoDataBind needs the context, and InitView writes to the presenter
            // that DoDataBind stores.
            InitMvvmContext();
            DoDataBind();
            InitView(param);
            InitControls();
            DoAfterDisposed();

        }




        #region 用于实现IGripLoadParamView接口
        public void InitMvvmContext()
        {
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext()
            {
                ViewModelConstructorParameter = this,//view constructor
                ViewModelType = typeof(GirpLoadParamPresenter)//viewmodel type
            };
        }

        public void DoDataBind()
        {
            // The lines below forward load, set change, save, editor changes and handle
            // destruction to the presenter.
            this._presenter = this._mvvmContext.GetViewModel<GirpLoadParamPresenter>();
            this.ViewLoadEvent += this._presenter.OnViewLoad;
            this.CurUseNumChangedEvent += this._presenter.OnCurUseNumChanged;
            this.SaveDataEvent += this._presenter.OnSave;
            this.ViewShownEditor += this._presenter.OnDataChangedByEditor;
            this.HandleDestroyed += this._presenter.OnViewDestroyed;
        }
        #endregion

        /// <summary>
        /// Runs on Load. The click, draw and show-editor handlers are attached before the
        /// presenter's load runs. CellValueChanged and the combo handler are attached only after
        /// it, so values set during that load neither mark the view modified nor go through the
        /// controller check.
        /// </summary>
        private void OnViewLoad(object sender, EventArgs e)
        {
            this.bandedGridViewLoad.RowCellClick += bandedGridViewLoad_RowCellClick;
            this.bandedGridViewLoad.CustomDrawCell += OnCustonDrawCell;
            this.bandedGridViewLoad.ShowingEditor += OnShowingEditor;

            EventTrigger.TriggerEvent(this.ViewLoadEvent, null, EventArgs.Empty);

            //仅当点击或者确认编辑器中的值时，才会触发更改，而不是每次鼠标点击带来的值更改都触发
            this.bandedGridViewLoad.CellValueChanged += OnCellValueChanged;

            //绑定当前使用编号切换事件
            this.comboCsNo.SelectedIndexChanged += OnCurUseNumChanged;

        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
            #region 实现IView接口

            this.RefreshButton();
            this.ReFreshGrid();
            // Grid editability and the combo both follow ReadOnly on every refresh.
            this.comboCsNo.Enabled = !ReadOnly;

            #endregion
        }

        public void DoAfterDisposed()
        {
            this.Disposed += (object sender, EventArgs args) =>
            {
                if (this._mvvmContext != null) this._mvvmContext.Dispose();
                this._mvvmContext = null;
            };
        }
        private void ReFreshGrid()
        {
            // Editability is the inverse of ReadOnly, applied to the presenter's LoadParam.
            SetColunmEdit(this._presenter.LoadParam, bandedGridViewLoad, !this.ReadOnly, this._colunmArray);
        }

        private void InitView(DocumentInfo param)
        {
            this.Name = param.Name;
            this.Text = param.Text;
            // Gets null when Tag is not an RcProject.
            _presenter.RcProject = param.Tag as RcProject;
        }
        private void InitControls()
        {


            // Moves the combo 25 pixels right of its designer position.
            comboCsNo.Location = new System.Drawing.Point(comboCsNo.Location.X + 25, comboCsNo.Location.Y);
            // Entries read GripLoad 0 to GripLoad 15, so the combo index equals the set number.
            // Selecting 0 here happens before OnCurUseNumChanged is attached in OnViewLoad, so
            // nothing reaches the controller.
            for (var i = 0; i < 16; ++i)
            {
                this.comboCsNo.Properties.Items.Add(string.Format("GripLoad {0}", i));
            }
            this.comboCsNo.SelectedIndex = 0;
            // The base view's method choice, result, clearing and calibration controls are hidden
            // for load sets.
            this.labelMethod.Visible = false;
            this.comboMethod.Visible = false;
            this.btnGetResult.Visible = false;
            this.btnClearCalibPts.Visible = false;
            this.tabPageCalibPoints.PageVisible = false;
            this.gridControl.Visible = false;
            this.labelCsNo.Text = UITools.GTR("当前使用");

            // Registering here means OnViewLoad runs once the control loads, after the constructor
            // has finished.
            this.Load += OnViewLoad;
        }


        // 绑定集合至gridControl
        /// <summary>
        /// 初始化视图显示
        /// </summary>
        public void InitViewShow()
        {

            // The column lookups by field name below rely on this binding to the presenter's
            // LoadParam.
            this.gridControlLoad.DataSource = this._presenter.LoadParam;// 数据绑定



            //load
            ////序号
            bandedGridViewLoad.Columns[GripLoadParamDt.IndexName].OptionsColumn.AllowEdit = false;
            bandedGridViewLoad.Columns[GripLoadParamDt.IndexName].MinWidth = 50;
            foreach (string valueName in GripLoadParamDt.ValueNames)
            {
                // Each value column shows three decimals and edits through DoubleEdit.
                InitInputGridColDisplay((GridColumn)bandedGridViewLoad.Columns[valueName], "#0.000", true);
                bandedGridViewLoad.Columns[valueName].ColumnEdit = DoubleEdit;
                bandedGridViewLoad.Columns[valueName].MinWidth = 70;
            }
            // The object column stays bound but is hidden.
            bandedGridViewLoad.Columns[GripLoadParamDt.FieldObject].Visible = false;

            // Editors open on a click.
            bandedGridViewLoad.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;

            // Every edit passes through OnValidatingEditor before it is committed.
            bandedGridViewLoad.ValidatingEditor += OnValidatingEditor;

            //Band
            bandedGridViewLoad.Bands[0].Columns.Add(bandedGridViewLoad.Columns[GripLoadParamDt.IndexName]);
            // Band 0 holds the index and mass. Band 1 takes ValueNames[1] to [6], six columns.
            // Band 2 takes ValueNames[7] to the end, so with ten names it gets indices 7, 8 and 9.
            bandedGridViewLoad.Bands[0].Columns.Add(bandedGridViewLoad.Columns[GripLoadParamDt.LoadMass]);

            for (var i = 1; i < 7; ++i)
            {
                string valueName = GripLoadParamDt.ValueNames[i];
                bandedGridViewLoad.Bands[1].Columns.Add(bandedGridViewLoad.Columns[valueName]);
            }

            for (var i = 7; i < GripLoadParamDt.ValueNames.Length; ++i)
            {
                string valueName = GripLoadParamDt.ValueNames[i];
                bandedGridViewLoad.Bands[2].Columns.Add(bandedGridViewLoad.Columns[valueName]);
            }

            // Sizes columns to their content before edit rights and the combo state follow
            // ReadOnly.
            bandedGridViewLoad.BestFitColumns();
            this.ReFreshGrid();
            this.comboCsNo.Enabled = !this.ReadOnly;
        }




        #region 私有函数

        private void bandedGridViewLoad_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // ClickTip comes from the base view and runs on every cell click.
            this.ClickTip();
        }

        /// <summary>
        /// Works on the focused column of the grid that raised the event. Blank input becomes 0 for
        /// mass, inertia, X, Y, Z and unlisted columns. Mass, Ix/Iy/Iz and X, Y, Z are clamped with
        /// LimitSet to their configured ranges in group LoadParam, and the three inertia columns
        /// share one range.
        /// </summary>
        private void OnValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            GridView gridView = sender as GridView;

            // Mass is clamped to the range configured under the "LoadParam" group; blank input
            // becomes 0 first, so the cast inside LimitSet always sees a double.
            if (gridView.FocusedColumn.FieldName == GripLoadParamDt.LoadMass)
            {
                if (StringHelper.IsBlankInput(e.Value))
                {
                    e.Value = 0d;
                }
                // For example, with a range of 0 to 20, input 25 makes LimitSet return false with
                // 20, and e.Value becomes 20. Input 10 returns true, and e.Value stays 10.
                double maxlimit = ParameterRangeHelper.GetInstance().GetMaxValue("质量(kg)", "LoadParam");
                double minlimit = ParameterRangeHelper.GetInstance().GetMinValue("质量(kg)", "LoadParam");
                var newValue = e.Value;
                if (!LimitSet(minlimit, maxlimit, ref newValue))
                    e.Value = newValue;
            }
            else
            {
                switch (gridView.FocusedColumn.FieldName)
                {
                    case "Ix(kg·㎡)":
                    case "Iy(kg·㎡)":
                    case "Iz(kg·㎡)":
                        if (StringHelper.IsBlankInput(e.Value))
                        {
                            e.Value = 0d;

                        }

                        double maxlimit1 = ParameterRangeHelper.GetInstance().GetMaxValue("转动惯量(kg·㎡)", "LoadParam");
                        double minlimit1 = ParameterRangeHelper.GetInstance().GetMinValue("转动惯量(kg·㎡)", "LoadParam");
                        var newValue1 = e.Value;
                        if (!LimitSet(minlimit1, maxlimit1, ref newValue1))
                            e.Value = newValue1;
                        break;
                    case "A(°)":
                    case "B(°)":
                    case "C(°)":
                        // Angles are clamped to [-180, 180] without a range lookup: 200 becomes
                        // 180 and -190 becomes -180, each with a message.
                        var value = (double)e.Value;
                        if (value < -180) { e.Value = -180d; Logger.PrintTranslatedMessage("输入范围为[-180,180]"); }
                        if (value > 180) { e.Value = 180d; Logger.PrintTranslatedMessage("输入范围为[-180,180]"); }
                        break;
                    case "X(mm)":
                        if (StringHelper.IsBlankInput(e.Value)) e.Value = 0d;
                        double maxlimit2 = ParameterRangeHelper.GetInstance().GetMaxValue("X(mm)", "LoadParam");
                        double minlimit2 = ParameterRangeHelper.GetInstance().GetMinValue("X(mm)", "LoadParam");
                        var newValue2 = e.Value;
                        if (!LimitSet(minlimit2, maxlimit2, ref newValue2))
                            e.Value = newValue2;
                        break;
                    case "Y(mm)":
                        if (StringHelper.IsBlankInput(e.Value)) e.Value = 0d;
                        double maxlimit3 = ParameterRangeHelper.GetInstance().GetMaxValue("Y(mm)", "LoadParam");
                        double minlimit3 = ParameterRangeHelper.GetInstance().GetMinValue("Y(mm)", "LoadParam");
                        var newValue3 = e.Value;
                        if (!LimitSet(minlimit3, maxlimit3, ref newValue3))
                            e.Value = newValue3;
                        break;
                    case "Z(mm)":
                        if (StringHelper.IsBlankInput(e.Value)) e.Value = 0d;
                        double maxlimit4 = ParameterRangeHelper.GetInstance().GetMaxValue("Z(mm)", "LoadParam");
                        double minlimit4 = ParameterRangeHelper.GetInstance().GetMinValue("Z(mm)", "LoadParam");
                        var newValue4 = e.Value;
                        if (!LimitSet(minlimit4, maxlimit4, ref newValue4))
                            e.Value = newValue4;
                        break;
                    // Other columns are not range checked; only blank input is replaced.
                    default:
                        if (StringHelper.IsBlankInput(e.Value))
                        {
                            e.Value = 0d;
                        }
                        break;
                }
            }
        }




        /// <summary>
        /// Clamps param in place and returns false when it had to, after printing the range. param
        /// must already hold a boxed double for the casts.
        /// </summary>
        private bool LimitSet(double min, double max, ref Object param)
        {
            bool flag = true;

            if ((double)param < min)
            {
                param = min;
                flag = false;
            }
            else if ((double)param > max)
            {
                param = max;
                flag = false;
            }

            if (!flag)
            {
                // Rounding to three decimals is only for the message; param keeps the unrounded
                // bound.
                min = Math.Round(min, 3);
                max = Math.Round(max, 3);
                // The placeholders in the translated text are filled with string Replace rather
                // than string.Format.
                Logger.PrintMessage(UITools.GTR("输入范围为[{0},{1}]").Replace("{0}", min.ToString()).Replace("{1}", max.ToString()));

                return false;
            }

            return true;

        }


        /// <summary>
        /// Any exception, for example when no column has that field name, is swallowed, and
        /// visibility stays as it was.
        /// </summary>
        public void SetGridViewColVisible(string fieldName, bool flag)
        {
            try
            {
                this.bandedGridViewLoad.Columns[fieldName].Visible = flag;
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// For a user change, the active controller must confirm before the presenter is told
        /// through CurUseNumChangedEvent. Any exception, including one from the confirmation or the
        /// presenter, reverts the combo. Example: with set 2 applied, picking 5 and being refused
        /// sets the combo back to 2. That reassignment raises this handler again with the flag low,
        /// which records 2 as _lastUseNum.
        /// </summary>
        private void OnCurUseNumChanged(object sender, EventArgs e)
        {
            try
            {
                if (this._isCurNumChangedByUi)
                {
                    // The controller may refuse the switch. The combo then goes back to its last
                    // applied index, and no change event goes out.
                    bool cancontinue = BLL.ControllerManager.ControllerManager.GetActiveController().ConfirmCanChangeToolOrUser(true);
                    if (!cancontinue) { RevertCurUseNum(); return; }


                    EventTrigger.TriggerEvent(this.CurUseNumChangedEvent, null, EventArgs.Empty);
                }
                // Runs for code-driven changes too, so the CurUseNum setter and RevertCurUseNum
                // keep _lastUseNum in step.
                this._lastUseNum = this.comboCsNo.SelectedIndex;
            }
            catch (Exception)
            {
                RevertCurUseNum();
            }


        }

        private void RevertCurUseNum()
        {
            // Lowering the flag stops the reassignment from asking the controller again or firing
            // the change event.
            _isCurNumChangedByUi = false;
            comboCsNo.SelectedIndex = _lastUseNum;
            _isCurNumChangedByUi = true;
        }

        private void OnCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Marks the view modified whenever a cell's value is committed.
            this.IsModified = true;
        }

        /// <summary>
        /// Row 0 is drawn grey with white text, matching OnShowingEditor, which blocks editing that
        /// row.
        /// </summary>
        private void OnCustonDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = (GridView)sender;
            DataRow dr = view.GetDataRow(e.RowHandle);
            int index = (int)dr[GripLoadParamDt.IndexName];
            if (index == 0)
            {
                e.Appearance.BackColor = UiStyle.LightGray;
                e.Appearance.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Cancelling the editor for the row whose index column is 0 keeps that row read-only
        /// whatever ReadOnly says.
        /// </summary>
        private void OnShowingEditor(object sender, CancelEventArgs e)
        {
            GridView view = (GridView)sender;
            DataRow dr = view.GetFocusedDataRow();
            int index = (int)dr[GripLoadParamDt.IndexName];
            if (index == 0)
                e.Cancel = true;
        }

        #endregion

    }
}
