/*
 * Shows controller trajectory data as a WPF 3D chart hosted in a WinForms ElementHost, next to a
 * grouped grid whose rows are ticked to pick what is drawn, plus boxes for a time window and a
 * maximum point count. The constructor reads ControllerTrackData from the DocumentInfo, builds the
 * MVVM context that creates Track3DVisualizationPresenter with this view as its constructor
 * argument, then sets up the controls and wires the events. User choices flow one way: a handler
 * stores them in public properties (StrStartTime, StrEndTime, DrawStyleText, GroupName, ParaName,
 * TrackVisualizationData) and then fires a presenter event (OnViewLoad, ReDraw, StyleChanged,
 * TableFilter, DrawEvent) through EventTrigger. The accepted window always keeps start ≤ end ≤
 * MaxTime and end − start ≤ IntervalTime. InitialGridControl dereferences _presenter and so only
 * works after DoDataBind has run.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class Track3DVisualizationView : DevExpress.XtraEditors.XtraUserControl, ITrack3DVisualizationView
    {
        /// <summary>
        /// Created once and kept for the view's lifetime; Resize detaches it from elementHost3D
        /// while minimized and attaches it again on restore.
        /// </summary>
        private DevExpress.Xpf.Charts.Chart3DControl _chart3D = new DevExpress.Xpf.Charts.Chart3DControl();

        /// <summary>
        /// Widest allowed time window in seconds, SampleTime × (points − 1), recomputed by
        /// refreshTime whenever the point count changes.
        /// </summary>
        public double IntervalTime = 0;//间隔时间
        /// <summary>
        /// Time of the last sample of the first series; it stays 0 until InitialGridControl
        /// computes it, so the time handlers clamp against 0 before then.
        /// </summary>
        public double MaxTime = 0;//数据时间
        /// <summary>
        /// State for Ctrl+left-drag panning; endPoint is the last mouse position divided by the
        /// chart's render scale.
        /// </summary>
        private bool isDragging = false;
        private System.Windows.Point endPoint;
        #region 属性
        public IPresenter<IView> Presenter { get; private set; }

        /// <summary>
        /// Owns the presenter instance: GetViewModel in DoDataBind returns the presenter this
        /// context built with the view as argument.
        /// </summary>
        private MVVMContext _mvvmContext;
        private Track3DVisualizationPresenter _presenter;

        private TrackChartType _trackChartType;
        /// <summary>
        /// 轨迹数据
        /// </summary>
        public ControllerTrackData ControllerTrackData { get; private set; }
        /// <summary>
        /// 展示曲线数据
        /// </summary>
        public TrackVisualizationData TrackVisualizationData { get; private set; }
        /// <summary>
        /// 视图类型
        /// </summary>
        public Dictionary<string, int> DrawStyle { get; private set; }
        /// <summary>
        /// 视图类型
        /// </summary>
        public string DrawStyleText { get; private set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public string StrStartTime { get;  set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public string StrEndTime { get;  set; }
        /// <summary>
        /// 组名
        /// </summary>
        public string GroupName { get; private set; }
        /// <summary>
        /// 参数名
        /// </summary>
        public string ParaName { get; private set; }
        #endregion
        /// <summary>
        /// When the document carries no ControllerTrackData the constructor logs and returns early,
        /// so InitControls, DoDataBind and DoAfterDisposed never run, _presenter stays null and no
        /// event is wired. The explicit cast throws InvalidCastException if the status info is of
        /// another type.
        /// </summary>
        public Track3DVisualizationView(DocumentInfo param)
        {
            this.InitializeComponent();

            // Must come before DoDataBind, which asks this context for the presenter.
            InitMvvmContext();

            ControllerTrackData = (ControllerTrackData)param.ControllerStatusInfo;

            if (ControllerTrackData == null)
            {
                Logger.PrintError(UITools.GTR("数据初始化错误！"));
                return;
            }

            _trackChartType = ControllerTrackData.TrackChartType;

            TrackVisualizationData = new TrackVisualizationData();

            InitControls();

            DoDataBind();

            this.DoAfterDisposed();
        }

        /// <summary>
        /// Switches the composition target of the window hosting the chart to software-only
        /// rendering; it does nothing if the chart is not yet inside a presentation source or that
        /// source has no target.
        /// </summary>
        public void SoftwareAcceleration()
        {
            
            // 强制使用软件渲染
            var source = (System.Windows.Interop.HwndSource)PresentationSource.FromVisual((System.Windows.Media.Visual)this.elementHost3D.Child);
            if (source == null) return;
            var target = source.CompositionTarget;
            if (target == null) return;
            target.RenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;
        }
        public void InitMvvmContext()
        {
            // ViewModelConstructorParameter = this is what lets the presenter receive this view
            // when it is created.
            this._mvvmContext = new MVVMContext() { ViewModelConstructorParameter = this, ViewModelType = typeof(Track3DVisualizationPresenter) };
        }


        public void InitControls()
        {
            //界面显示。
            labelTime.Text = UITools.GTR("显示时间段");
            labelPoint.Text = UITools.GTR("当前显示最大点数");
            simpleButton_Reset.Text = UITools.GTR("曲线还原");
            simpleButton_Search.Text = UITools.GTR("查询");
            this.labelGroup.Text = UITools.GTR("组名");
            this.labelPara.Text = UITools.GTR("参数名");
            string projection = UITools.GTR("投影");
            string str3D = UITools.GTR("三维图显示");
            // The order of these four entries is the index that SetAxisStyle switches on: 0 XY, 1
            // YZ, 2 XZ, 3 full 3D; DrawStyle maps each translated text back to that index.
            string[] vs = { "XY" + projection, "YZ" + projection, "XZ" + projection, str3D };
            Dictionary<string, int> dic = new Dictionary<string, int>();
            for (int i = 0; i < vs.Length; i++)
            {
                dic.Add(vs[i], i);
            }

            this.DrawStyle = dic;
            this.comboBoxStyle.Properties.Items.AddRange(vs);
            this.comboBoxStyle.Properties.AllowMouseWheel = false;
            // Set before DoDataBind wires SelectedIndexChanged, so this initial 3D selection fires
            // no StyleChanged event.
            this.comboBoxStyle.EditValue = str3D;
            this.DrawStyleText = str3D;

            // An empty string means that end of the window is not set; the Leave handlers then
            // derive it from the other end and IntervalTime.
            this.StrStartTime = string.Empty;
            this.StrEndTime = string.Empty;
            // Accepts digits with an optional point and at most three decimals, e.g. "12.345", but
            // not "-1" or "1.2345"; the empty string and a lone "." also match, and
            // RestoreIfNotNumber rejects "." later.
            this.textStartTime.Properties.Mask.EditMask = @"\d*\.?\d{0,3}";
            this.textStartTime.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textStartTime.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Default;
            this.textEndTime.Properties.Mask.EditMask = @"\d*\.?\d{0,3}";
            this.textEndTime.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEndTime.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Default;

            this.textNum.Text = Convert.ToString(ControllerStatusVars.MaxPointNum);
            // Allows up to four digits (0 to 9999); TextNum_Leave then rejects 0 and caps the
            // value at 3000.
            this.textNum.Properties.Mask.EditMask = @"\d{0,4}";
            this.textNum.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textNum.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Default;

            InitialChartControl();
        }

        /// <summary>
        /// Builds the chart title and three axes, enables zoom, scroll and rotation, hosts the
        /// chart, then applies the default view: a 30° turn about the axis (0.8, −0.2, 0), the same
        /// tilt used by the reset button and the default case of SetAxisStyle.
        /// </summary>
        private void InitialChartControl()
        {
            //图表创建
            _chart3D.Titles.Add(
                new DevExpress.Xpf.Charts.Title()
                {
                    Content = "3D" + UITools.GTR("轨迹数据"),
                    FontFamily = new System.Windows.Media.FontFamily("Microsoft YaHei UI"),
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                });
                            
            _chart3D.XAxis = new DevExpress.Xpf.Charts.XAxis3D()
            {
                GridLinesVisible = true,
                GridLinesMinorVisible = true,
                Interlaced = true,
                Title = new DevExpress.Xpf.Charts.AxisTitle() { Content = "x" },
                Label = new DevExpress.Xpf.Charts.AxisLabel() { TextPattern = "{}" }
            };
                            
            _chart3D.YAxis = new DevExpress.Xpf.Charts.YAxis3D()
            {
                GridLinesVisible = true,
                GridLinesMinorVisible = true,
                Interlaced = true,
                Title = new DevExpress.Xpf.Charts.AxisTitle() { Content = "y " },
                // 设置纵坐标格式
                Label = new DevExpress.Xpf.Charts.AxisLabel() { TextPattern = "{}" }
            };
            
            _chart3D.ZAxis = new DevExpress.Xpf.Charts.ZAxis3D()
            {
                GridLinesVisible = true,
                GridLinesMinorVisible = true,
                Interlaced = true,
                Title = new DevExpress.Xpf.Charts.AxisTitle() { Content = "z " },
                // 设置纵坐标格式
                Label = new DevExpress.Xpf.Charts.AxisLabel() { TextPattern = "{}" }
            };
            _chart3D.ZoomPercent = 100;
            _chart3D.EnableRuntimeZooming = true;
            _chart3D.EnableRuntimeScrolling = true;
            _chart3D.EnableRuntimeRotation = true;
            // Also attaches the mouse handlers that implement Ctrl-drag panning.
            this.InitElementHost3D(this._chart3D);
            _chart3D.ContentTransform = new System.Windows.Media.Media3D.RotateTransform3D
            {
                Rotation = new System.Windows.Media.Media3D.AxisAngleRotation3D
                {
                    Angle = 30,
                    Axis = new System.Windows.Media.Media3D.Vector3D(0.8, -0.2, 0),
                }
            };
        }

        /// <summary>
        /// DevExpress GridControl
        /// </summary>
        public void InitialGridControl()
        {
            // Binds the presenter's table, so _presenter must already be set; TrackData[0] is
            // indexed further down, so at least one series must exist.
            gridControlTrack.DataSource = _presenter.TrackVisualizationShowDt;

            // Clearing first means a repeated call replaces the check editor rather than adding
            // another to the repository.
            this.gridControlTrack.RepositoryItems.Clear();
            RepositoryItemCheckEdit repositoryItemCheckEditDraw = new RepositoryItemCheckEdit();
            this.gridControlTrack.RepositoryItems.Add(repositoryItemCheckEditDraw);
            // The Draw column edits through this check editor, whose CheckedChanged enforces the
            // three-parameter limit before the presenter redraws.
            this.gridViewTrack.Columns[TrackVisualizationDataStr.DrawFieldName].ColumnEdit = repositoryItemCheckEditDraw;
            repositoryItemCheckEditDraw.CheckedChanged += new EventHandler(this.repositoryItemCheckEditDraw_CheckedChanged);

            UIHelper.GridviewSetting(this.gridViewTrack);
            List<string> strs = new List<string>();
            strs.Add(TrackVisualizationDataStr.DrawFieldName);
            UIHelper.IsEditMutiColumnData(gridViewTrack, strs, true);//双击进入编辑状态
                                                                 //设置为分组
            this.gridViewTrack.Columns[TrackVisualizationDataStr.GroupFieldName].Group();
            UIHelper.ExpandAllGroups(this.gridControlTrack);

            //时间计算
            //- 起始时间：若无数据，则为0；有数据，则为开始时间；
            //- 结束时间：若无数据，则为隐藏时间间隔；有数据，则为更改后的结束时间；
            //- 时间间隔：时间间隔与点数有关，可编辑，最大有数据。 
            MaxTime = (this.ControllerTrackData.TrackData[0].Count - 1) * this.ControllerTrackData.SampleTime;

            //新增事件
            this.textStartTime.Leave += startTimeTextEdit_Leave; //获取焦点更改时间
            // Pressing Enter and leaving the box run the same validation, so a value is committed
            // either way.
            this.textStartTime.KeyPress += startTimeTextEdit_KeyPress; //回车更改时间
            this.textEndTime.Leave += endTimeTextEdit_Leave;
            this.textEndTime.KeyPress += endTimeTextEdit_KeyPress; //回车更改时间
            this.textNum.Leave += this.TextNum_Leave;
            this.textNum.KeyPress += this.TextNum_KeyPress; 
            // Runs after MaxTime is computed above (e.g. 1001 samples at 0.004 s give (1001 − 1) ×
            // 0.004 = 4 s), because refreshTime derives IntervalTime and re-validates the window
            // against MaxTime.
            refreshTime();


            // Each column is first best-fitted to its content; auto width is then switched off so
            // those widths stay, and any column still narrower than its header is widened to the
            // header's best width.
            int n = gridViewTrack.Columns.Count;
            for (int i = 0; i < n; i++)
            {
                gridViewTrack.Columns[i].BestFit();
            }
            this.gridViewTrack.OptionsView.ColumnAutoWidth = false;
            // 遍历所有列
            for (int i = 0; i < n; i++)
            {
                int headWidth = gridViewTrack.GetColumnHeaderBestWidth(gridViewTrack.Columns[i]);
                int columnWidth = gridViewTrack.Columns[i].Width;
                if (headWidth > columnWidth)
                    gridViewTrack.Columns[i].Width = headWidth;
            }
           

        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        public void DoDataBind()
        {

            // The presenter comes from the MVVM context, which built it with this view, and
            // receives the data list the grid and chart are built from.
            _presenter = _mvvmContext.GetViewModel<Track3DVisualizationPresenter>();
            _presenter.TrackVisualizationDataList = ControllerTrackData.TrackVisualizationDataList;

            // Load sizes the parent form and fires OnViewLoad; Resize swaps the chart out while
            // minimized.
            this.Load += TrackVisualizationView_Load;
            this.Resize += TrackVisualizationView_Resize;


            //绑定事件
            this.simpleButton_Reset.Click += simpleButton_Reset_Click;
            this.simpleButton_Search.Click += simpleButton_Search_Click;
            // Changing the style only stores the text and fires StyleChanged; the presenter is
            // left to apply it.
            this.comboBoxStyle.SelectedIndexChanged += comboBoxStyle_SelectIndexChanged;
        }

        /// <summary>
        /// Ignores both arguments and only re-expands the grid groups.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            UIHelper.ExpandAllGroups(this.gridControlTrack);
        }

        /// <summary>
        /// Registers cleanup: when the handle is destroyed the grid drops its editors and data
        /// source; when the control is disposed the MVVM context and element host are disposed, the
        /// track data reference is dropped and a full collection is forced.
        /// </summary>
        public void DoAfterDisposed()
        {
            this.HandleDestroyed += (sender, args) =>
            {
                if (this.gridControlTrack != null)
                {
                    this.gridControlTrack.RepositoryItems.Clear();
                    // 处理gridControlTrack对象
                    this.gridControlTrack.DataSource = null;
                }
            };

            this.Disposed += (sender, args) =>
            {
                // 解绑视图和模型
                if (this._mvvmContext != null)
                    this._mvvmContext.Dispose();

                //清理相关数据结构
                ControllerTrackData = null;
                // 释放托管的DevExpress控件
                if (this.elementHost3D != null)
                    this.elementHost3D.Dispose();

                _mvvmContext = null;
                GC.Collect();
            };
        }
        #region 组件事件

        /// <summary>
        /// Requires the control to sit on a form, since ParentForm is dereferenced; the form is
        /// fixed at 1200 × 800 with no resizing border or maximize box before the presenter's
        /// OnViewLoad fires.
        /// </summary>
        private void TrackVisualizationView_Load(object sender, EventArgs e)
        {
            SetStyle(ControlStyles.UserPaint |
  ControlStyles.AllPaintingInWmPaint |
  ControlStyles.DoubleBuffer |
  ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            ParentForm.Width = 1200;
            ParentForm.Height = 800;
            ParentForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ParentForm.MaximizeBox = false;
            EventTrigger.TriggerEvent(_presenter.OnViewLoad,null, null);//加载画面
        }

        /// <summary>
        /// While the parent form is minimized the chart is removed from the host and the view
        /// disabled; any other state reattaches the chart and forces a repaint. ParentForm must not
        /// be null here either.
        /// </summary>
        private void TrackVisualizationView_Resize(object sender, EventArgs e)
        {
            if(ParentForm.WindowState == FormWindowState.Minimized)
            {
                this.elementHost3D.Child = null;
                this.Enabled = false;
            }
            else
            {
                this.Enabled = true;
                this.elementHost3D.Child = this._chart3D;
                this._chart3D.InvalidateVisual();
            }
        }

        /// <summary>
        /// Selecting the last index returns to the 3D style, which fires StyleChanged only if the
        /// index actually changes; zoom, scroll and tilt are therefore reset explicitly as well, so
        /// the view is restored even when 3D was already selected.
        /// </summary>
        private void simpleButton_Reset_Click(object sender, EventArgs e)
        {

            this.ResetTrend();
            this.comboBoxStyle.SelectedIndex = this.DrawStyle.Count -1;
            _chart3D.ZoomPercent = 100;
            _chart3D.HorizontalScrollPercent = 0;
            _chart3D.VerticalScrollPercent = 0;
            _chart3D.ContentTransform = new System.Windows.Media.Media3D.RotateTransform3D
            {
                Rotation = new System.Windows.Media.Media3D.AxisAngleRotation3D
                {
                    Angle = 30,
                    Axis = new System.Windows.Media.Media3D.Vector3D(0.8, -0.2, 0),
                }
            };
        }

        /// <summary>
        /// The filter text is copied into GroupName and ParaName before TableFilter fires, so the
        /// presenter reads the values typed at click time.
        /// </summary>
        private void simpleButton_Search_Click(object sender, EventArgs e)
        {
            this.GroupName = this.textGroup.Text;
            this.ParaName = this.textPara.Text;
            EventTrigger.TriggerEvent(_presenter.TableFilter, null, null); 
        }

        /// <summary>
        /// 恢复默认趋势
        /// </summary>
        private void ResetTrend()
        {
            // Both boxes and the last accepted values are emptied, so the next Leave treats both
            // ends as unset, before the presenter resets its own drawing state.
            this.textStartTime.Text = string.Empty;
            this.textEndTime.Text = string.Empty;
            StrStartTime = this.textStartTime.Text;
            StrEndTime = this.textEndTime.Text;
            this._presenter.ResetTrend();
        }

        /// <summary>
        /// Text that is not a number is refused: both boxes show the last accepted times again.
        /// </summary>
        private bool RestoreIfNotNumber(string startTime, string endTime)
        {
            // Empty text counts as acceptable; anything else must parse as a double. For example
            // "." passes the edit mask but fails TryParse, so both boxes revert to StrStartTime
            // and StrEndTime and the caller stops.
            double number;
            if ((startTime == string.Empty || double.TryParse(startTime, out number)) && (endTime == string.Empty || double.TryParse(endTime, out number))) return false;
            this.textStartTime.Text = StrStartTime;
            this.textEndTime.Text = StrEndTime;
            return true;
        }

        private void startTimeTextEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter runs the same commit as leaving the box.
            if (e.KeyChar == '\r') 
            {
                startTimeTextEdit_Leave(null,null);
            }
        }
        /// <summary>
        /// Validates a new start time and derives the end. With IntervalTime 2 and MaxTime 4: start
        /// 1, end empty gives end 3; start 3, end empty gives end min(5, 4) = 4; start 1, end 3.5
        /// shrinks end to 3 so the window stays within 2 s. A start above MaxTime or above the end
        /// is refused and reverted. Both empty leaves both at 0 and still fires ReDraw with empty
        /// strings.
        /// </summary>
        private void startTimeTextEdit_Leave(object sender, System.EventArgs e)
        {
           var StartTime = this.textStartTime.Text;
            var EndTime = this.textEndTime.Text;
            if (RestoreIfNotNumber(StartTime, EndTime)) return;
            double dBStartTime = 0;
            double dBEndTime = 0;
            // 更改起始时间
            if (StartTime == string.Empty)
            {
                // Start was cleared: if an end exists, start becomes end − IntervalTime, floored
                // at 0 (end 1.5, interval 2 gives start 0).
                if (StrEndTime != string.Empty)
                {
                    dBEndTime = Convert.ToDouble(EndTime);
                    dBStartTime = dBEndTime >= IntervalTime ? dBEndTime - IntervalTime : 0;
                    this.textStartTime.Text = Convert.ToString(dBStartTime);
                }
            }
            else
            {
                dBStartTime = Convert.ToDouble(StartTime);
                if (dBStartTime > MaxTime) 
                {
                    this.textStartTime.Text = StrStartTime;
                    var str = UITools.GTR("起始时间超出限制");
                    CommFunClass.ShowError(str);
                    return;
                }
                else
                {
                    if (EndTime == string.Empty) // 更改起始时间, 若结束时间为空，则自动偏移间隔时间
                    {
                        dBEndTime = dBStartTime + IntervalTime >= MaxTime ? MaxTime : dBStartTime + IntervalTime;
                        this.textEndTime.Text = Convert.ToString(dBEndTime);
                    }
                    else // 起始结束时间不为空时,起始时间只能<= 结束时间
                    {
                        dBEndTime = Convert.ToDouble(EndTime);
                        if(dBStartTime > dBEndTime)
                        {
                            this.textStartTime.Text = StrStartTime;
                            var str = UITools.GTR("起始时间应小于结束时间");
                            CommFunClass.ShowError(str);
                            return;
                        }
                        else
                        {
                            dBEndTime = dBEndTime - dBStartTime > IntervalTime ? dBStartTime + IntervalTime : dBEndTime;
                            this.textEndTime.Text = Convert.ToString(dBEndTime);
                        }
                    }
                }
            }
            // Only a pair that passes this last check is stored in StrStartTime and StrEndTime,
            // which RestoreIfNotNumber and the error branches fall back to, and only then does the
            // presenter redraw.
            if (dBStartTime > dBEndTime)
            {
                this.textStartTime.Text = StrStartTime;
                var str = UITools.GTR("起始时间应小于结束时间");
                CommFunClass.ShowError(str);
            }
            else
            {
                StrStartTime = this.textStartTime.Text;
                StrEndTime = this.textEndTime.Text;
                EventTrigger.TriggerEvent(_presenter.ReDraw, null, null);
            }
        }

        private void endTimeTextEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') 
            {
                endTimeTextEdit_Leave(null, null);
            }
        }

        /// <summary>
        /// Validates a new end time and derives the start. Unlike the start handler, an end above
        /// MaxTime is clamped to MaxTime silently instead of refused. With IntervalTime 2: end 3,
        /// start empty gives start 1; start 0.5, end 3.5 raises start to 1.5 so the window stays
        /// within 2 s; start above end is refused and the end box reverts.
        /// </summary>
        private void endTimeTextEdit_Leave(object sender, System.EventArgs e)
        {
            var StartTime = this.textStartTime.Text;
            var EndTime = this.textEndTime.Text;
            if (RestoreIfNotNumber(StartTime, EndTime)) return;
            double dBStartTime = 0;
            double dBEndTime = 0;
            // 更改结束时间
            if (EndTime == string.Empty)
            {
                // End was cleared: it is rebuilt from the current start as start + IntervalTime,
                // capped at MaxTime.
                if (StartTime != string.Empty)
                {
                    dBStartTime = Convert.ToDouble(StartTime);
                    dBEndTime = dBStartTime + IntervalTime >= MaxTime ? MaxTime : dBStartTime + IntervalTime;
                    this.textEndTime.Text = Convert.ToString(dBEndTime);
                }
            }
            else
            {
                dBEndTime = Convert.ToDouble(EndTime);
                if (dBEndTime > MaxTime)
                {
                    dBEndTime = MaxTime;
                    this.textEndTime.Text = Convert.ToString(dBEndTime);
                }
                if (StartTime == string.Empty) // 更改结束时间, 若起始时间为空，则为结束时间减去间隔时间
                {
                    dBStartTime = dBEndTime >= IntervalTime ? dBEndTime - IntervalTime : 0;
                    this.textStartTime.Text = Convert.ToString(dBStartTime);
                }
                else // 起始结束时间不为空时,结束时间需要小于间隔时间
                {
                    dBStartTime = Convert.ToDouble(StartTime);
                    if (dBStartTime > dBEndTime)
                    {
                        this.textEndTime.Text = StrEndTime;
                        var str = UITools.GTR("结束时间应大于开始时间");
                        CommFunClass.ShowError(str);
                        return;
                    }
                    else
                    {
                        dBStartTime = (dBEndTime - dBStartTime <= IntervalTime) ? dBStartTime : dBEndTime - IntervalTime;
                        this.textStartTime.Text = Convert.ToString(dBStartTime);
                    }
                }
            }
            if (dBStartTime > dBEndTime)
            {
                this.textEndTime.Text = StrEndTime;
                var str = UITools.GTR("结束时间应大于开始时间");
                CommFunClass.ShowError(str);
                return;
            }
            else
            {
                StrStartTime = this.textStartTime.Text;
                StrEndTime = this.textEndTime.Text;
                EventTrigger.TriggerEvent(_presenter.ReDraw, null, null);
            }
        }
        private void TextNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                TextNum_Leave(null, null);
            }
        }
        /// <summary>
        /// An empty box or 0 shows a warning and puts back the current
        /// ControllerStatusVars.MaxPointNum. Otherwise the value is capped at 3000 (5000 becomes
        /// 3000), written to ControllerStatusVars.MaxPointNum itself rather than a per-view copy,
        /// echoed back, and the time limits are recomputed.
        /// </summary>
        private void TextNum_Leave(object sender, System.EventArgs e)
        {
            if (this.textNum.Text == string.Empty)
            {
                var warningMsg = UITools.GTR("内容不能为空！");
                CommFunClass.ShowDialogWarning(warningMsg, CommFunClass.StrError, MessageBoxIcon.Warning);
                this.textNum.Text = Convert.ToString(ControllerStatusVars.MaxPointNum);
            }
            else
            {
                var num = Convert.ToInt32(this.textNum.Text);
                if(num == 0)
                {
                    var warningMsg = UITools.GTR("输入的数值不能为0！");
                    CommFunClass.ShowDialogWarning(warningMsg, CommFunClass.StrError, MessageBoxIcon.Warning);
                    this.textNum.Text = Convert.ToString(ControllerStatusVars.MaxPointNum);
                }
                else
                {
                    ControllerStatusVars.MaxPointNum = Math.Min(num, 3000);
                    this.textNum.Text = Convert.ToString(ControllerStatusVars.MaxPointNum);
                    refreshTime();
                }
            }
        }
        /// <summary>
        /// The point count is limited by the samples available: with SampleTime 0.004 s,
        /// MaxPointNum 3000 and 10000 samples, points = 3000 and IntervalTime = 0.004 × 2999 =
        /// 11.996 s; with only 1001 samples, IntervalTime = 4 s. The start handler then re-runs so
        /// the current window is pulled inside the new limit and redrawn.
        /// </summary>
        private void refreshTime()
        {
            int points = Math.Min(ControllerStatusVars.MaxPointNum, this.ControllerTrackData.TrackData[0].Count);
            this.IntervalTime = this.ControllerTrackData.SampleTime * (points -1);
            this.labelMaxInterval.Text = UITools.GTR("最大时间间隔") + this.IntervalTime.ToString() + "s";
            startTimeTextEdit_Leave(null,null);
        }


        /// <summary>
        /// 展示采样间隔时间
        /// </summary>
        /// <param name="sampleTime"></param>
        public void DisplaySampleTime(double sampleTime)
        {
            // Shown in the red label next to the point-count box.
            this.labelSample.Text = UITools.GTR("当前采样时间间隔：") + sampleTime.ToString() + "s";
        }

        private void comboBoxStyle_SelectIndexChanged(object sender, EventArgs e)
        {

            // The style is passed on as its display text; the presenter side can map it back to an
            // index through DrawStyle.
            ComboBoxEdit cmb = sender as ComboBoxEdit;
            if (cmb == null) return;
            this.DrawStyleText = cmb.Text;
            EventTrigger.TriggerEvent(_presenter.StyleChanged, null, null);          
        }

        /// <summary>
        /// Every style first resets zoom and scroll, shows all axis labels and locks rotation.
        /// Index 0 turns 270° about X and hides Z labels, index 1 turns 90° about Y and hides X
        /// labels, index 2 keeps 0° about X and hides Y labels; any other index, including 3,
        /// restores the default 3D tilt and unlocks rotation.
        /// </summary>
        public void SetAxisStyle(int index)
        {
            _chart3D.ZoomPercent = 100;
            _chart3D.HorizontalScrollPercent = 0;
            _chart3D.VerticalScrollPercent = 0;
            System.Windows.Media.Media3D.AxisAngleRotation3D axisAngleRotation =
                    new System.Windows.Media.Media3D.AxisAngleRotation3D();
            _chart3D.ZAxis.Label.Visible = true;
            _chart3D.XAxis.Label.Visible = true;
            _chart3D.YAxis.Label.Visible = true;
            _chart3D.EnableRuntimeRotation = false;
            switch (index)
            {
                case 0:
                    // 绕x轴旋转270度，产生xy投影
                    axisAngleRotation.Angle = 270; // 旋转角度
                    axisAngleRotation.Axis = new System.Windows.Media.Media3D.Vector3D(1, 0, 0); // 特定旋转轴
                    _chart3D.ZAxis.Label.Visible = false;
                    break; ;
                case 1:
                    // 绕y轴旋转90度，产生yz投影
                    axisAngleRotation.Angle = 90; // 旋转角度
                    axisAngleRotation.Axis = new System.Windows.Media.Media3D.Vector3D(0, 1, 0); // 特定旋转轴
                    _chart3D.XAxis.Label.Visible = false;
                    break; ;
                case 2:
                    // 绕x轴旋转0度，产生xz投影
                    axisAngleRotation.Angle = 0; // 旋转角度
                    axisAngleRotation.Axis = new System.Windows.Media.Media3D.Vector3D(1, 0, 0); // 特定旋转轴
                    _chart3D.YAxis.Label.Visible = false;
                    break;
                default:
                    _chart3D.EnableRuntimeRotation = true;
                    axisAngleRotation.Angle = 30;
                    axisAngleRotation.Axis = new System.Windows.Media.Media3D.Vector3D(0.8, -0.2, 0);
                    break; ;
            }
            _chart3D.ContentTransform = new System.Windows.Media.Media3D.RotateTransform3D
            {
                Rotation = axisAngleRotation
            };
        }

        /// <summary>
        /// Reads from the focused grid row, so the result depends on which row the user last
        /// selected.
        /// </summary>
        public object GetRowCellValue(string fieldName)
        {
            return gridViewTrack.GetFocusedRowCellValue(fieldName);
        }

        /// <summary>
        /// Replacing SeriesSource swaps every series the chart draws at once.
        /// </summary>
        public void RefreshSource(DevExpress.Xpf.Charts.Series3DStorage source)
        {
            _chart3D.SeriesSource = source;  
        }

        /// <summary>
        /// Puts the chart into the host and hooks its mouse handlers; called once from
        /// InitialChartControl.
        /// </summary>
        public void InitElementHost3D(DevExpress.Xpf.Charts.Chart3DControl chart3D)
        {
            this.elementHost3D.Child = chart3D; // WPF 控件
            this.elementHost3D.Dock = System.Windows.Forms.DockStyle.Fill;
            Chart3DDataBind();
        }

        /// <summary>
        /// Checking a row is refused with a message when the presenter already holds three
        /// parameter names; unchecking is always allowed. The accepted state is stored in
        /// TrackVisualizationData.IsDraw before DrawEvent fires, so the presenter reads the new
        /// value.
        /// </summary>
        private void repositoryItemCheckEditDraw_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit checkEdit = sender as CheckEdit;
            if (checkEdit == null) return;

            if (checkEdit.Checked && this._presenter.ParaNames.Count == 3)
            {
                checkEdit.Checked = false;
                string WarningMsg = UITools.GTR("绘制参数达上限");
                CommFunClass.ShowDialogOK(WarningMsg, MessageBoxIcon.Asterisk);
                return;
            }
            this.TrackVisualizationData.IsDraw = checkEdit.Checked;
            EventTrigger.TriggerEvent(_presenter.DrawEvent, null, null);
        }

        private void Chart3DDataBind()
        {
            // Left button down, up and move together implement Ctrl-drag panning of the chart.
            if (_chart3D == null) return;
            //鼠标拖动事件
            _chart3D.MouseLeftButtonDown += chart3DControl_MouseleftButtonDown;
            _chart3D.MouseLeftButtonUp += chart3DControl_MouseLeftButtonUp;
            _chart3D.MouseMove += chart3DControl_MouseMove;
        }


        /// <summary>
        /// Ends any pan; rotation is unlocked again only when the 3D style (last index) is
        /// selected, since projections keep it locked.
        /// </summary>
        private void chart3DControl_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            isDragging = false;
            int index = this.DrawStyle.Count -1;
            if (comboBoxStyle.SelectedIndex == index)
                _chart3D.EnableRuntimeRotation = true;
        }

        /// <summary>
        /// Only Control alone (not Control with Shift or Alt) starts a pan; rotation is locked so
        /// the drag moves the chart instead of turning it, and the start point is divided by the
        /// render scale factors M11 and M22.
        /// </summary>
        private void chart3DControl_MouseleftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control)
            {
                isDragging = true;
                _chart3D.EnableRuntimeRotation = false;
                var endPointPixel = e.GetPosition(_chart3D);
                this.endPoint =new System.Windows.Point(endPointPixel.X / _chart3D.RenderTransform.Value.M11,
                    endPointPixel.Y /_chart3D.RenderTransform.Value.M22); ;
            }
        }


        /// <summary>
        /// Each move turns the mouse offset into a share of the host size: on a 988-pixel-wide host
        /// a 98.8-pixel move adds 10 % to HorizontalScrollPercent. The vertical offset is
        /// subtracted because screen Y grows downward, both values are clamped to −100…100, and the
        /// current point becomes the reference for the next move.
        /// </summary>
        private void chart3DControl_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (isDragging && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control)
            {
                var curPointPixel = e.GetPosition(_chart3D);
                var curPoint = new System.Windows.Point(
                    curPointPixel.X / _chart3D.RenderTransform.Value.M11,
                    curPointPixel.Y / _chart3D.RenderTransform.Value.M22);
                double endOffsetX = curPoint.X - endPoint.X;
                double endOffsetY = curPointPixel.Y - endPoint.Y;

                // 将偏移量转换为百分比
                double horizontalOffsetPercent =
                     _chart3D.HorizontalScrollPercent + (endOffsetX / this.elementHost3D.Width) * 100;
                double verticalOffsetPercent =
                     _chart3D.VerticalScrollPercent - (endOffsetY / this.elementHost3D.Height) * 100;

                // 移动3D图表
                horizontalOffsetPercent = Math.Min(horizontalOffsetPercent, 100);
                horizontalOffsetPercent = Math.Max(horizontalOffsetPercent, -100);
                verticalOffsetPercent = Math.Min(verticalOffsetPercent, 100);
                verticalOffsetPercent = Math.Max(verticalOffsetPercent, -100);
                _chart3D.HorizontalScrollPercent = horizontalOffsetPercent;
                _chart3D.VerticalScrollPercent = verticalOffsetPercent;
                // 更新最后鼠标位置
                this.endPoint = curPoint;
            }
        }
        #endregion
    }
}
