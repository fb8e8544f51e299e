// Stand-in for DevExpress.Utils.FormatType (DevExpress WinForms): the kind of a display format.
namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }
}
