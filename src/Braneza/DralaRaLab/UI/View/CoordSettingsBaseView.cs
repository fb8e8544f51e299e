/*
 * Builds a coordinate settings view made of a two-level grid and a calibration panel.
 * CreateDataPanel binds the top level to the "Coords" member, one coordinate per row, and opens
 * each row into child point rows through RelationName. Clicking a child row pops up a flyout
 * holding a PointOperateView just under the mouse, and opening a cell editor hides it again. Focus
 * changes in the child view update CurrentPointIdx, and the SetCalibrationMethods, SetCoords and
 * RefreshImage methods pass their data on to the CoordCalibView. The two-argument constructor must
 * be used before CreateDataPanel or CreateWizardPanel, since both rely on the names and the view
 * it sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Win;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class CoordSettingsBaseView : ParamSetBaseView
    {
        /// <summary>
        /// Template view for the child level: it is handed to the level node in CreateDataPanel and
        /// shows the point rows of each expanded coordinate row.
        /// </summary>
        protected GridView GridView1 { get; set; }
        /// <summary>
        /// Raw row handle focused in the child view, not a list index; it stays -1 until a child
        /// row first gets focus.
        /// </summary>
        protected int CurrentPointIdx { get; set; }
        protected CoordCalibView CalibrationView { get; set; }

        private FlyoutPanel FlyoutPanel { get; set; }

        /// <summary>
        /// Filled in by InitFlyoutPanel, so it is null until CreateDataPanel has run.
        /// </summary>
        protected PointOperateView PointOperateView { get; set; }

        protected string CoordName { get; set; }
        protected string RelationName { get; set; }

        /// <summary>
        /// Skips InitializeComponent and leaves CoordName, RelationName and CalibrationView null,
        /// though the panel builders and setters below use them.
        /// </summary>
        public CoordSettingsBaseView()
        {
        }

        public CoordSettingsBaseView(string coordName, string relationName)
        {
            InitializeComponent();
            CoordName = coordName;
            RelationName = relationName;
            // The label gets a separator appended, so coordName "Tool" is shown as "Tool : ".
            CalibrationView = new CoordCalibView()
            {
                CoordName = coordName + " : "
            };
            CurrentPointIdx = -1;
        }

        /// <summary>
        /// The panel is split at 200 before the calibration view is handed back for display.
        /// </summary>
        public override Control CreateWizardPanel()
        {
            SplitPosition(200);
            return CalibrationView;
        }

        /// <summary>
        /// Writes to GridControl, so CreateDataPanel must already have created it.
        /// </summary>
        protected override void InitBaseView(object dataSource)
        {
            GridControl.DataSource = dataSource;
        }


        public override Control CreateDataPanel()
        {
            // The level node ties RelationName to GridView1, so each main row opens into its
            // related child rows shown in that view.
            var repository = new GridLevelNode();          
            MainGridView = new GridView();
            GridView1 = new GridView();
            GridControl = new GridControl();
            // The BeginInit and EndInit calls around this block let the grid, views and flyout
            // take all their settings as one batch before they apply them.
            FlyoutPanel = new FlyoutPanel();
            ((ISupportInitialize)(GridControl)).BeginInit();
            ((ISupportInitialize)(MainGridView)).BeginInit();
            ((ISupportInitialize)(GridView1)).BeginInit();
            ((ISupportInitialize)(FlyoutPanel)).BeginInit();
            FlyoutPanel.SuspendLayout();
            // repository
            repository.LevelTemplate = GridView1;
            repository.RelationName = RelationName;
            InitGridControl(GridControl);
            GridControl.LevelTree.Nodes.AddRange(new GridLevelNode[] { repository });
            // Binds the top level to the "Coords" member of whatever data source InitBaseView
            // later assigns.
            GridControl.DataMember = "Coords";
            GridControl.ViewCollection.AddRange(new BaseView[] { MainGridView, GridView1 });
            ((BaseView)MainGridView).Name = "mainGridView";
            InitGridView(MainGridView);
            // Columns are added only after InitGridView, which runs on a view that already has its
            // name.
            CustomMainGridView();
            ((BaseView)GridView1).Name = "gridView1";
            InitGridView(GridView1);
            CustomGridView1();
            InitFlyoutPanel();
            ((ISupportInitialize)(GridControl)).EndInit();
            ((ISupportInitialize)(MainGridView)).EndInit();
            ((ISupportInitialize)(GridView1)).EndInit();
            ((ISupportInitialize)(FlyoutPanel)).EndInit();
            FlyoutPanel.ResumeLayout(false);
            return GridControl;
        }

        private void CustomMainGridView()
        {
            MainGridView.Columns.AddRange(new[]
            {
                new GridColumn()
                {
                    // Caption and field name are both CoordName, so each row bound to the top
                    // level must have a field with exactly that name.
                    Caption = CoordName,
                    FieldName = CoordName,
                    VisibleIndex = 0,
                    MaxWidth= 40
                },
                new GridColumn()
                {
                    Caption = "X(mm)",
                    FieldName = "Value1",
                    VisibleIndex = 1
                },
                new GridColumn()
                {
                    Caption = "Y(mm)",
                    FieldName = "Value2",
                    VisibleIndex = 2
                },
                new GridColumn()
                {
                    Caption = "Z(mm)",
                    FieldName = "Value3",
                    VisibleIndex = 3
                },
                new GridColumn()
                {
                    Caption = "A(°)",
                    FieldName = "Value4",
                    VisibleIndex = 4
                },
                new GridColumn()
                {
                    Caption = "B(°)",
                    FieldName = "Value5",
                    VisibleIndex = 5
                },
                new GridColumn()
                {
                    Caption = "C(°)",
                    FieldName = "Value6",
                    VisibleIndex = 6
                }
            });
            // Opens a cell editor on the first click rather than needing a second click or a
            // double-click.
            MainGridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            // Also attached to the main view, but the handler returns at once for that view, so
            // only child rows open the flyout.
            MainGridView.RowClick += gridView_RowClick;
        }

        private void CustomGridView1()
        {
            GridView1.Columns.AddRange(new[]
           {
                new GridColumn()
                {
                    Caption = "Point",
                    FieldName = "Point",
                    VisibleIndex = 0,
                    MaxWidth = 60
                },
                new GridColumn()
                {
                    Caption = "X(mm)",
                    FieldName = "Value1",
                    VisibleIndex = 1
                },
                new GridColumn()
                {
                    Caption = "Y(mm)",
                    FieldName = "Value2",
                    VisibleIndex = 2
                },
                new GridColumn()
                {
                    Caption = "Z(mm)",
                    FieldName = "Value3",
                    VisibleIndex = 3
                },
                new GridColumn()
                {
                    Caption = "A(°)",
                    FieldName = "Value4",
                    VisibleIndex = 4
                },
                new GridColumn()
                {
                    Caption = "B(°)",
                    FieldName = "Value5",
                    VisibleIndex = 5
                },
                new GridColumn()
                {
                    Caption = "C(°)",
                    FieldName = "Value6",
                    VisibleIndex = 6
                }
            });
            GridView1.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            GridView1.RowClick += gridView_RowClick;
            GridView1.FocusedRowChanged += gridView1_FocusedRowChanged;
        }

        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Holds the handle of the newly focused row; if no row is focused it takes whatever
            // handle the grid reports for that state.
            CurrentPointIdx = e.FocusedRowHandle;
        }

        private void InitFlyoutPanel()
        {
            // A fresh Controller is built just for this popup and is not shared with other parts
            // of this view.
            var ctrl = new Controller("");

            PointOperateView = new PointOperateView(ctrl, false);
            FlyoutPanel.Appearance.BackColor = Color.Transparent;
            FlyoutPanel.Appearance.Options.UseBackColor = true;
            FlyoutPanel.Controls.Add(PointOperateView);
            FlyoutPanel.Location = new Point(77, 11);
            FlyoutPanel.Name = "FlyoutPanel";
            FlyoutPanel.OptionsBeakPanel.BackColor = Color.Transparent;
            FlyoutPanel.OwnerControl = GridControl;
            // The width follows the point view, while the height is fixed at 29.
            FlyoutPanel.Size = new Size(PointOperateView.Width, 29);
            FlyoutPanel.TabIndex = 10;
            // Manual anchoring means placement comes only from Options.Location, which
            // gridView_RowClick sets on every click.
            FlyoutPanel.Options.AnchorType = PopupToolWindowAnchor.Manual;
            FlyoutPanel.Options.AnimationType = PopupToolWindowAnimation.Slide;
            FlyoutPanel.Options.CloseOnHidingOwner = true;
            // The popup closes on a click outside it and whenever the grid is hidden.
            FlyoutPanel.Options.CloseOnOuterClick = true;
            GridControl.Controls.Add(FlyoutPanel);

            // Hides the popup when an editor opens in either view, so it does not cover the cell
            // being edited.
            GridView1.ShownEditor += gridView_ShowEditor;
            MainGridView.ShownEditor += gridView_ShowEditor;
        }

        private void gridView_RowClick(object sender, RowClickEventArgs e)
        {
            var gridView = sender as GridView;
            if(gridView == null || gridView == MainGridView)
            {
                return;
            }
            // MousePosition is in screen coordinates; moving it 15 px down puts the popup under
            // the cursor, for example screen (500,300) becomes (500,315) before it is converted to
            // grid client coordinates.
            Point clickPoint = Control.MousePosition;
            clickPoint.Y += 15;
            FlyoutPanel.Options.Location = GridControl.PointToClient(clickPoint);
            // Hiding first makes a second click on another row move the popup instead of leaving
            // it where it was.
            FlyoutPanel.HidePopup(true);
            FlyoutPanel.ShowPopup();
        }

        private void gridView_ShowEditor(object sender, EventArgs e)
        {
            FlyoutPanel.HidePopup(true);
        }

        public void SetCalibrationMethods(List<string> methods, int currentSelect)
        {
            CalibrationView.SetCalibMethod(methods, currentSelect);   
        }

        public void SetCalibrationMethods(List<string> methods, string currentItem)
        {
            CalibrationView.SetCalibMethod(methods, currentItem);
        }

        public void SetCoords(List<string> coords, int currentCoordIndex)
        {
            CalibrationView.SetCoords(coords, currentCoordIndex);
        }

        public void SetCoords(List<string> coords, string currentUser)
        {
            CalibrationView.SetCoords(coords, currentUser);
        }

        /// <summary>
        /// Image.FromFile throws if the path is missing or not an image, and it keeps the file open
        /// while the image exists. The image is handed to CalibrationView and not disposed here.
        /// </summary>
        public void RefreshImage(string name)
        {
            var img = Image.FromFile(name);
            CalibrationView.RefreshImage(img);
        }
    }
}
