// Stand-in for DevExpress.XtraBars.Ribbon.RecentStackPanel (DevExpress WinForms): a captioned column of recent items,
// drawn as a panel with the caption on top and the items' controls stacked below it.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RecentStackPanel : Panel
    {
        private readonly Label captionLabel;
        private string caption = "";

        public RecentStackPanel()
        {
            Items = new RecentItemCollection(this);
            ImageOptions = new RecentItemImageOptions(UpdateCaption);
            AutoScroll = true;
            captionLabel = new Label { Dock = DockStyle.Top, Height = 32, Font = new Font(Control.DefaultFont.FontFamily, 12f), Visible = false, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleLeft };
            Controls.Add(captionLabel);
        }

        public RecentItemCollection Items { get; }
        public RecentItemImageOptions ImageOptions { get; }
        public string Caption { get => caption; set { caption = value ?? ""; UpdateCaption(); } }

        /// <summary>The item shown as selected (a tab item).</summary>
        public RecentItemBase SelectedItem { get; set; }

        /// <summary>The recent control that shows this panel.</summary>
        public RecentItemControl OwnerControl { get; internal set; }

        private void UpdateCaption()
        {
            captionLabel.Text = (ImageOptions.Image != null ? "      " : "") + caption;
            captionLabel.Image = ImageOptions.Image;
            captionLabel.Visible = caption.Length > 0;
        }

        internal void LayoutItems()
        {
            SuspendLayout();
            foreach (Control c in Controls.Cast<Control>().Where(c => c != captionLabel).ToArray()) Controls.Remove(c);
            // Dock=Top stacks the last added control on top: add the items from the last to the first, caption last.
            foreach (RecentItemBase item in Items.Reverse())
            {
                if (item.View == null) item.View = item.CreateView();
                item.View.Dock = DockStyle.Top;
                item.Update();
                Controls.Add(item.View);
            }
            captionLabel.SendToBack();
            ResumeLayout();
        }
    }

    /// <summary>Stand-in for DevExpress.XtraBars.Ribbon.RecentItemCollection: the items of a recent panel.</summary>
    public class RecentItemCollection : Collection<RecentItemBase>
    {
        private readonly RecentStackPanel owner;

        internal RecentItemCollection(RecentStackPanel owner) { this.owner = owner; }

        public void AddRange(RecentItemBase[] items)
        {
            if (items == null) return;
            foreach (RecentItemBase i in items) Add(i);
        }

        protected override void InsertItem(int index, RecentItemBase item)
        {
            if (item == null || Contains(item)) return;
            item.OwnerPanel = owner;
            base.InsertItem(index, item);
            owner.LayoutItems();
        }

        protected override void RemoveItem(int index)
        {
            this[index].OwnerPanel = null;
            base.RemoveItem(index);
            owner.LayoutItems();
        }
    }
}
