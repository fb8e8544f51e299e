// Stand-in for DevExpress.XtraRichEdit.RichEditScrollbarVisibility (DevExpress WinForms): when a scroll bar shows.
namespace DevExpress.XtraRichEdit
{
    public enum RichEditScrollbarVisibility { Auto, Visible, Hidden }
}
