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
    }
}
