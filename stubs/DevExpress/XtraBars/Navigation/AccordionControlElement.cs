// Stand-in for DevExpress.XtraBars.Navigation.AccordionControlElement (DevExpress WinForms): a group or item of an
// AccordionControl.
namespace DevExpress.XtraBars.Navigation
{
    public class AccordionControlElement : AccordionControlElementBase
    {
        public AccordionControlElement() { }

        public AccordionControlElement(ElementStyle style) { Style = style; }
    }
}
