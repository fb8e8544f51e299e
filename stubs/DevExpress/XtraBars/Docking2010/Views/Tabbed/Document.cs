// Stand-in for DevExpress.XtraBars.Docking2010.Views.Tabbed.Document (DevExpress WinForms): a document of a TabbedView.
namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    public class Document : BaseDocument
    {
    }
}
