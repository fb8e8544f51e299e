using Braneza.DralaRaLab.BLL.Core;

namespace DralaRa.Util
{
    /// <summary>
    /// How a child node is created: offline (local files, the default 0), as a mock-up, or online
    /// (from the controller).
    /// </summary>
    public enum CreateMode : uint
    {
        CREATE_MODE_OFFLINE = 0,
        CREATE_MODE_MOCKUP = 1,
        CREATE_MODE_ONLINE = 2,
    }

    /// <summary>
    /// Permission a node requests for writing; NOT_CARE asks for none.
    /// </summary>
    public enum PermissionLevel : uint
    {
        NOT_CARE = 0,
    }

    /// <summary>
    /// Return code of the controller data service calls.
    /// </summary>
    public enum M_RETURN_CODE : int
    {
        SUCC = 0,
    }

    /// <summary>
    /// Numbers of the B (byte), R (real) and D (double word) variables the controller provides
    /// (the label tables hold as many, see LabelSettings.MaxBVarCount ...).
    /// </summary>
    public static class BRDVarNumCfg
    {
        public const int BVarNum = 256;
        public const int RVarNum = 256;
        public const int DVarNum = 256;
    }

    /// <summary>
    /// The robot configuration node under the system configuration: it holds the machine,
    /// peripheral, motion, machine-zero and coordinate parameter nodes.
    /// </summary>
    public class RobotConfig : DralaRaDataItemBase
    {
        private const string MACHINE_LOCALCODE = "0001";
        private const string PERIPHERAL_LOCALCODE = "0002";
        private const string MOTION_LOCALCODE = "0003";
        private const string MACHINEZERO_LOCALCODE = "0004";
        private const string COORDINATE_LOCALCODE = "0005";

        public RobotConfig(string strPathCode, string strLocalCode) : base(strPathCode, strLocalCode)
        {
        }

        public static DralaRaDataItemBase RobotConfigCreator(string strPathCode, string strLocalCode, object objExParameter)
        {
            return new RobotConfig(strPathCode, strLocalCode);
        }

        public override void PrepareCreators()
        {
            if (GetAutoCretorsCount() > 0)
                return;
            AddChildNodeItemCreator(new ChildNodeItemCreator(MACHINE_LOCALCODE, new PtrFuncItemCreator(MachineParameters.MachineParametersCreator)));
            AddChildNodeItemCreator(new ChildNodeItemCreator(PERIPHERAL_LOCALCODE, new PtrFuncItemCreator(PeripheralParameters.PeripheralParametersCreator)));
            AddChildNodeItemCreator(new ChildNodeItemCreator(MOTION_LOCALCODE, new PtrFuncItemCreator(MotionParameters.MotionParametersCreator)));
            AddChildNodeItemCreator(new ChildNodeItemCreator(MACHINEZERO_LOCALCODE, new PtrFuncItemCreator(MachineZeroParameters.MachineZeroParametersCreator)));
            AddChildNodeItemCreator(new ChildNodeItemCreator(COORDINATE_LOCALCODE, new PtrFuncItemCreator(CoordinateParameters.CoordinateParametersCreator)));
        }

        public override uint NodeItemType()
        {
            return (uint)Braneza.DralaRaLab.BLL.Core.NodeItemType.ROBOT_CONFIG;
        }

        public override int Refresh(object objParameter)
        {
            return (int)ErrorCode.NO_ERROR;
        }

        public override int SetData(object objData, uint u32ParameterId, object objExtParameters)
        {
            return (int)ErrorCode.NO_ERROR;
        }

        public override int GetData(ref object objData, uint u32ParameterId, object objExtParameters)
        {
            return (int)ErrorCode.NO_ERROR;
        }

        public override int SaveData(string strPathCode)
        {
            return (int)ErrorCode.NO_ERROR;
        }
    }
}
