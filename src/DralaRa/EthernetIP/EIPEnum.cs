namespace DralaRa.EthernetIP
{
    //EIP映射变量类型
    public enum EipMapVariable : int
    {
        MAP_VAR__BYTE = 1
    }

    //EIP Transform类型
    public enum EipTransform : int
    {
        //Map数据格式
        TRANSFORM_FORMAT_DATA = 0,

        //用32位的表示
        TRANSFORM_FORMAT_32Bit = 1,

        //Map心跳数据
        TRANSFORM_FORMAT_Heart = 2,

        //Map自由数据
        TRANSFORM_FORMAT_FREE = 3
    }

    //EIP固定还是变长
    public enum EipFixVariable : int
    {
        FIX = 0,
        VARIABLE = 1
    }

    /// <summary>
    /// 优先级CnPrio
    /// </summary>
    public enum EipConPriority : int
    {
        /// <summary>
        /// Priority values sit in bits 10 and 11: low 0x0000, high 0x0400, scheduled 0x0800, urgent
        /// 0x0C00.
        /// </summary>
        CONN_PRI_SCHEDULED = 0x0800,
        CONN_PRI_HIGH = 0x0400,         // high priority support
        CONN_PRI_LOW = 0x0000,          // no priority support
        CONN_PRI_URGENT = 0x0C00,
    }

    //EtherNetip
    public enum EthernetIPJsonSorceType : int
    {
        /// <summary>
        /// Source of the device list: general configuration or scan results.
        /// </summary>
        COMMON = 0x0000,    // 通用type
        SCAN = 0x0001,      // 扫描type
    }

    //EtherNetip 连接类型CnType
    public enum EipConType : int
    {
        /// <summary>
        /// Connection type values occupy bits 13 and 14 and do not overlap the priority bits, so
        /// the two can be combined.
        /// </summary>
        POINT_TO_POINT = 0x4000,    // 点对点
        MULTICAST = 0x2000,         // 多播
        NULL_CONN_TYPE = 0x0000,    // 不传
    }

    //EtherNetip 连接触发类型
    public enum EipTriggerType : int
    {
        /// <summary>
        /// Trigger values occupy bits 4 and 5.
        /// </summary>
        CYCLIC = 0x00,	// 周期性触发
        //状态改变触发
        CHANGEOFSTATE = 0x10,			// 状态改变触发
        //应用程序触发
        APPLICATIONTRIGGERED = 0x20     // 应用程序触发
    }
	
	//EtherNetip传输类型
	public enum EipTransportType : int
	{
		/// <summary>
		/// Transport modes are numbered 0 to 3 in this order.
		/// </summary>
		LISTEN_ONLY = 0,

		INPUT_ONLY = 1,

		EXCLUSIVE_OWNER = 2,

		REDUNDANT_OWNER = 3
	}
}
