using DevExpress.XtraTab;

namespace SyvaTia.Business
{
    /// <summary>
    /// A DevExpress tab control used for the IDE's paged settings views.
    /// </summary>
    public class InoXtraTabControl : XtraTabControl
    {
    }
}
