/*
 * Static entry points for the UI: run the main form's message loop, show an exception dialog, and
 * open or close the splash screen.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;
namespace Braneza.DralaRaLab.UI.View
{
	public class InoInterface
	{
		public static void RunFrameMain(string commandLine, string[] args)
		{
			System.Windows.Forms.Application.Run((System.Windows.Forms.Form)new FrameMain(args));
		}

		public static void RunFrameException(Exception e)
		{
			using (FrameException frameException = new FrameException(e))
			{
				frameException.ShowDialog();
			}
		}

		public static void ShowSplashScreen()
		{
			SplashScreenManager.ShowForm(null, typeof(FrameSplashScreen), true, true);
		}

		/// <summary>
		/// Any exception from CloseForm is ignored, so callers need not check whether a splash
		/// screen is open.
		/// </summary>
		public static void CloseSplashScreen()
		{
			try
			{
				SplashScreenManager.CloseForm();
			}
			catch (Exception)
			{
			}
		}

		private InoInterface()
		{
		}
	}
}
