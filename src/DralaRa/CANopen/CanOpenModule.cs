using SyvaTia.Business;
using SyvaTia.IBusiness;
using SyvaTia.Model;
using System.Collections.Generic;

namespace DralaRa.CANopen
{
    /// <summary>
    /// CANopen从站模块实体类，具备模块基础设备特性，集成BUS实体。
    /// 主要业务是建立机架槽位与总线（BUS）之间的逻辑连接关系
    /// 带有BUS总线实体列表
    /// </summary>
    public class CanOpenModule : HdWareDevBase, ICanOpenModule
    {
        /// <summary>
        /// 关联CPU模块
        /// </summary>
        private IHardwareDevice _hwCpu;

        /// <summary>
        /// CanOpen Eds File Path
        /// </summary>
        private string _sEdsFilePath;

        public string EDSFilePath
        {
            get
            {
                return _sEdsFilePath;
            }

            set
            {
                _sEdsFilePath = value;
            }
        }

        #region properties for Bus configure

        /// <summary>
        /// 总线实体列表
        /// </summary>
        private List<IBus> _busList = new List<IBus>();

        #endregion

        /// <summary>
        /// 无参数构造函数
        /// </summary>
        public CanOpenModule()
        {
        }

        /// <summary>
        /// 带参数构造函数
        /// </summary>
        /// <param name="nRackNo">机架编号</param>
        /// <param name="nSlotNo">槽位编号</param>
        /// <param name="pos">设备模块图片区域</param>
        /// <param name="sDevModel">设备模块名称</param>
        /// <param name="sDeviceDescription">设备模块描述</param>
        /// <param name="sPictureName">设备模块图片名</param>
        /// <param name="di">设备标识相关（厂家编号、设备类型、设备模块编号）</param>
        /// <param name="hwCpu">关联CPU模块</param>
        public CanOpenModule(int nRackNo, int nSlotNo, ConfigRect pos, string sDevModel, string sDeviceDescription, string sPictureName, DeviceIdentification di, IHardwareDevice hwCpu)
            : base(nRackNo, nSlotNo, sDevModel, HwDevType.HDV_CANOPEN_MODULE, sDeviceDescription, sPictureName, di)
        {
            IPictureFactory factory = new PictureFactory();
            _graphic = factory.CreatePicture(sPictureName, pos);
            _hwCpu = hwCpu;
        }

        /// <summary>
        /// AttachBus
        /// </summary>
        /// <param name="bus">总线连接</param>
        public void AttachBus(IBus bus)
        {
            // Null and duplicate buses are added as given; nothing here checks for them.
            _busList.Add(bus);
        }

        /// <summary>
        /// 解析并初始化CANopen从站EDS对象字典
        /// </summary>
        private void InitCanopenDeviceData()
        {
            // 通过EDS文件初始化CANoepn从站配置数据
            ICANopenSlaveConfig slaveConfig = new CANopenSlaveConfig();
            // The parsed configuration is held only in a local and is not kept on this module.
            slaveConfig.FillEdsFileToDeviceObject(_sEdsFilePath);
        }

        /// <summary>
        /// ObjectClone
        /// </summary>
        /// <returns>返回值：复制后的对象</returns>
        public override IHardwareDevice ObjectClone()
        {
            // Passes null for the model and sets DevModel afterwards; the graphic from the
            // constructor is replaced by a clone of this one's graphic.
            CanOpenModule hwCanmodule = new CanOpenModule(RACKNO, SLOTNO, _graphic.SrcPos, null, _sDeviceDescription, _sPictureName, _deviceIdentification, _hwCpu);
            hwCanmodule._bSelected = _bSelected;
            hwCanmodule._graphic = _graphic.ObjectClone();
            hwCanmodule.DevModel = DevModel;
            hwCanmodule._sEdsFilePath = _sEdsFilePath;
            List<IBus> busForClone = new List<IBus>();
            foreach (IBus bus in _busList)
            {
                // A clone that is not an IBus is stored as null.
                busForClone.Add(bus.ObjectClone() as IBus);
            }
            // The clone gets its own list of cloned buses, so attaching a bus to one module does
            // not change the other.
            hwCanmodule._busList = busForClone;
            return hwCanmodule;
        }
    }
}
