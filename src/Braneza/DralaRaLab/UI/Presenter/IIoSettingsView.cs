/*
 * Settings child view for IO. It takes a new untyped data source, expands its grid groups, and
 * reports a MemoryZoneType for reset.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IIoSettingsView : IParamSettingsChildView, IView
    {
        string DescripTion { get; set; }
        void ExpandAllGroupsInGridView();

        void RefreshIODataSource(object dataSource);

        MemoryZoneType GetResetType();
    }
}
