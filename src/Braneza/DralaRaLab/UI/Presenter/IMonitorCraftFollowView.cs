/*
 * Declares a view that the presenter fills by binding a DataTable, setting grid attributes and
 * supplying belt items as ints. Encoder position, speed and both object counts are pushed through
 * set-only properties. Only the conveyor number and the belt type can be read back.
 */
using System.Collections.Generic;
using System.Data;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IMonitorCraftFollowView:IView
    {
        void BindDataSource(DataTable dt);
        void SetGridViewAttribute();
        void SetCmbBeltItems(List<int> items);

        long EncoderPos { set; }
        double ConveyorSpeed { set; }
        int ObjDetectNum { set; }
        int ObjOutOfBoundNum { set; }
        int CurConveyorNo { get; }
        int BeltType { get; set; }
    }
}
