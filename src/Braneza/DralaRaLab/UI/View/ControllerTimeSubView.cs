/*
 * A user control that shows a controller's clock in a read-only date editor and lets the user push
 * the PC's local time to the controller. Nothing here talks to the controller directly: the timer
 * tick, GetControllerTime and the button click each fire a Presenter event through EventTrigger,
 * and ControllerTime exposes the editor's value so it can be read or written from outside.
 * Controller and Presenter are dereferenced without null checks, so both must be assigned before
 * InitTime starts polling, GetControllerTime is called or the button is pressed. Polling stops
 * when the control's handle is destroyed.
 */
using DevExpress.XtraEditors.Controls;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
	public partial class ControllerTimeSubView : DevExpress.XtraEditors.XtraUserControl
	{
		public Controller Controller { get; set; }
		Timer timer;
		public ControllerTimePresenter Presenter { get; set; }
		public DateTime ControllerTime
		{
			// EditValue is unboxed straight to DateTime, so reading this before any time has been
			// written throws, because the designer leaves EditValue null.
			get { return (DateTime)dateEditController.EditValue;}
			set { dateEditController.EditValue = value;}
		}

		/// <summary>
		/// Filled by GetListControl, which captures the Controller value at call time, so set
		/// Controller first; each call appends another entry for the same button.
		/// </summary>
		public List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy>();

		/// <summary>
		/// Formatting and styling run after InitializeComponent because they change controls it
		/// creates.
		/// </summary>
		public ControllerTimeSubView()
		{
			InitializeComponent();
			SetDateEditFormat();
			SetSimpleButtonAppearance(btnSetSysTime);
		}

		public void InitTime()
		{
			// Polls every 1000 ms; this WinForms timer raises Tick on the UI thread.
			timer = new Timer();
			timer.Interval = 1000;
			timer.Tick += timer_Tick;
			timer.Start();
			timer.Enabled = true;
		}
		public void GetListControl()
		{
			ListControlItem.Add(new ControlItemShowStrategy(btnSetSysTime, Controller, ControlItemShowStrategy.Type.Enble)
			{
				UserMode = M_EUSER_MODE.USER_MANAGE,
				CtrlAuthority = true,
				Debugging = false,
				RepeatMode = false
			});
		}

		/// <summary>
		/// While disconnected the tick does nothing, so the editor keeps its last value, unlike
		/// GetControllerTime, which resets it.
		/// </summary>
		void timer_Tick(object sender, EventArgs e)
		{
			if (Controller.IsConnected())
			{
				//在此处获取控制器时间
				EventTrigger.TriggerEvent(Presenter.GetControllerTime, null, null);
			}
		}

		/// <summary>
		/// Display, edit and mask share one pattern so a value reads the same in every mode; the
		/// time picker uses hours and minutes only.
		/// </summary>
		private void SetDateEditFormat()
		{
			dateEditController.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
			dateEditController.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			dateEditController.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
			dateEditController.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			dateEditController.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";

			dateEditController.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
			dateEditController.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
			dateEditController.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.True;
			dateEditController.Properties.VistaTimeProperties.DisplayFormat.FormatString = "HH:mm";
			dateEditController.Properties.VistaTimeProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			dateEditController.Properties.VistaTimeProperties.EditFormat.FormatString = "HH:mm";
			dateEditController.Properties.VistaTimeProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			dateEditController.Properties.VistaTimeProperties.Mask.EditMask = "HH:mm";
			// Disabled, so the editor is display-only.
			dateEditController.Enabled = false;
		}

		/// <summary>
		/// On-demand read: when disconnected it resets the editor to the fixed value below and logs
		/// a warning; otherwise it fires the same presenter event as the timer.
		/// </summary>
		public void GetControllerTime()
		{
			if (!Controller.IsConnected())
			{
				dateEditController.EditValue = new DateTime(2000, 1, 1, 0, 0, 0);
				//控制器未连接，请连接后重试
				Logger.PrintTranslatedWarning("控制器未连接");
			}
			else
			{
				EventTrigger.TriggerEvent(Presenter.GetControllerTime, null, null);
			}
		}

		/// <summary>
		/// 设置按钮样式
		/// </summary>
		/// <param name="button"></param>
		private void SetSimpleButtonAppearance(DevExpress.XtraEditors.SimpleButton button)
		{
			// Normal state is a vertical light gradient; the pressed state uses slightly darker
			// colours.
			button.Appearance.BackColor = Color.FromArgb(255, 255, 255);
			button.Appearance.BackColor2 = Color.FromArgb(228, 234, 240);
			button.Appearance.BorderColor = Color.FromArgb(160, 183, 207);
			button.Appearance.ForeColor = Color.FromArgb(0, 140, 207);
			button.Appearance.Options.UseBackColor = true;
			button.Appearance.Options.UseBorderColor = true;
			button.Appearance.Options.UseForeColor = true;
			button.Appearance.GradientMode = LinearGradientMode.Vertical;

			button.AppearancePressed.BackColor = Color.FromArgb(230, 239, 248);
			button.AppearancePressed.BackColor2 = Color.FromArgb(211, 218, 226);
			button.AppearancePressed.BorderColor = Color.FromArgb(146, 165, 184);
			button.AppearancePressed.ForeColor = Color.FromArgb(0, 100, 150);
			button.AppearancePressed.Options.UseBackColor = true;
			button.AppearancePressed.Options.UseBorderColor = true;
			button.AppearancePressed.Options.UseForeColor = true;
			button.AppearancePressed.GradientMode = LinearGradientMode.Vertical;

			button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			// The button never takes focus, and no focus rectangle is drawn.
			button.AllowFocus = false;
		}

		/// <summary>
		/// Fires the presenter's SettimeToSysTime event; the adjacent label tells the user the PC's
		/// local time is used.
		/// </summary>
		private void btnSetSysTime_Click(object sender, EventArgs e)
		{
			EventTrigger.TriggerEvent(Presenter.SettimeToSysTime, null, null);
		}

		private void ControllerTimeSubView_Load(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// The null check covers a view whose InitTime was never called.
		/// </summary>
		private void ControllerTimeSubView_Destroyed(object sender, EventArgs e)
		{
			if (timer != null)
				timer.Enabled = false;
		}
	}
}
