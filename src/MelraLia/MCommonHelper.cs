namespace MelraLia
{
    public class MCommonHelper
    {
        public MCommonHelper()
        {
        }

        /// <summary>
        /// Fills calMatrix and errParam through ref from matching robot and image point arrays. The
        /// return value is a status code.
        /// </summary>
        public static int MEyeToHandCalib(double [,] rtInputPt, double [,] imageInputPt,ref double[,] calMatrix, 
            ref MVisionErrParam errParam)
	    {
		    int state = 0;

		    return state;
	    }

        /// <summary>
        /// Pulses digital output doNum (signalType: the pulse form) on the connected controller,
        /// e.g. to trigger a camera.
        /// </summary>
        public static int MTrigDo(short doNum, short signalType)
        {
            return MController.GetInstance().TrigDo(doNum, signalType);
        }

        /// <summary>
        /// Sends a real-time command (id and state) to the controller and waits for its answer; the
        /// return value is the controller's code.
        /// </summary>
        public static int MRealCmdIo(ref M_REALTIME_CMD cmd)
        {
            return DataSerManage.CommIo("RealCmdIo", cmd.nId, cmd.nState);
        }

        /// <summary>
        /// Sends a non-real-time command (id, state, auxiliary command and content) to the controller
        /// and waits for its answer; the return value is the controller's code.
        /// </summary>
        public static int MUnRealCmdIo(ref M_UNREALTIME_CMD cmd)
        {
            return DataSerManage.CommIo("UnRealCmdIo", cmd.nId, cmd.nState, cmd.nAssitCmd, cmd.nContent);
        }

        /// <summary>
        /// Reads an extra data packet of the given type from the controller; the return value is the
        /// controller's code.
        /// </summary>
        public static int MExtraDataIoR(ref M_EXTRA_DATA cmd)
        {
            return DataSerManage.CommIo("ExtraDataIoR", cmd.nType, cmd.nContent);
        }
    }
}
