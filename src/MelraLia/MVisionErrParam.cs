/*
 * Holds eight public double values in X and Y pairs, passed by ref to
 * MCommonHelper.MEyeToHandCalib as its error parameter.
 */
namespace MelraLia
{
    public class MVisionErrParam
    {
        public double XavgError;
        public double YavgError;
        public double XmaxError;
        public double YmaxError;
        public double XmmPerPixel;
        public double YmmPerPixel;
        public double ToolOffsetX;
        public double ToolOffsetY;
    }
}
