// Stand-in for DevExpress.Utils.ContextButton (DevExpress WinForms): a button shown over an item of a control.
namespace DevExpress.Utils
{
    public class ContextButton
    {
        public ContextItemAlignment Alignment { get; set; }
        public ContextItemVisibility Visibility { get; set; }
        public string Caption { get; set; }
    }
}
