// Stand-in for DevExpress.Utils.ContextItemVisibility (DevExpress WinForms): when a context button shows.
namespace DevExpress.Utils
{
    public enum ContextItemVisibility { Auto, Visible, Hidden }
}
