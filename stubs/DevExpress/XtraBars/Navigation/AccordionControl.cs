// Stand-in for DevExpress.XtraBars.Navigation.AccordionControl (DevExpress WinForms): a navigation column of elements,
// drawn as a scrollable panel of flat buttons, one per visible element, in order.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Navigation
{
    public class AccordionControl : Panel, ISupportInitialize
    {
        public AccordionControl()
        {
            Elements = new AccordionControlElementCollection(this);
            AutoScroll = true;
        }

        public AccordionControlElementCollection Elements { get; }
        public int DistanceBetweenRootGroups { get; set; }
        public AccordionOptionsMinimizing OptionsMinimizing { get; } = new AccordionOptionsMinimizing();
        public object StyleController { get; set; }

        public void BeginInit() { }
        public void EndInit() => LayoutElements();

        internal void LayoutElements()
        {
            SuspendLayout();
            Controls.Clear();
            // Dock=Top stacks the last added on top: add from the last element to the first.
            foreach (AccordionControlElement e in Elements.Reverse())
            {
                Button b = e.GetView();
                b.Visible = e.Visible;
                Controls.Add(b);
            }
            ResumeLayout();
        }
    }

    /// <summary>Stand-in for DevExpress.XtraBars.Navigation.AccordionControlElementCollection.</summary>
    public class AccordionControlElementCollection : Collection<AccordionControlElement>
    {
        private readonly AccordionControl owner;

        internal AccordionControlElementCollection(AccordionControl owner) { this.owner = owner; }

        public void AddRange(AccordionControlElement[] elements)
        {
            if (elements == null) return;
            foreach (AccordionControlElement e in elements) if (e != null && !Contains(e)) { e.OwnerControl = owner; base.InsertItem(Count, e); }
            owner.LayoutElements();
        }

        protected override void InsertItem(int index, AccordionControlElement item)
        {
            if (item == null || Contains(item)) return;
            item.OwnerControl = owner;
            base.InsertItem(index, item);
            owner.LayoutElements();
        }

        protected override void RemoveItem(int index)
        {
            this[index].OwnerControl = null;
            base.RemoveItem(index);
            owner.LayoutElements();
        }
    }

    /// <summary>Stand-in for DevExpress.XtraBars.Navigation.OptionsMinimizing: the width of the expanded control.</summary>
    public class AccordionOptionsMinimizing
    {
        public int NormalWidth { get; set; }
    }
}
