// Stand-in for DevExpress.XtraBars.Docking.DockPanel (DevExpress WinForms): a captioned panel docked at a form edge
// (with a splitter to resize it), or a tab container whose child dock panels show as tabs. Its header shows the
// caption and the custom header buttons.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010;

namespace DevExpress.XtraBars.Docking
{
    public class DockPanel : Panel
    {
        private readonly Panel header;
        private readonly Label caption;
        private readonly FlowLayoutPanel buttonBar;
        private TabControl tabs;
        private Splitter splitter;
        private DockingStyle dock = DockingStyle.Float;
        private DockPanel activeChild;
        private bool tabbed;

        public DockPanel()
        {
            CustomHeaderButtons = new CustomHeaderButtonCollection(RebuildHeaderButtons);
            header = new Panel { Dock = DockStyle.Top, Height = 22, BackColor = SystemColors.ControlDark };
            caption = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, ForeColor = SystemColors.ControlLightLight };
            buttonBar = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, FlowDirection = FlowDirection.LeftToRight, WrapContents = false, Padding = new Padding(0), Margin = new Padding(0) };
            header.Controls.Add(caption);
            header.Controls.Add(buttonBar);
            caption.Click += (s, e) => OnClick(e);
            caption.MouseDown += (s, e) => Activate();
            Controls.Add(header);
        }

        public Guid ID { get; set; }
        public Size OriginalSize { get; set; }
        public DockingStyle SavedDock { get; set; }
        public DockPanel SavedParent { get; set; }
        public bool FloatVertical { get; set; }
        public CustomHeaderButtonCollection CustomHeaderButtons { get; }
        public DockManager DockManager { get; internal set; }

        /// <summary>The client area (the first ControlContainer put into the panel).</summary>
        public ControlContainer ControlContainer => Controls.OfType<ControlContainer>().FirstOrDefault();

        public event ButtonEventHandler CustomButtonClick;

        public override string Text
        {
            get => base.Text;
            set
            {
                base.Text = value;
                caption.Text = value;
                if (ParentPanel != null && Parent is TabPage page) page.Text = value;
            }
        }

        /// <summary>Where the panel is docked; Fill for a panel inside a tab container.</summary>
        public new DockingStyle Dock
        {
            get => dock;
            set
            {
                dock = value;
                if (ParentPanel != null) return; // a tab of a container keeps filling its tab
                switch (value)
                {
                    case DockingStyle.Top: base.Dock = DockStyle.Top; break;
                    case DockingStyle.Bottom: base.Dock = DockStyle.Bottom; break;
                    case DockingStyle.Left: base.Dock = DockStyle.Left; break;
                    case DockingStyle.Right: base.Dock = DockStyle.Right; break;
                    case DockingStyle.Fill: base.Dock = DockStyle.Fill; break;
                    default: base.Dock = DockStyle.None; break;
                }
                UpdateSplitter();
            }
        }

        /// <summary>Child panels show as tabs (set on a container panel).</summary>
        public bool Tabbed
        {
            get => tabbed;
            set { tabbed = value; header.Visible = !(value && tabs != null); }
        }

        /// <summary>The container this panel is a tab of, else null.</summary>
        public DockPanel ParentPanel { get; private set; }

        /// <summary>The child panels (tabs) of a container panel.</summary>
        public DockPanel[] Panels => tabs == null ? new DockPanel[0] : tabs.TabPages.Cast<TabPage>().SelectMany(p => p.Controls.OfType<DockPanel>()).ToArray();

        /// <summary>The selected tab of a container panel.</summary>
        public DockPanel ActiveChild
        {
            get => activeChild;
            set
            {
                if (value == null || value.ParentPanel != this) { activeChild = value; return; }
                activeChild = value;
                if (value.Parent is TabPage page && tabs.SelectedTab != page) tabs.SelectedTab = page;
            }
        }

        /// <summary>Makes the panel the active panel of its manager (and the selected tab of its container).</summary>
        public void Activate()
        {
            if (ParentPanel != null) ParentPanel.ActiveChild = this;
            Visible = true;
            (DockManager ?? ParentPanel?.DockManager)?.SetActivePanel(this);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (Panels.Length == 0) Activate();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is DockPanel child)
            {
                AddTab(child);
            }
            else if (e.Control is ControlContainer cc)
            {
                cc.Dock = DockStyle.Fill;
                cc.BringToFront();
            }
        }

        private void AddTab(DockPanel child)
        {
            if (tabs == null)
            {
                tabs = new TabControl { Dock = DockStyle.Fill, Alignment = TabAlignment.Bottom };
                tabs.SelectedIndexChanged += (s, e) =>
                {
                    DockPanel p = tabs.SelectedTab?.Controls.OfType<DockPanel>().FirstOrDefault();
                    if (p == null) return;
                    activeChild = p;
                    DockManager?.SetActivePanel(p);
                };
                Controls.Add(tabs);
                tabs.BringToFront();
                header.Visible = !tabbed;
            }
            Controls.Remove(child);
            var page = new TabPage(child.Text) { Padding = new Padding(0) };
            child.ParentPanel = this;
            child.SavedParent = this;
            child.DockManager = DockManager;
            child.splitter?.Dispose();
            child.splitter = null;
            child.SetDockFill();
            page.Controls.Add(child);
            tabs.TabPages.Add(page);
            if (activeChild == null) activeChild = child;
            else if (activeChild == child) tabs.SelectedTab = page;
        }

        private void SetDockFill() => base.Dock = DockStyle.Fill;

        internal void SetManager(DockManager manager)
        {
            DockManager = manager;
            foreach (DockPanel p in Panels) p.DockManager = manager;
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            UpdateSplitter();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (splitter != null) splitter.Visible = Visible;
        }

        /// <summary>Puts a splitter next to a panel docked at an edge of a non-panel parent so it can be resized.</summary>
        private void UpdateSplitter()
        {
            Control parent = Parent;
            bool edge = ParentPanel == null && parent != null && !(parent is TabPage) &&
                        (base.Dock == DockStyle.Left || base.Dock == DockStyle.Right || base.Dock == DockStyle.Top || base.Dock == DockStyle.Bottom);
            if (!edge)
            {
                if (splitter != null) { splitter.Parent?.Controls.Remove(splitter); splitter.Dispose(); splitter = null; }
                return;
            }
            if (splitter == null) splitter = new Splitter { MinSize = 30 };
            splitter.Dock = base.Dock;
            if (splitter.Parent != parent)
            {
                splitter.Parent?.Controls.Remove(splitter);
                parent.Controls.Add(splitter);
            }
            // The splitter must lie just in front of the panel in z-order so it docks right after it.
            parent.Controls.SetChildIndex(splitter, Math.Max(0, parent.Controls.GetChildIndex(this)));
            splitter.Visible = Visible;
        }

        private void RebuildHeaderButtons()
        {
            buttonBar.Controls.Clear();
            foreach (CustomHeaderButton b in CustomHeaderButtons)
            {
                CustomHeaderButton hb = b;
                var btn = new Button
                {
                    Size = new Size(20, 18), Margin = new Padding(1, 1, 1, 1), FlatStyle = FlatStyle.Flat,
                    Image = hb.UseImage ? hb.ImageOptions.Image ?? hb.Appearance.Image : null,
                    Text = hb.UseCaption && hb.ImageOptions.Image == null ? hb.Caption : "",
                    Enabled = hb.Enabled, Visible = hb.Visible, Tag = hb,
                };
                btn.FlatAppearance.BorderSize = 0;
                if (btn.Image == null && btn.Text.Length > 0) btn.AutoSize = true;
                new ToolTip().SetToolTip(btn, hb.ToolTip);
                btn.Click += (s, e) => CustomButtonClick?.Invoke(this, new ButtonEventArgs(hb));
                buttonBar.Controls.Add(btn);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) splitter?.Dispose();
            base.Dispose(disposing);
        }
    }
}
