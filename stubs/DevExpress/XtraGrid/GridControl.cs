// Stand-in for DevExpress.XtraGrid.GridControl (DevExpress WinForms): the grid control. A UserControl that hosts
// one DataGridView; the MainView (a GridView) binds the DataSource to it and drives it (columns, rows, editing,
// events). Holds the repository editors and the view collection the designers fill.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        /// <summary>The row handle that names no row.</summary>
        public const int InvalidRowHandle = int.MinValue;
        /// <summary>The row handle of the new-item row.</summary>

        private object dataSource;
        private string dataMember = "";
        private BaseView mainView;

        public GridControl()
        {
            Grid = new KeyGrid
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoGenerateColumns = false,
                RowHeadersWidth = 24,
                BackgroundColor = System.Drawing.SystemColors.Window,
                BorderStyle = BorderStyle.None,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2,
            };
            // Own binding context: the rows are there as soon as the DataSource is set, shown or not.
            Grid.BindingContext = new BindingContext();
            Grid.EditingControlShowing += (s, e) =>
            {
                e.Control.KeyPress -= OnEditorKeyPress;
                e.Control.KeyPress += OnEditorKeyPress;
            };
            // The grid is the control the mouse is over: its mouse events are the control's own.
            Grid.MouseDown += (s, e) => OnMouseDown(e);
            Grid.MouseUp += (s, e) => OnMouseUp(e);
            Grid.MouseClick += (s, e) => OnMouseClick(e);
            Grid.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            Controls.Add(Grid);
            ViewCollection = new ViewCollection(this);
            RepositoryItems = new RepositoryItemCollection();
            LevelTree = new GridLevelNode();
            EmbeddedNavigator = new GridEmbeddedNavigator();
        }

        /// <summary>The DataGridView the main view draws into.</summary>
        [Browsable(false)]
        public DataGridView Grid { get; }

        public ViewCollection ViewCollection { get; }
        public ViewCollection Views => ViewCollection;
        public RepositoryItemCollection RepositoryItems { get; }
        public GridLevelNode LevelTree { get; }
        public GridEmbeddedNavigator EmbeddedNavigator { get; }
        public bool UseDisabledStatePainter { get; set; } = true;

        public BaseView MainView
        {
            get => mainView;
            set
            {
                if (mainView == value) return;
                mainView?.Detach();
                mainView = value;
                if (mainView != null)
                {
                    if (!ViewCollection.Contains(mainView)) ViewCollection.Add(mainView);
                    mainView.Attach(this);
                }
            }
        }

        public BaseView FocusedView => mainView;

        public object DataSource
        {
            get => dataSource;
            set
            {
                if (ReferenceEquals(dataSource, value)) return;
                dataSource = value;
                mainView?.OnDataSourceChanged();
                OnDataSourceChanged(EventArgs.Empty);
            }
        }

        public string DataMember
        {
            get => dataMember;
            set { dataMember = value ?? ""; mainView?.OnDataSourceChanged(); }
        }

        public event EventHandler DataSourceChanged;
        public event KeyPressEventHandler EditorKeyPress;

        protected virtual void OnDataSourceChanged(EventArgs e) => DataSourceChanged?.Invoke(this, e);

        private void OnEditorKeyPress(object sender, KeyPressEventArgs e) => EditorKeyPress?.Invoke(this, e);

        /// <summary>Re-reads the data source (after rows were added or removed behind the grid's back).</summary>
        public void RefreshDataSource() => mainView?.OnDataSourceChanged();

        public void BeginInit() { }

        public void EndInit()
        {
            if (mainView == null && ViewCollection.Count > 0) MainView = ViewCollection[0];
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) MainView = null;
            base.Dispose(disposing);
        }
    }

    /// <summary>The grid a GridControl hosts. Mono's grid begins an edit for a key from 0 to Z before it raises the key's
    /// events, also with ctrl or alt held and on the key's release (a ctrl shortcut's letter is often released after ctrl);
    /// the vendor's grid opens an editor for a key typed alone, and that key's character is the editor's first. Mono's grid
    /// hands the character on to its own editing control only (a repository editor opened over the cell has the focus), and
    /// its Escape cancels an edit without giving the focus back from its editing control (its EndEdit gives it back).
    /// Mono's grid also begins an edit for a press of any button on the current cell (the vendor's, for the left one only),
    /// and raises a click's content click for the cell under the release, another row once the press scrolled its cell into view.</summary>
    internal sealed class KeyGrid : DataGridView
    {
        private bool opensNoEditor, clicking;
        private HitTestInfo pressed = HitTestInfo.Nowhere;

        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            // A character goes to the control in the grid that has the focus (Mono's ReflectMessage calls its WndProc).
            Control editor = this;
            while (m.Msg == 0x102 && EditingControl == null
                && editor.Controls.Cast<Control>().FirstOrDefault(c => c.ContainsFocus) is Control inner) editor = inner;
            if (editor != this) return ReflectMessage(editor.Handle, ref m);
            opensNoEditor = m.Msg == 0x101 || m.Msg == 0x105 || (ModifierKeys & (Keys.Control | Keys.Alt)) != 0;
            try { return base.ProcessKeyEventArgs(ref m); }
            finally { opensNoEditor = false; }
        }

        public override bool BeginEdit(bool selectAll) => !opensNoEditor && base.BeginEdit(selectAll);

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressed = HitTest(e.X, e.Y);
            opensNoEditor = e.Button != MouseButtons.Left;
            try { base.OnMouseDown(e); }
            finally { opensNoEditor = false; }
        }

        // A click's content click is the pressed cell's (a check box toggles the row pressed).
        protected override void OnMouseClick(MouseEventArgs e)
        {
            clicking = pressed.Type == DataGridViewHitTestType.Cell;
            try { base.OnMouseClick(e); }
            finally { clicking = false; }
        }

        protected override void OnCellContentClick(DataGridViewCellEventArgs e) =>
            base.OnCellContentClick(clicking ? new DataGridViewCellEventArgs(pressed.ColumnIndex, pressed.RowIndex) : e);

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            bool cancelling = e.KeyCode == Keys.Escape && IsCurrentCellInEditMode;
            bool processed = base.ProcessDataGridViewKey(e);
            if (cancelling) Focus();
            return processed;
        }
    }

    /// <summary>The views a grid owns (ViewCollection.AddRange in designers).</summary>
    public class ViewCollection : Collection<BaseView>
    {
        private readonly GridControl owner;

        public ViewCollection(GridControl owner) { this.owner = owner; }

        public void AddRange(BaseView[] views)
        {
            foreach (BaseView v in views)
                if (v != null && !Contains(v)) Add(v);
        }

        protected override void InsertItem(int index, BaseView item)
        {
            base.InsertItem(index, item);
            if (item != null && item.GridControl == null) item.GridControl = owner;
        }
    }

    /// <summary>The data navigator below the grid; only its margin is set.</summary>
    public class GridEmbeddedNavigator
    {
        public Padding Margin { get; set; }
    }
}
