using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using FennoRex;

namespace MelraLia
{
	/// <summary>
	/// Wraps a native maintenance service pointer. Disposing clears it without freeing the native
	/// object.
	/// </summary>
	public partial class MRobotMaintenance : IDisposable
	{

		public unsafe MRobotMaintenance(IRobotMaintenance* robotMaintenance)
		{
			this.m_robotMaintenance = robotMaintenance;
		}

		private unsafe void ReleaseNative()
		{
			if (this.m_robotMaintenance != null)
			{
				this.m_robotMaintenance = null;
			}
		}

		/// <summary>
		/// There is no finalizer path here: the pointer is cleared only when disposing is true, as it is
		/// from Dispose().
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.ReleaseNative();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private unsafe IRobotMaintenance* m_robotMaintenance;
	}
}
