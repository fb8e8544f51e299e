/*
 * Edits three taught base points of six joint values each, the base-point kind and the linked
 * work-object number, all held in the parameter object returned by
 * VisionCaliManager.Instance.GetVisionParameterObj(). The ListBasePoint property is the bridge
 * between that object and the text editors: its getter parses the 18 editors and its setter
 * formats values into them. LoadData copies stored values into the controls and sets which ones
 * are visible. SaveData writes back only the points and the kind; the work-object number is
 * written on every combo change instead. The constructor order matters because the combo, the MVVM
 * presenter and the event hooks depend on each other.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using UI = Braneza.DralaRaLab.UI;
using BLL = Braneza.DralaRaLab.BLL;
using DevExpress.XtraEditors;
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars.Navigation;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class BasicPointTeachPage : DevExpress.XtraEditors.XtraUserControl, UI.Presenter.ISubPage, UI.Presenter.IBasicPointTeachPage
    {
        /// <summary>
        /// Highest work-object number offered; the fill loop in LoadCombox is inclusive, so the
        /// combo gets 16 entries, "Wobj 0" through "Wobj 15".
        /// </summary>
        public const int MaxUserNo = 15;

        #region DevMvvm
        /// <summary>
        /// Created by InitMvvmContext and null before it runs, so DoDataBind, which subscribes its
        /// handlers, must be called afterwards.
        /// </summary>
        public UI.Presenter.BasicPointTeachPagePresenter _presenter;
        public MVVMContext _mvvmContext;

        public BLL.ControllerManager.Controller Controller { get; set; }

        /// <summary>
        /// Controller must be assigned before InitMvvmContext, which copies it into the presenter.
        /// LoadCombox runs first so the combo is filled before anything reads it.
        /// </summary>
        public BasicPointTeachPage(BLL.ControllerManager.Controller controller) : base()
        {
            InitializeComponent();
            Controller = controller;
            //事件绑定
            LoadCombox();
            InitMvvmContext();
            DoDataBind();
            DoAfterDisposed();
        }

        /// <summary>
        /// Asks _mvvmContext for the view model on each call rather than returning the _presenter
        /// field. It therefore depends on the context, which the Disposed handler sets to null.
        /// </summary>
        public UI.Presenter.IPresenter<UI.Presenter.IView> Presenter
        {
            get
            {
                return _mvvmContext.GetViewModel<UI.Presenter.BasicPointTeachPagePresenter>();
            }
        }
        /// <summary>
        /// The context receives this page as the view model's constructor parameter, so the
        /// presenter is built around this view. GetViewModel then creates or returns that
        /// presenter.
        /// </summary>
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(UI.Presenter.BasicPointTeachPagePresenter)
            };
            _presenter = _mvvmContext.GetViewModel<UI.Presenter.BasicPointTeachPagePresenter>();
            _presenter.Controller = this.Controller;
        }
        /// <summary>
        /// Page loading and handle destruction are forwarded to the presenter.
        /// </summary>
        public void DoDataBind()
        {
            Load += _presenter.OnViewLoad;
            HandleDestroyed += _presenter.OnViewDestroyed;
        }
        public void ViewLoad(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Enables or disables the page's buttons for the page's own Controller property; neither
        /// argument is passed on.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            CommonHandleControl.SetBtnListControlEnable(this, Controller);
        }
        public void DoAfterDisposed()
        {
            // Disposes the MVVM context once, when the control itself is disposed, and clears the
            // reference.
            this.Disposed += (sender, args) =>
            {
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }
        public void LoadData()
        {
            // Only six-axis setups show the third point tab and panelUserControl; with any other
            // axis count both stay hidden.
            if (BLL.ControllerManager.VisionCaliManager.Instance.AxisCount == 6)
            {
                tabNavigationPage3.PageVisible = true;
                panelUserControl.Visible = true;
            }
            else
            {
                tabNavigationPage3.PageVisible = false;
                panelUserControl.Visible = false;
            }

            // Assigning to the property runs its setter, which fills all 18 editors, or sets them
            // all to zero if the stored list is not exactly three points.
            ListBasePoint = BLL.ControllerManager.VisionCaliManager.Instance.GetVisionParameterObj().ListBasePoint;
            // Kind 0 selects the tool radio; any other stored value selects the camera radio.
            if (BLL.ControllerManager.VisionCaliManager.Instance.GetVisionParameterObj().BasePointKind == 0)
            {
                radioButtonTool.Checked = true;
            }
            else
            {
                radioButtonCamera.Checked = true;
            }
            BLL.ControllerManager.CameraStyle cameraStyle = (BLL.ControllerManager.CameraStyle)BLL.ControllerManager.VisionCaliManager.Instance.GetVisionParameterObj().CameraStyle;
            // Two-camera styles let the user choose the kind through the radios and hide the
            // per-tab notes. Three-camera styles hide the radios and show the notes. Every other
            // style hides both.
            switch (cameraStyle)
            {
                case BLL.ControllerManager.CameraStyle.Cameras2GlueSafty:
                case BLL.ControllerManager.CameraStyle.Cameras2:

                    radioButtonTool.Visible = true;
                    radioButtonCamera.Visible = true;
                    labelControl21.Visible = true;
                    labelDescription1.Visible = false;
                    labelDescription2.Visible = false;
                    labelDescription3.Visible = false;
                    break;
                case BLL.ControllerManager.CameraStyle.Cameras3GlueSafty:
                case BLL.ControllerManager.CameraStyle.Cameras3:
                    radioButtonTool.Visible = false;
                    radioButtonCamera.Visible = false;
                    labelControl21.Visible = false;
                    labelDescription1.Visible = true;
                    labelDescription2.Visible = true;
                    labelDescription3.Visible = true;
                    break;
                default:
                    radioButtonTool.Visible = false;
                    radioButtonCamera.Visible = false;
                    labelControl21.Visible = false;
                    labelDescription1.Visible = false;
                    labelDescription2.Visible = false;
                    labelDescription3.Visible = false;
                    break;
            }

            // Only a stored number below the item count (16) selects an entry. A larger one leaves
            // "Wobj 0" from LoadCombox on screen while the parameter keeps the stored number.
            // Changing the selection fires the change handler, which writes the same number back.
            if (BLL.ControllerManager.VisionCaliManager.Instance.GetVisionParameterObj().WobjNo < comboBoxWobjNo.Properties.Items.Count)
                comboBoxWobjNo.SelectedIndex = BLL.ControllerManager.VisionCaliManager.Instance.GetVisionParameterObj().WobjNo;
            ViewShowRefresh(Controller,0);

        }
        /// <summary>
        /// If neither radio is checked, the else branch still stores kind 1.
        /// </summary>
        public void SaveData()
        {
            BLL.ControllerManager.VisionCaliManager.Instance.GetVisionParameterObj().ListBasePoint = ListBasePoint;
            if (radioButtonTool.Checked)
            {
                BLL.ControllerManager.VisionCaliManager.Instance.GetVisionParameterObj().BasePointKind = 0;
            }
            else
            {
                BLL.ControllerManager.VisionCaliManager.Instance.GetVisionParameterObj().BasePointKind = 1;
            }
        }

        public List<double[]> ListBasePoint {
            get
            {
                List<double[]> pints = new List<double[]>();
                double[] dArr = new double[8];
                dArr[0] = Convert.ToDouble(editPosition1J1.Text);
                dArr[1] = Convert.ToDouble(editPosition1J2.Text);
                dArr[2] = Convert.ToDouble(editPosition1J3.Text);
                dArr[3] = Convert.ToDouble(editPosition1J4.Text);
                dArr[4] = Convert.ToDouble(editPosition1J5.Text);
                dArr[5] = Convert.ToDouble(editPosition1J6.Text);
                pints.Add(dArr);//位置1

                dArr = new double[8];
                dArr[0] = Convert.ToDouble(editPosition2J1.Text);
                dArr[1] = Convert.ToDouble(editPosition2J2.Text);
                dArr[2] = Convert.ToDouble(editPosition2J3.Text);
                dArr[3] = Convert.ToDouble(editPosition2J4.Text);
                dArr[4] = Convert.ToDouble(editPosition2J5.Text);
                dArr[5] = Convert.ToDouble(editPosition2J6.Text);
                pints.Add(dArr);//位置2

                dArr = new double[8];
                dArr[0] = Convert.ToDouble(editPosition3J1.Text);
                dArr[1] = Convert.ToDouble(editPosition3J2.Text);
                dArr[2] = Convert.ToDouble(editPosition3J3.Text);
                dArr[3] = Convert.ToDouble(editPosition3J4.Text);
                dArr[4] = Convert.ToDouble(editPosition3J5.Text);
                dArr[5] = Convert.ToDouble(editPosition3J6.Text);
                pints.Add(dArr);//位置3
                return pints;
            }
            set
            {
                // The value must hold exactly three points, each with at least six elements. Null
                // or any other count resets every editor to zero. F3 rounds to three decimals, for
                // example 12.34567 becomes "12.346".
                if (value != null && value.Count == 3)
                {
                    editPosition1J1.Text = string.Format("{0:F3}", value[0][0]);
                    editPosition1J2.Text = string.Format("{0:F3}", value[0][1]);
                    editPosition1J3.Text = string.Format("{0:F3}", value[0][2]);
                    editPosition1J4.Text = string.Format("{0:F3}", value[0][3]);
                    editPosition1J5.Text = string.Format("{0:F3}", value[0][4]);
                    editPosition1J6.Text = string.Format("{0:F3}", value[0][5]);

                    editPosition2J1.Text = string.Format("{0:F3}", value[1][0]);
                    editPosition2J2.Text = string.Format("{0:F3}", value[1][1]);
                    editPosition2J3.Text = string.Format("{0:F3}", value[1][2]);
                    editPosition2J4.Text = string.Format("{0:F3}", value[1][3]);
                    editPosition2J5.Text = string.Format("{0:F3}", value[1][4]);
                    editPosition2J6.Text = string.Format("{0:F3}", value[1][5]);

                    editPosition3J1.Text = string.Format("{0:F3}", value[2][0]);
                    editPosition3J2.Text = string.Format("{0:F3}", value[2][1]);
                    editPosition3J3.Text = string.Format("{0:F3}", value[2][2]);
                    editPosition3J4.Text = string.Format("{0:F3}", value[2][3]);
                    editPosition3J5.Text = string.Format("{0:F3}", value[2][4]);
                    editPosition3J6.Text = string.Format("{0:F3}", value[2][5]);
                }
                else
                {
                    editPosition1J1.Text = string.Format("{0:F3}", 0);
                    editPosition1J2.Text = string.Format("{0:F3}", 0);
                    editPosition1J3.Text = string.Format("{0:F3}", 0);
                    editPosition1J4.Text = string.Format("{0:F3}", 0);
                    editPosition1J5.Text = string.Format("{0:F3}", 0);
                    editPosition1J6.Text = string.Format("{0:F3}", 0);

                    editPosition2J1.Text = string.Format("{0:F3}", 0);
                    editPosition2J2.Text = string.Format("{0:F3}", 0);
                    editPosition2J3.Text = string.Format("{0:F3}", 0);
                    editPosition2J4.Text = string.Format("{0:F3}", 0);
                    editPosition2J5.Text = string.Format("{0:F3}", 0);
                    editPosition2J6.Text = string.Format("{0:F3}", 0);

                    editPosition3J1.Text = string.Format("{0:F3}", 0);
                    editPosition3J2.Text = string.Format("{0:F3}", 0);
                    editPosition3J3.Text = string.Format("{0:F3}", 0);
                    editPosition3J4.Text = string.Format("{0:F3}", 0);
                    editPosition3J5.Text = string.Format("{0:F3}", 0);
                    editPosition3J6.Text = string.Format("{0:F3}", 0);
                }

            }
        }
        /// <summary>
        /// The three buttons pass point indices 0, 1 and 2, which match the first, second and third
        /// tabs.
        /// </summary>
        private void btnGetPosition1_Click(object sender, EventArgs e)
        {
            GetBasicPosion(0);
        }
        private void btnGetPosition2_Click(object sender, EventArgs e)
        {
            GetBasicPosion(1);

        }
        private void btnGetPosition3_Click(object sender, EventArgs e)
        {
            GetBasicPosion(2);
        }
        private void GetBasicPosion(int positionIndex)
        {
            // The manager records the current position into the stored list at this index. The
            // whole list is then reloaded, so all 18 editors are rewritten and unsaved edits on
            // the other tabs are lost.
            BLL.ControllerManager.VisionCaliManager.Instance.GetBasicPosion(positionIndex);
            ListBasePoint = BLL.ControllerManager.VisionCaliManager.Instance.GetVisionParameterObj().ListBasePoint;
        }

        private void LoadCombox()
        {
            // Read before the handler is attached, because selecting the first entry below fires
            // the handler and overwrites the stored number.
            int storedWobjNo = BLL.ControllerManager.VisionCaliManager.Instance.GetVisionParameterObj().WobjNo;
            // Subscribed before the items are added, so the programmatic selection of "Wobj 0"
            // already goes through the handler.
            comboBoxWobjNo.SelectedValueChanged += comboBoxUserNo_SelectedValueChanged;
            List<string> txtUserNos = new List<string>();
            for (int i = 0; i <= MaxUserNo; i++)
                txtUserNos.Add(string.Format("Wobj {0}", i));
            comboBoxWobjNo.Properties.Items.Clear();
            foreach (var item in txtUserNos)
                comboBoxWobjNo.Properties.Items.Add(item);
            if (txtUserNos.Count > 0)
                comboBoxWobjNo.SelectedItem = txtUserNos[0];
            BLL.ControllerManager.VisionParameter visionParameter = BLL.ControllerManager.VisionCaliManager.Instance.GetVisionParameterObj();
            // Puts back the stored work-object number that selecting the first entry overwrote, so
            // LoadData can apply the saved number.
            visionParameter.WobjNo = storedWobjNo;
        }

        public int WobjNo
        {
            get
            {
                // No selection gives 0. "Wobj 7" gives 7 after "Wobj " is stripped, and text
                // without the "Wobj" prefix also gives 0.
                object obj = comboBoxWobjNo.SelectedItem;
                if (obj == null)
                    return 0;
                string str = comboBoxWobjNo.SelectedItem.ToString();
                if (str.StartsWith("Wobj"))
                    return Convert.ToInt32(str.Replace("Wobj ", ""));
                return 0;
            }
        }

        private void comboBoxUserNo_SelectedValueChanged(object sender, EventArgs e)
        {
            // Writes to the shared parameter object on every selection change, including the
            // programmatic ones in LoadCombox and LoadData, without waiting for SaveData.
            BLL.ControllerManager.VisionParameter visionParameter = BLL.ControllerManager.VisionCaliManager.Instance.GetVisionParameterObj();
            visionParameter.WobjNo = WobjNo;
        }
        #endregion
    }
}
