// Stand-in for DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView (DevExpress WinForms): documents as tabs of a
// TabControl (one TabPage per document, hosting its control), or floating in their own windows. Selecting a tab
// activates its document (DocumentActivated); the tab's context menu (PopupMenuShowing) offers Close, Close All But
// This, Close All Documents and Float; closing asks DocumentClosing first.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    public class TabbedView : BaseView
    {
        private readonly TabControl tabs;
        private readonly List<BaseDocument> documents = new List<BaseDocument>();
        private readonly List<BaseDocument> floatDocuments = new List<BaseDocument>();
        private BaseDocument activeDocument;
        private int updateCount;

        public TabbedView() : this(null) { }

        public TabbedView(IContainer container) : base(container)
        {
            tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.SelectedIndexChanged += (s, e) => { if (updateCount == 0) OnTabSelected(); };
            tabs.MouseUp += OnTabsMouseUp;
            Documents = new DocumentCollection(documents);
            FloatDocuments = new DocumentCollection(floatDocuments);
            Controller = new TabbedViewController(this);
            RootContainer = new DockingContainer();
        }

        public DocumentCollection Documents { get; }
        public DocumentCollection FloatDocuments { get; }
        public TabbedViewController Controller { get; }
        public DockingContainer RootContainer { get; }
        public override BaseDocument ActiveDocument => activeDocument;

        internal override Control HostControl => tabs;

        public event DocumentEventHandler DocumentActivated;
        public event DocumentEventHandler DocumentAdded;
        public event DocumentEventHandler DocumentClosed;
        public event DocumentCancelEventHandler DocumentClosing;
        public event DocumentEventHandler Floating;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public void BeginUpdate()
        {
            if (updateCount++ == 0) tabs.SuspendLayout();
        }

        public void EndUpdate()
        {
            if (updateCount == 0) return;
            if (--updateCount == 0)
            {
                tabs.ResumeLayout();
                OnTabSelected();
            }
        }

        /// <summary>Adds a control as a tabbed document.</summary>
        public BaseDocument AddDocument(Control control) => AddDocument(control, null);

        public BaseDocument AddDocument(Control control, string caption)
        {
            if (control == null) throw new ArgumentNullException(nameof(control));
            BaseDocument doc = FindDocument(control);
            if (doc != null) return doc;
            doc = new Document { Control = control, OwnerView = this };
            doc.Caption = caption ?? control.Text;
            CloseWhenDisposed(doc);
            Dock(doc);
            DocumentAdded?.Invoke(this, new DocumentEventArgs(doc));
            return doc;
        }

        /// <summary>Adds a control as a floating document in its own window.</summary>
        public BaseDocument AddFloatDocument(Control control)
        {
            if (control == null) throw new ArgumentNullException(nameof(control));
            BaseDocument doc = FindDocument(control);
            if (doc == null)
            {
                doc = new Document { Control = control, OwnerView = this };
                doc.Caption = control.Text;
                CloseWhenDisposed(doc);
                DocumentAdded?.Invoke(this, new DocumentEventArgs(doc));
            }
            Float(doc);
            return doc;
        }

        /// <summary>Removes the document of a control (its tab or window) and disposes the control.</summary>
        public void RemoveDocument(Control control)
        {
            BaseDocument doc = FindDocument(control);
            if (doc == null) return;
            Detach(doc);
            if (doc.FloatForm != null)
            {
                FloatDocumentForm f = doc.FloatForm;
                doc.FloatForm = null;
                f.Close();
                f.Dispose();
            }
            if (!control.IsDisposed) control.Dispose();
            DocumentClosed?.Invoke(this, new DocumentEventArgs(doc));
        }

        /// <summary>A control that disposes itself takes its document (its tab or window) away.</summary>
        private void CloseWhenDisposed(BaseDocument doc) =>
            doc.Control.Disposed += (s, e) => { if (FindDocument(doc.Control) == doc) RemoveDocument(doc.Control); };

        /// <summary>Closes a document as its Close command does: DocumentClosing may cancel it.</summary>
        public bool CloseDocument(BaseDocument doc)
        {
            if (doc == null) return false;
            var e = new DocumentCancelEventArgs(doc);
            DocumentClosing?.Invoke(this, e);
            if (e.Cancel) return false;
            RemoveDocument(doc.Control);
            return true;
        }

        internal BaseDocument FindDocument(Control control) =>
            control == null ? null : documents.Concat(floatDocuments).FirstOrDefault(d => d.Control == control);

        internal void Activate(BaseDocument doc)
        {
            if (doc == null) return;
            if (doc.FloatForm != null)
            {
                doc.FloatForm.Activate();
                SetActive(doc);
            }
            else if (doc.TabPage != null)
            {
                if (tabs.SelectedTab != doc.TabPage) tabs.SelectedTab = doc.TabPage;
                SetActive(doc);
            }
        }

        private void SetActive(BaseDocument doc)
        {
            if (activeDocument == doc) return;
            activeDocument = doc;
            DocumentActivated?.Invoke(this, new DocumentEventArgs(doc));
        }

        private void OnTabSelected()
        {
            BaseDocument doc = documents.FirstOrDefault(d => d.TabPage != null && d.TabPage == tabs.SelectedTab);
            if (doc != null) SetActive(doc);
            else if (activeDocument != null && !floatDocuments.Contains(activeDocument)) activeDocument = null;
        }

        /// <summary>Shows a document as a tab.</summary>
        private void Dock(BaseDocument doc)
        {
            var page = new TabPage(doc.Caption) { Padding = new Padding(0), Tag = doc };
            doc.Control.Parent?.Controls.Remove(doc.Control);
            doc.Control.Dock = DockStyle.Fill;
            page.Controls.Add(doc.Control);
            doc.TabPage = page;
            documents.Add(doc);
            tabs.TabPages.Add(page);
            if (documents.Count == 1 && updateCount == 0) OnTabSelected();
        }

        /// <summary>Takes a document out of the tabs (or its window) without closing it.</summary>
        private void Detach(BaseDocument doc)
        {
            if (doc.TabPage != null)
            {
                TabPage page = doc.TabPage;
                doc.TabPage = null;
                page.Controls.Remove(doc.Control);
                tabs.TabPages.Remove(page);
                page.Dispose();
            }
            if (doc.FloatForm != null) doc.FloatForm.ClientPanel.Controls.Remove(doc.Control);
            documents.Remove(doc);
            floatDocuments.Remove(doc);
            if (activeDocument == doc)
            {
                activeDocument = null;
                if (updateCount == 0) OnTabSelected();
            }
        }

        /// <summary>Moves a document into its own window; Floating lets handlers place and size the window.</summary>
        internal void Float(BaseDocument doc)
        {
            if (doc.FloatForm != null) return;
            // An auto-sized control floats at the size its content asks for, a child filling it included (Mono's
            // measure leaves a docked child out, so a page inside a scrolling panel floated at the panel's size).
            Size size = doc.Control.AutoSize ? doc.Control.GetPreferredSize(Size.Empty) : doc.Control.Size;
            if (doc.Control.AutoSize)
                foreach (Control child in doc.Control.Controls)
                    if (child.Dock == DockStyle.Fill)
                    {
                        Size wish = child.GetPreferredSize(Size.Empty) + doc.Control.Padding.Size;
                        size = new Size(Math.Max(size.Width, wish.Width), Math.Max(size.Height, wish.Height));
                    }
            Detach(doc);
            var form = new FloatDocumentForm(doc) { Text = doc.Caption, ClientSize = size.Width > 0 && size.Height > 0 ? size : new Size(400, 300) };
            doc.Control.Dock = DockStyle.Fill;
            form.ClientPanel.Controls.Add(doc.Control);
            doc.FloatForm = form;
            floatDocuments.Add(doc);
            Form owner = tabs.FindForm();
            if (owner != null) form.Location = new Point(owner.Left + 40, owner.Top + 40);
            Floating?.Invoke(this, new DocumentEventArgs(doc));
            form.FormClosing += (s, e) =>
            {
                if (doc.FloatForm != form) return; // closed by RemoveDocument or re-docked
                var ce = new DocumentCancelEventArgs(doc);
                DocumentClosing?.Invoke(this, ce);
                e.Cancel = ce.Cancel;
            };
            form.FormClosed += (s, e) =>
            {
                if (doc.FloatForm != form) return;
                doc.FloatForm = null;
                floatDocuments.Remove(doc);
                if (activeDocument == doc) activeDocument = null;
                if (!doc.Control.IsDisposed) doc.Control.Dispose();
                DocumentClosed?.Invoke(this, new DocumentEventArgs(doc));
            };
            form.Activated += (s, e) => SetActive(doc);
            var menu = new ContextMenuStrip();
            menu.Items.Add("Dock as Tabbed Document", null, (s, e) => DockBack(doc));
            form.ContextMenuStrip = menu;
            if (owner != null) form.Show(owner); else form.Show();
        }

        /// <summary>Moves a floating document back into the tabs.</summary>
        internal void DockBack(BaseDocument doc)
        {
            FloatDocumentForm form = doc.FloatForm;
            if (form == null) return;
            doc.FloatForm = null;
            form.ClientPanel.Controls.Remove(doc.Control);
            floatDocuments.Remove(doc);
            form.Close();
            form.Dispose();
            Dock(doc);
            Activate(doc);
        }

        private void OnTabsMouseUp(object sender, MouseEventArgs e)
        {
            BaseDocument doc = null;
            for (int i = 0; i < tabs.TabCount; i++)
                if (tabs.GetTabRect(i).Contains(e.Location)) doc = tabs.TabPages[i].Tag as BaseDocument;
            if (doc == null) return;
            if (e.Button == MouseButtons.Middle) { CloseDocument(doc); return; }
            if (e.Button != MouseButtons.Right) return;
            Activate(doc);
            ShowDocumentMenu(doc, e.Location);
        }

        /// <summary>Builds the document tab menu, lets PopupMenuShowing change it, and shows it.</summary>
        internal void ShowDocumentMenu(BaseDocument doc, Point location)
        {
            var menu = new DXPopupMenu();
            menu.Items.Add(new DXMenuItem("Close", (s, e) => CloseDocument(doc)));
            menu.Items.Add(new DXMenuItem("Close All But This", (s, e) =>
            {
                foreach (BaseDocument d in documents.Where(x => x != doc).ToList()) CloseDocument(d);
            }));
            menu.Items.Add(new DXMenuItem("Close All Documents", (s, e) =>
            {
                foreach (BaseDocument d in documents.ToList()) CloseDocument(d);
            }));
            menu.Items.Add(new DXMenuItem("Float", (s, e) => Float(doc)) { BeginGroup = true });
            var args = new PopupMenuShowingEventArgs(menu, doc);
            PopupMenuShowing?.Invoke(this, args);
            if (!args.Cancel) menu.ShowPopup(tabs, location);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (BaseDocument d in floatDocuments.ToList()) d.FloatForm?.Dispose();
                tabs.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>Stand-in for DevExpress.XtraBars.Docking2010.Views.Tabbed.ITabbedViewController: document commands.</summary>
    public class TabbedViewController
    {
        private readonly TabbedView view;

        internal TabbedViewController(TabbedView view) { this.view = view; }

        public bool Activate(BaseDocument document)
        {
            view.Activate(document);
            return document != null && document.IsActive;
        }

        public bool Close(BaseDocument document) => view.CloseDocument(document);

        public bool Float(BaseDocument document)
        {
            if (document == null) return false;
            view.Float(document);
            return document.IsFloating;
        }

        public bool Dock(BaseDocument document)
        {
            if (document == null) return false;
            view.DockBack(document);
            return !document.IsFloating;
        }
    }

    /// <summary>Stand-in for DevExpress.XtraBars.Docking2010.Views.Tabbed.DockingContainer: the tab group layout root.</summary>
    public class DockingContainer
    {
        public object Element { get; set; }
    }

    /// <summary>Stand-in for DevExpress.XtraBars.Docking2010.Views.DocumentCollection: a read-only list of documents.</summary>
    public class DocumentCollection : IEnumerable<BaseDocument>
    {
        private readonly List<BaseDocument> list;

        internal DocumentCollection(List<BaseDocument> list) { this.list = list; }

        public int Count => list.Count;
        public BaseDocument this[int index] => list[index];
        public bool Contains(BaseDocument document) => list.Contains(document);

        public IEnumerator<BaseDocument> GetEnumerator() => new List<BaseDocument>(list).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
