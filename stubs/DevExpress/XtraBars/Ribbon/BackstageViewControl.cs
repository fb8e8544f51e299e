// Stand-in for DevExpress.XtraBars.Ribbon.BackstageViewControl (DevExpress WinForms): the full-window "File" view that
// the ribbon's application button opens: a column of items on the left (tabs, buttons, separators) and the selected
// tab's content on the right. Shown docked over the whole form; Escape or a button item closes it.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Ribbon
{
    public class BackstageViewControl : Control, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() => SelectedTab = selectedTab; // its content may have been set after it was selected

        private readonly Panel itemColumn;
        private readonly Panel contentArea;
        private BackstageViewTabItem selectedTab;

        public BackstageViewControl()
        {
            Items = new BackstageViewItemCollection(this);
            contentArea = new Panel { Dock = DockStyle.Fill };
            itemColumn = new Panel { Dock = DockStyle.Left, Width = 160, BackColor = SystemColors.Control };
            base.Controls.Add(contentArea);
            base.Controls.Add(itemColumn);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(itemColumn);
        }

        public BackstageViewItemCollection Items { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public RibbonControl OwnerControl { get; set; }
        public BackstageViewStyle Style { get; set; }
        public BackstageViewPaintStyle PaintStyle { get; set; }
        public bool VisibleInDesignTime { get; set; }

        /// <summary>Raised each time the view is shown.</summary>
        public event EventHandler Shown;

        public BackstageViewTabItem SelectedTab
        {
            get => selectedTab;
            set
            {
                if (value != null && !Items.Contains(value)) return;
                selectedTab = value;
                foreach (BackstageViewTabItem t in Items.OfType<BackstageViewTabItem>()) t.SetSelected(t == value);
                foreach (Control c in contentArea.Controls) c.Visible = value?.ContentControl == c;
                SelectedTabChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public int SelectedTabIndex
        {
            get => selectedTab == null ? -1 : Items.IndexOf(selectedTab);
            set => SelectedTab = value >= 0 && value < Items.Count ? Items[value] as BackstageViewTabItem : null;
        }

        public event EventHandler SelectedTabChanged;

        /// <summary>Tab contents added to the view go into the content area.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == itemColumn || e.Control == contentArea) return;
            Control c = e.Control;
            BeginInvokeOrNow(() =>
            {
                if (c.Parent != this) return;
                base.Controls.Remove(c);
                c.Dock = DockStyle.Fill;
                c.Visible = selectedTab?.ContentControl == c;
                contentArea.Controls.Add(c);
            });
        }

        private void BeginInvokeOrNow(Action a) => a();

        /// <summary>Shows the view over the client area of a form below the ribbon's caption strip.</summary>
        public void ShowOver(Form form)
        {
            if (form != null && Parent != form)
            {
                Parent?.Controls.Remove(this);
                form.Controls.Add(this);
            }
            if (Parent != null)
            {
                int top = OwnerControl != null && OwnerControl.Parent == Parent ? OwnerControl.Top + OwnerControl.CaptionHeight : 0;
                Dock = DockStyle.None;
                Bounds = new Rectangle(0, top, Parent.ClientSize.Width, Math.Max(0, Parent.ClientSize.Height - top));
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            }
            if (selectedTab == null) SelectedTab = Items.OfType<BackstageViewTabItem>().FirstOrDefault(t => t.Visible && t.Enabled);
            Visible = true;
            BringToFront();
            Focus();
            Shown?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Hides the view.</summary>
        public void HideBackstage()
        {
            Visible = false;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape && Visible) { HideBackstage(); return true; }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        internal void LayoutItems()
        {
            itemColumn.SuspendLayout();
            itemColumn.Controls.Clear();
            // Dock=Top stacks in reverse order of adding: add the last item first.
            foreach (BackstageViewItem item in Items.Reverse())
            {
                if (item.Button == null) item.Button = item.CreateButton();
                item.Update();
                itemColumn.Controls.Add(item.Button);
            }
            itemColumn.ResumeLayout();
        }
    }

    /// <summary>Stand-in for DevExpress.XtraBars.Ribbon.BackstageViewItemCollection: the items of a backstage view.</summary>
    public class BackstageViewItemCollection : Collection<BackstageViewItem>
    {
        private readonly BackstageViewControl owner;

        internal BackstageViewItemCollection(BackstageViewControl owner) { this.owner = owner; }

        protected override void InsertItem(int index, BackstageViewItem item)
        {
            if (item == null || Contains(item)) return;
            item.Control = owner;
            base.InsertItem(index, item);
            if (item is BackstageViewTabItem tab && tab.Selected) owner.SelectedTab = tab;
            owner.LayoutItems();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Control = null;
            base.RemoveItem(index);
            owner.LayoutItems();
        }
    }
}
