using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;

namespace Braneza.DralaRaLab.UI.View.AutoSetHoming
{
    /// <summary>
    /// 回零校准向导：承载步骤页面和各轴的回零窗口，把页面的操作转给回零视图
    /// </summary>
    public class AutoSetHomingSubView : XtraUserControl
    {
        private readonly AutoSetHomingView _view;
        private readonly Dictionary<string, Control> _pages = new Dictionary<string, Control>();
        private Control _curPage;
        private bool _startHomingButtonEnabled = true;

        public AutoSetHomingSubView(AutoSetHomingView view)
        {
            _view = view;
            Dock = DockStyle.Fill;
            HomingFormJ1 = new HomingForm(this, "J1");
            HomingFormJ2 = new HomingForm(this, "J2");
            HomingFormJ3J4 = new HomingForm(this, "J3J4");
            AddPage(new Step1_JointSelect(this));
            AddPage(new Step2_J1J2CheckRangeOfMotion(this));
            AddPage(new Step2_J3J4CheckRangeOfMotion(this));
            OpenPage("Step1_JointSelect");
        }

        public AutoSetHomingView View { get { return _view; } }

        public string SelectJointName { get; set; }

        public HomingForm HomingForm { get; set; }
        public HomingForm HomingFormJ1 { get; private set; }
        public HomingForm HomingFormJ2 { get; private set; }
        public HomingForm HomingFormJ3J4 { get; private set; }

        public bool StartHomingButtonEnabled
        {
            get { return _startHomingButtonEnabled; }
            set
            {
                _startHomingButtonEnabled = value;
                if (HomingForm != null) HomingForm.StartHomingButtonEnabled = value;
            }
        }

        public bool Editable
        {
            set
            {
                foreach (var page in _pages.Values)
                    ((IAutoSetHomingSubViews)page).Editable = value;
            }
        }

        private void AddPage(Control page)
        {
            page.Dock = DockStyle.Fill;
            page.Visible = false;
            _pages[page.GetType().Name] = page;
            Controls.Add(page);
        }

        /// <summary>
        /// 切换到指定名称的步骤页面
        /// </summary>
        public void OpenPage(string name)
        {
            Control page;
            if (!_pages.TryGetValue(name, out page))
                return;
            if (_curPage != null)
            {
                ((IAutoSetHomingSubViews)_curPage).ExitView();
                _curPage.Visible = false;
            }
            _curPage = page;
            page.Visible = true;
            ((IAutoSetHomingSubViews)page).EnterView();
        }

        public string CurrentPageName { get { return _curPage == null ? null : _curPage.GetType().Name; } }

        /// <summary>
        /// 进入回零模式后打开所选轴的回零窗口
        /// </summary>
        public void OpenHomingForm()
        {
            if (HomingForm == null || HomingForm.Visible)
                return;
            if (!_view.EnterHomingMode())
                return;
            _view.IsHomingFormOpening = true;
            HomingForm.StartHomingButtonEnabled = _startHomingButtonEnabled;
            HomingForm.Show(this);
        }

        internal void OnHomingFormClosed()
        {
            if (_view.IsHomingFormOpening)
                _view.StopHoming();
            _view.IsHomingFormOpening = false;
            _view.ExitHomingMode();
        }

        public void StateShow(string state)
        {
            if (HomingForm != null) HomingForm.StateShow(state);
        }

        public void UpdateModifyZero(short axisNum, int[] zeroAbsPos)
        {
            if (HomingForm != null) HomingForm.UpdateModifyZero(zeroAbsPos);
        }

        public void UpdateCurAbsZero(int[] curZeroPos)
        {
            if (HomingForm != null) HomingForm.UpdateCurAbsZero(curZeroPos);
        }

        public bool CheckRecordFlag()
        {
            return _view.CheckRecordFlag();
        }

        public void SaveOffsetParam(M_ZeroPointResetParam param)
        {
            _view.SaveOffsetParam(param);
        }

        public void ReadHomeOffset(ref M_ZeroPointResetParam config)
        {
            _view.ReadHomeOffset(ref config);
        }
    }
}
