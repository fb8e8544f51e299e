/*
 * Vision data view. It binds a DataTable to a grid, appends and limits data, and fills a belt
 * combo box whose current number is read back.
 */
using System.Collections.Generic;
using System.Data;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IVisionDataView : IView
    {
        void BindDataSource(DataTable dt);
        void SetGridViewAttribute();
        void VisionDataUpdate(string appendStr);
        void VisionDataLimit();
        void SetCmbBeltItems(List<int> items);
        int CurConveyorNo { get; }
    }
}
