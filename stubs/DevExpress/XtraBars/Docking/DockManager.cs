// Stand-in for DevExpress.XtraBars.Docking.DockManager (DevExpress WinForms): the dock panels of a form. Tracks the
// active panel and saves/restores the panels' layout (dock side, size, visibility, caption, active tab) as XML.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraBars.Docking2010.Views;

namespace DevExpress.XtraBars.Docking
{
    public class DockManager : Component, ISupportInitialize
    {
        private DockPanel activePanel;

        public DockManager()
        {
            RootPanels = new DockPanelCollection(this);
        }

        public DockManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public ContainerControl Form { get; set; }
        public DockPanelCollection RootPanels { get; }
        public List<string> TopZIndexControls { get; } = new List<string>();
        public DockingViewStyle Style { get; set; }

        /// <summary>Every panel: the root panels and the tabs of containers.</summary>
        public DockPanel[] Panels => RootPanels.SelectMany(p => new[] { p }.Concat(p.Panels)).ToArray();

        public DockPanel ActivePanel
        {
            get => activePanel;
            set { if (value != null) value.Activate(); else SetActivePanel(null); }
        }

        public event ActivePanelChangedEventHandler ActivePanelChanged;

        internal void SetActivePanel(DockPanel panel)
        {
            if (panel == activePanel) return;
            DockPanel old = activePanel;
            activePanel = panel;
            ActivePanelChanged?.Invoke(this, new ActivePanelChangedEventArgs(panel, old));
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Writes each panel's name, caption, dock side, size, visibility and active tab.</summary>
        public void SaveLayoutToXml(string path)
        {
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("XtraSerializer");
            root.SetAttribute("version", "1.0");
            doc.AppendChild(root);
            XmlElement panels = Property(doc, root, "Panels", null);
            foreach (DockPanel p in Panels)
            {
                XmlElement item = doc.CreateElement("item");
                item.SetAttribute("name", p.Name);
                panels.AppendChild(item);
                Property(doc, item, "Text", p.Text);
                Property(doc, item, "Dock", p.Dock.ToString());
                Property(doc, item, "Width", p.Width.ToString(CultureInfo.InvariantCulture));
                Property(doc, item, "Height", p.Height.ToString(CultureInfo.InvariantCulture));
                Property(doc, item, "Visible", (p.ParentPanel != null ? true : p.Visible).ToString());
                if (p.ActiveChild != null) Property(doc, item, "ActiveChild", p.ActiveChild.Name);
            }
            doc.Save(path);
        }

        /// <summary>Applies a layout written by SaveLayoutToXml to the panels of the same names.</summary>
        public void RestoreLayoutFromXml(string path)
        {
            var doc = new XmlDocument { XmlResolver = null };
            doc.Load(path);
            Dictionary<string, DockPanel> byName = Panels.Where(p => !string.IsNullOrEmpty(p.Name)).GroupBy(p => p.Name).ToDictionary(g => g.Key, g => g.First());
            foreach (XmlElement item in doc.SelectNodes("/XtraSerializer/property[@name='Panels']/item"))
            {
                if (!byName.TryGetValue(item.GetAttribute("name"), out DockPanel p)) continue;
                string Get(string n) => (item.SelectSingleNode("property[@name='" + n + "']") as XmlElement)?.InnerText;
                string text = Get("Text");
                if (text != null) p.Text = text;
                if (p.ParentPanel == null)
                {
                    if (Enum.TryParse(Get("Dock"), out DockingStyle dock)) p.Dock = dock;
                    if (int.TryParse(Get("Width"), NumberStyles.Integer, CultureInfo.InvariantCulture, out int w) &&
                        int.TryParse(Get("Height"), NumberStyles.Integer, CultureInfo.InvariantCulture, out int h))
                        p.Size = new Size(w, h);
                    if (bool.TryParse(Get("Visible"), out bool visible)) p.Visible = visible;
                }
                string active = Get("ActiveChild");
                if (active != null && byName.TryGetValue(active, out DockPanel child) && child.ParentPanel == p) p.ActiveChild = child;
            }
        }

        private static XmlElement Property(XmlDocument doc, XmlElement parent, string name, string value)
        {
            XmlElement e = doc.CreateElement("property");
            e.SetAttribute("name", name);
            if (value != null) e.InnerText = value;
            parent.AppendChild(e);
            return e;
        }
    }

    /// <summary>Stand-in for DevExpress.XtraBars.Docking.DockPanelCollection: the root panels of a manager.</summary>
    public class DockPanelCollection : Collection<DockPanel>
    {
        private readonly DockManager manager;

        internal DockPanelCollection(DockManager manager) { this.manager = manager; }

        public void AddRange(DockPanel[] panels)
        {
            if (panels == null) return;
            foreach (DockPanel p in panels) Add(p);
        }

        protected override void InsertItem(int index, DockPanel item)
        {
            if (item == null || Contains(item)) return;
            item.SetManager(manager);
            base.InsertItem(index, item);
        }
    }
}
