// Stand-in for DevExpress.XtraRichEdit.RichEditViewType (DevExpress WinForms): the view of a rich edit control.
namespace DevExpress.XtraRichEdit
{
    public enum RichEditViewType { Simple, Draft, PrintLayout, ReadingLayout }
}
