/*
 * Lets the user choose manual, semi-automatic or fully automatic calibration and stores that
 * choice on the vision parameter object reached through the controller. The three radio buttons
 * share one click handler. It writes the clicked button's Tag as the calibration kind straight
 * away. LoadData shows the stored kind by checking the matching button.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using System;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 标定方式设置界面
    /// </summary>
    public partial class CalibrationWayPage : XtraUserControl, Presenter.ISubPage
    {
        public Controller Controller { get; set; }
        public CalibrationWayPage(Controller controller)
        {
            InitializeComponent();
            Controller = controller;
            // Click handlers are wired only after InitializeComponent has created the buttons.
            DataBind();
        }

        /// <summary>
        /// 多语言转换
        /// </summary>
        private void Language()
        {
            this.groupControl.Text = UITools.GTR("标定方式");
            this.radioButtonAuto.Text = UITools.GTR("全自动标定");
            this.radioButtonSemiAuto.Text = UITools.GTR("半自动标定");
            this.radioButtonManual.Text = UITools.GTR("手动标定");
        }

        /// <summary>
        /// 选择标定方式
        /// </summary>
        private void DataBind()
        {
            radioButtonManual.Click += radioManual_Click;
            radioButtonSemiAuto.Click += radioManual_Click;
            radioButtonAuto.Click += radioManual_Click;
        }
        private void LoadDefaut()
        {
            // Kind 1 checks semi-automatic and 2 checks automatic; any other value falls back to
            // manual. Setting Checked here does not raise Click, so loading never writes the kind
            // back.
            switch ((int)Controller.VisionCaliManager.GetVisionParameterObj().VisionKind)
            {
                case 1:
                    this.radioButtonSemiAuto.Checked = true;
                    break;
                case 2:
                    this.radioButtonAuto.Checked = true;
                    break;
                default:
                    this.radioButtonManual.Checked = true;
                    break;
            }
        }

        private void radioManual_Click(object sender, EventArgs e)
        {
            var rd = sender as RadioButton;
            // The Tag strings set in the designer (0 manual, 1 semi-automatic, 2 automatic) are
            // taken as the enum values, so changing a Tag changes what gets stored.
            int vKind = Convert.ToInt32(rd.Tag.ToString());
            Controller.VisionCaliManager.GetVisionParameterObj().VisionKind = (CalibrationWay)vKind;
        }

        /// <summary>
        /// 展示数据
        /// </summary>
        public void LoadData()
        {
           
           LoadDefaut();
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public void SaveData()
        {
            VisionCaliManager.Instance.SetBasicParaPage(true);
        }
    }
}
