/*
 * Layout metrics and conversions shared by the hardware rack and network views. It supplies slot,
 * rack, CPU, port and device sizes and spacings, a background color, and mappings between hardware
 * device types and bus types. It also converts points and rectangles between spec values and the
 * current drawing scale, and turns a source name into a valid object name.
 */
using SyvaTia.Model;
using Rect = SyvaTia.Model.ConfigRect;
using Point = SyvaTia.Model.ConfigPoint;
using System.Drawing;
using System;

namespace SyvaTia.IBusiness
{
	public interface ICommonInterface
    {
	    int BusVerMinLen { get; }
	    int BusHorLen { get;}
	    Size CpuSlotSize { get; }
	    int NetworkBusLeftSpace { get;}
	    Size NetworkDevSize { get;}
	    int NetworkLeftSpace { get;}
	    int NetwrokTopSpace { get;}
	    Size NetworkCpuSize { get;}
	    Size NetworkPortSize { get; }
	    int PortConnectorLen { get;}
	    int SlotNumTotal { get;}
	    int TopSpace { get;}
	    int RackInternalSapce { get;}
	    int RackLeftSpace { get;}
	    Size SlotSize { get; }
	    Size PowerSlotSize { get; }
		int BusVerSapace { get; }
        DevBusType ConvertDevTypeToBusType(HwDevType devType);
        HwDevType ConvertBusTypeToDevType(DevBusType busType);
        Color BackGroundColor { get;}
        /// <summary>
        /// Every point and rectangle conversion takes a ConfigType, so the result depends on which
        /// configuration the coordinates belong to, not only on the geometry.
        /// </summary>
        Point ConvertToNormalSpec(Point pt, ConfigType configType);
        Rect CalcConvertValueByCurrentScale(Rect rect, ConfigType configType);
        Point CalcConvertValueByCurrentScale(Point pt, ConfigType configType);
        int NetworkDeviceHorSpace { get; }
        Guid FindConfigProtocolDeviceObj();
        string ConvertToValidObjectName(string sSrcName); 
	}
}
