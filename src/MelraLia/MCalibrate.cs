using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using FennoRex;

namespace MelraLia
{
	/// <summary>
	/// Wraps a native calibration service pointer. Disposing clears the pointer without freeing it,
	/// so the native object's lifetime stays with whoever passed it in.
	/// </summary>
	public class MCalibrate : IDisposable
	{
		public unsafe MCalibrate(ICalibrate* calibrate)
		{
			_calibrate = calibrate;
		}

		private void DisposeManaged(){
			this.ReleaseNative();
		}

		private unsafe void ReleaseNative()
		{
			if (_calibrate != null)
			{
				this._calibrate = null;
			}
		}

		/// <summary>
		/// disposing is true from Dispose() and false otherwise. Both paths end in ReleaseNative, so
		/// clearing the pointer happens either way.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.DisposeManaged();
			}
			else
			{
				this.ReleaseNative();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Nine-point vision calibration computed by the controller; false when the request did
		/// not reach it. state is the controller's result (0 done, outPoints filled).
		/// </summary>
		public unsafe bool GetCalibRet_Calcu9Point(MVisionCalibMode calibMode, double[][] inputPoints, double distance, ref int state, ref double[][] outPoints)
		{
			int st = -1;
			int ret = _calibrate->VisionCalib((int)calibMode, inputPoints, distance, &st, outPoints);
			state = st;
			return ret == 0;
		}

		/// <summary>Eye-hand calibration (4 axes) computed by the controller; state as above.</summary>
		public unsafe bool GetCalibRet_EyeHandCalibN(byte cameraStyle, byte basePointKind, double[][] robotPoints, double[][] robotBasePoints, double[][] imagePoints, ref int state, ref double[] calMatrix, ref MVisionErrParam errParam)
		{
			return EyeHandCalib(1, robotPoints, imagePoints, ref state, calMatrix, errParam);
		}

		/// <summary>Eye-hand calibration (6 axes, in a work object) computed by the controller; state as above.</summary>
		public unsafe bool GetCalibRet_EyeHandCalibN2(byte cameraStyle, byte basePointKind, double[][] robotPoints, double[][] robotBasePoints, double[][] imagePoints, M_WobjData wobjData, ref int state, ref double[] calMatrix, ref MVisionErrParam errParam)
		{
			return EyeHandCalib(2, robotPoints, imagePoints, ref state, calMatrix, errParam);
		}

		/// <summary>The robot and image points to the controller; its matrix and errors, on state 0, into calMatrix and errParam.</summary>
		private unsafe bool EyeHandCalib(int kind, double[][] robotPoints, double[][] imagePoints, ref int state, double[] calMatrix, MVisionErrParam errParam)
		{
			int st = -1;
			double[] errs = new double[8];
			int ret = _calibrate->VisionCalib(kind, robotPoints, imagePoints, &st, calMatrix, errs);
			state = st;
			errParam.XavgError = errs[0]; errParam.YavgError = errs[1]; errParam.XmaxError = errs[2]; errParam.YmaxError = errs[3];
			errParam.XmmPerPixel = errs[4]; errParam.YmmPerPixel = errs[5]; errParam.ToolOffsetX = errs[6]; errParam.ToolOffsetY = errs[7];
			return ret == 0;
		}

		private unsafe ICalibrate* _calibrate;
	}
}
