/*
 * Loads the controller's basic-information model from the BasicInfo.jsn file and turns it into
 * four string tables that the general view displays. OnViewLoad drives the sequence: RefreshData
 * reads the file, FormatDtCol gives each table its column headings, InitDT fills the rows, and
 * only then does the view's InitControls run. This order means the tables are complete when the
 * controls are set up. Column headings come from static localized strings, and the tables are
 * public fields that the view reads directly.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Data;

namespace Braneza.DralaRaLab.UI.Presenter
{
  public class GeneralPresenter : Presenter<IGeneralView>
  {
    #region 公共属性
    public Controller Controller { get; set; }
    #endregion

    #region 公共字段
    /// <summary>
    /// Each table starts with no columns. Columns are added only in RefreshData, so a table has no
    /// schema until the view loads.
    /// </summary>
    public DataTable ControllerBasicInfoDt = new DataTable();
    public DataTable DeviceCommStatusDt = new DataTable();
    public DataTable CommNetStatusDt = new DataTable();
    public DataTable BusConnectionStatusDt = new DataTable();

    /// <summary>
    /// The headings are resolved through GTR once, when the type is initialized, and then stay
    /// fixed. NameSelf is used as the first column of both the device table and the bus table.
    /// </summary>
    public static readonly string ContentName = DTO.Core.DTOTools.GTR("内容项");
    public static readonly string ValueName = DTO.Core.DTOTools.GTR("值");
    public static readonly string NameSelf = DTO.Core.DTOTools.GTR("名称");
    public static readonly string StatusName = DTO.Core.DTOTools.GTR("状态");
    public static readonly string ControllerName = DTO.Core.DTOTools.GTR("控制器");
    public static readonly string RemoteDeviceName = DTO.Core.DTOTools.GTR("远端设备");
    public static readonly string ConnStatusName = DTO.Core.DTOTools.GTR("连接状态");
    public static readonly string IPName = DTO.Core.DTOTools.GTR("IP地址");
    public static readonly string PortName = DTO.Core.DTOTools.GTR("端口号");
    #endregion

    #region 构造函数
    public GeneralPresenter(IGeneralView view)
        : base(view)
    {
    }
    #endregion

    #region 公共方法
    public void OnViewLoad(object sender, EventArgs e)
    {
      // Data comes first, then controls: InitControls runs after all four tables have their
      // columns and rows.
      RefreshData();
      View.InitControls();
    }
    #endregion

    #region 私有方法
    /// <summary>
    /// Always returns true. When the model read from the file is null, InitDT adds no rows, so the
    /// tables keep only their headings.
    /// </summary>
    private bool RefreshData()   //获取最新数据
    {
      //从新获取最新的基本信息文件
      BasicInfo basicInfo = ControllerStatusVars.GetModelFromFile<BasicInfo>("BasicInfo.jsn");


      // Columns must exist before InitDT, because Rows.Add assigns its values to columns by
      // position. Columns are added on every call, and a DataTable rejects a second column with
      // the same name, so these tables must still be empty of columns when this runs.
      FormatDtCol();

      InitDT(basicInfo);
      return true;
    }

    private void FormatDtCol()
    {
      FormatControllerBisicDtCol(ControllerBasicInfoDt);
      FormatDeviceCommStatusDtCol(DeviceCommStatusDt);
      FormatCommNetStatusDtCol(CommNetStatusDt);
      FormatBusConStatusDtCol(BusConnectionStatusDt);
    }
    private void FormatControllerBisicDtCol(DataTable dt)
    {
      dt.Columns.Add(ContentName, typeof(string));
      dt.Columns.Add(ValueName, typeof(string));
    }
    private void FormatDeviceCommStatusDtCol(DataTable dt)
    {
      dt.Columns.Add(NameSelf, typeof(string));
      dt.Columns.Add(StatusName, typeof(string));
    }
    /// <summary>
    /// The three columns match the three fields that each CommNetStatus entry supplies: local
    /// address, remote address and connection state.
    /// </summary>
    private void FormatCommNetStatusDtCol(DataTable dt)
    {
      dt.Columns.Add(ControllerName, typeof(string));
      dt.Columns.Add(RemoteDeviceName, typeof(string));
      dt.Columns.Add(ConnStatusName, typeof(string));
    }
    private void FormatBusConStatusDtCol(DataTable dt)
    {
      dt.Columns.Add(NameSelf, typeof(string));
      dt.Columns.Add(IPName, typeof(string));
      dt.Columns.Add(PortName, typeof(string));
    }

    /// <summary>
    /// Each section is filled only if its part of the model is non-null. A partial file can
    /// therefore fill some tables and leave others with headings only.
    /// </summary>
    private void InitDT(BasicInfo basicInfo)
    {
      if (basicInfo != null)
      {
        #region 控制器基础信息
        if (basicInfo.ControllerBasicInfo != null)
        {
          // Each row pairs a caption with a value. nameof yields the property name, for example
          // "ControlVersion". GetDescription looks up that property's text on ControllerBasicInfo,
          // and the property's value goes into the second column. The six rows are added in a
          // fixed order.
          ControllerBasicInfoDt.Rows.Add(ControllerStatusVars.GetDescription(typeof(ControllerBasicInfo), nameof(basicInfo.ControllerBasicInfo.ControlVersion)), basicInfo.ControllerBasicInfo.ControlVersion);
          ControllerBasicInfoDt.Rows.Add(ControllerStatusVars.GetDescription(typeof(ControllerBasicInfo), nameof(basicInfo.ControllerBasicInfo.ControlTotalTime)), basicInfo.ControllerBasicInfo.ControlTotalTime);
          ControllerBasicInfoDt.Rows.Add(ControllerStatusVars.GetDescription(typeof(ControllerBasicInfo), nameof(basicInfo.ControllerBasicInfo.ControlMaxRunningTime)), basicInfo.ControllerBasicInfo.ControlMaxRunningTime);
          ControllerBasicInfoDt.Rows.Add(ControllerStatusVars.GetDescription(typeof(ControllerBasicInfo), nameof(basicInfo.ControllerBasicInfo.ControlPermissions)), basicInfo.ControllerBasicInfo.ControlPermissions);
          ControllerBasicInfoDt.Rows.Add(ControllerStatusVars.GetDescription(typeof(ControllerBasicInfo), nameof(basicInfo.ControllerBasicInfo.CurrentAlarmCode)), basicInfo.ControllerBasicInfo.CurrentAlarmCode);
          ControllerBasicInfoDt.Rows.Add(ControllerStatusVars.GetDescription(typeof(ControllerBasicInfo), nameof(basicInfo.ControllerBasicInfo.CurrentServoAlarmCode)), basicInfo.ControllerBasicInfo.CurrentServoAlarmCode);
        }
        #endregion

        #region 设备通信状态
        if (basicInfo.DeviceCommStatus != null)
        {
          // Uses the same caption-plus-value pattern for the six interface status properties of
          // DeviceCommStatus.
          DeviceCommStatusDt.Rows.Add(ControllerStatusVars.GetDescription(typeof(DeviceCommStatus), nameof(basicInfo.DeviceCommStatus.RCEth1Status)), basicInfo.DeviceCommStatus.RCEth1Status);
          DeviceCommStatusDt.Rows.Add(ControllerStatusVars.GetDescription(typeof(DeviceCommStatus), nameof(basicInfo.DeviceCommStatus.RCEth2Status)), basicInfo.DeviceCommStatus.RCEth2Status);
          DeviceCommStatusDt.Rows.Add(ControllerStatusVars.GetDescription(typeof(DeviceCommStatus), nameof(basicInfo.DeviceCommStatus.RCUSBStatus)), basicInfo.DeviceCommStatus.RCUSBStatus);
          DeviceCommStatusDt.Rows.Add(ControllerStatusVars.GetDescription(typeof(DeviceCommStatus), nameof(basicInfo.DeviceCommStatus.RCSDCardStatus)), basicInfo.DeviceCommStatus.RCSDCardStatus);
          DeviceCommStatusDt.Rows.Add(ControllerStatusVars.GetDescription(typeof(DeviceCommStatus), nameof(basicInfo.DeviceCommStatus.RCECat1Status)), basicInfo.DeviceCommStatus.RCECat1Status);
          DeviceCommStatusDt.Rows.Add(ControllerStatusVars.GetDescription(typeof(DeviceCommStatus), nameof(basicInfo.DeviceCommStatus.RCIRLink1Status)), basicInfo.DeviceCommStatus.RCIRLink1Status);
        }
        #endregion


        #region 设备之间的通信状态
        if (basicInfo.CommNetStatus != null)
        {
          // Adds one row per list entry, in list order. An empty list adds no rows.
          foreach (CommNetStatus commNetStatus in basicInfo.CommNetStatus)
          {
            CommNetStatusDt.Rows.Add(commNetStatus.LocalAddrInfo, commNetStatus.RemoteAddrInfo, commNetStatus.NetStatue);
          }
        }
        #endregion

        #region 总线通信
        if (basicInfo.BusConnectionStatus != null)
        {
          // Adds three fixed rows, in the order Modbus TCP, EtherNet/IP, EtherCAT. Each caption
          // comes from the property name, and the IP and port come from that property's connection
          // info object.
          BusConnectionStatusDt.Rows.Add(ControllerStatusVars.GetDescription(typeof(BusConnectionStatus), nameof(basicInfo.BusConnectionStatus.ModbusTcpConnectionInfo)),
            basicInfo.BusConnectionStatus.ModbusTcpConnectionInfo.IP,
            basicInfo.BusConnectionStatus.ModbusTcpConnectionInfo.Port);

          BusConnectionStatusDt.Rows.Add(ControllerStatusVars.GetDescription(typeof(BusConnectionStatus), nameof(basicInfo.BusConnectionStatus.EthernetIpConnectionInfo)),
            basicInfo.BusConnectionStatus.EthernetIpConnectionInfo.IP,
            basicInfo.BusConnectionStatus.EthernetIpConnectionInfo.Port);

          // This row's caption is looked up from the EtherCATConnectionInfo property, and its
          // IP and port come from EtherCATConnectionInfo.
          BusConnectionStatusDt.Rows.Add(ControllerStatusVars.GetDescription(typeof(BusConnectionStatus), nameof(basicInfo.BusConnectionStatus.EtherCATConnectionInfo)),
            basicInfo.BusConnectionStatus.EtherCATConnectionInfo.IP,
            basicInfo.BusConnectionStatus.EtherCATConnectionInfo.Port);
        }
        #endregion
      }
    }
    #endregion

  }
}
