// Stand-in for the native client SDK's enums that DataSerManage casts its M_* enums to. The numbering
// is the one the M_* counterparts keep (they are cast value for value).

public enum CoordType { COOR_UNKNOW = -1, COORD_JOINT = 1, COORD_BASE, COORD_TOOL, COORD_WOBJ, COORD_WORLD }

public enum ROTATE_DIR { POSITIVE = 0, REVERSE = 1 }

public enum PRESS_STATE { BTN_UP = 0x0, BTN_DOWN = 0x1 }

public enum ECAT_VER { VER_UNKNOW = 0x0, VER_RELEASE = 0x1, VER_DEBUG = 0x2, VER_TEST = 0x3 }

public enum IR_VER { IR_VER_UNKNOW = 0x0, IR_VER_RELEASE = 0x1, IR_VER_DEBUG = 0x2, IR_VER_TEST = 0x3 }

public enum SERVO_MODE { SERVO_UNKNOW = 0, SERVO_CSP = 8, SERVO_CSV = 9, SERVO_CST = 10 }

public enum CNVOR_PARA_GRP { CNVOR_PARA_GRP_0, CNVOR_PARA_GRP_1, CNVOR_PARA_GRP_2, CNVOR_PARA_GRP_3, CNVOR_PARA_GRP_4, CNVOR_PARA_GRP_5, CNVOR_PARA_GRP_6, CNVOR_PARA_GRP_7 }

public enum CoordSystemType { JOINT_COORD = 1, BASE_COORD, TOOL_COORD, WOBJ_COORD, WORLD_COORD }

public enum E_HOMETRIGGER_MODE { NO_EXT_TRIGGER_MODE = 0 }

public enum VISION_OTM_FN_MUTEX { VIS_OTM_FN_MUTEX_DISABLE = 0, VIS_OTM_FN_MUTEX_ENABLE = 1 }

public enum VISION_OTM_FN_STRATEGY { VIS_STRA_NEAR_FAR = 0 }

public enum WARMUP_MODE { WARMUP_EXIT = 0 }

/// <summary>
/// Stand-in for the native SDK's module-activation API. The virtual controller holds no activation
/// and accepts none: every activation call is refused; the chip read answers that there is no chip.
/// </summary>
public static unsafe class DBusiness_SDKapi
{
    public const int ErrNotActivated = -3;

    public static int import_activate_file(sbyte* fileName) { return ErrNotActivated; }

    public static int get_userdata(sbyte* buffer) { return ErrNotActivated; }

    public static int regist_service() { return ErrNotActivated; }

    public static int export_activate_file(sbyte* fileName, sbyte* items) { return ErrNotActivated; }

    public static int activate_reverse(sbyte* fileName) { return ErrNotActivated; }

    /// <summary>Status of the encryption chip: the virtual controller has none (0).</summary>
    public static int get_chip_status(byte* status) { *status = 0; return 0; }
}
