// Stand-in for DevExpress.XtraRichEdit.RichEditRulerVisibility (DevExpress WinForms): when a ruler shows (the stand-in shows none).
namespace DevExpress.XtraRichEdit
{
    public enum RichEditRulerVisibility { Auto, Visible, Hidden }
}
