/*
 * Fills the tab pane with one tab per reference point, each tab holding a label, text edit and
 * button for every robot axis. The axis count comes from the controller singleton, and the
 * constructor builds all tabs right after the designer layout. LoadData and SaveData are empty.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
	/// <summary>
	/// 基准点
	/// </summary>
	public partial class BasicPointTeachPage_Copy : XtraUserControl, ISubPage
	{
		public BasicPointTeachPage_Copy(Controller Controller)
		{
			InitializeComponent();
			this.CreattabNavigationPage();
		}



		/// <summary>
		/// 设置语言
		/// </summary>
		private void Language()
		{
			this.tabPane1.Text = UITools.GTR("基准点一");
			this.labelControl6.Text = UITools.GTR("选择关联的用户坐标系号") + "：";
			this.comboBox_UserType.EditValue = UITools.GTR("用户");
		}

		private void CreattabNavigationPage()
		{
			// The loop bound is re-evaluated on every pass, so the controller is queried for the
			// axis count each iteration.
			for (int i = 0; i < ReturnPageCount(); i++)
			{
				TabNavigationPage tabNavigationPage = new TabNavigationPage();
				tabNavigationPage.Name = string.Format("tabNavigationPage_{0}", i);
				// Tabs are numbered from zero, so the first caption ends in 0.
				tabNavigationPage.Caption =string.Format( UITools.GTR("基准点")+"{0}",i);
				tabNavigationPage.Size = new System.Drawing.Size(461, 166);
				tabNavigationPage.Controls.AddRange(this.CreatControl(string.Format("tabPage_{0}", i)).ToArray());
				this.tabPane1.Controls.Add(tabNavigationPage);
				this.tabPane1.Pages.Add(tabNavigationPage);
			}

		}

		private List<Control> CreatControl(string pageName)
		{
			List<Control> list = new List<Control>();
			// Each axis adds three controls, so a 6-axis robot gives 18 controls per tab.
			for (int i = 0; i < this.GetAxis(); i++)
			{
				list.Add(CommonHandleControl.CreatLabel(i, pageName));
				list.Add(CommonHandleControl.CreatTextEdit(i, pageName));
				list.Add(CommonHandleControl.CreatButton(i, pageName));
			}
			return list;
		}

		private int ReturnPageCount()
		{
			// Only an axis count of exactly 4 yields 2 tabs; any other count, such as 6, yields 3.
			if (GetAxis() == 4)
			{
				return 2;
			}
			else
			{
				return 3;
			}
		}

		private int GetAxis()
		{
			return MelraLia.MController.GetInstance().GetRobotMechUnitAxisNum();
		}

		/// <summary>
		/// LoadData数据
		/// </summary>
		public void LoadData()
		{
		}
		/// <summary>
		/// SaveData数据
		/// </summary>
		public void SaveData()
		{

		}
	}
}
