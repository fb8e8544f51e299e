/*
 * Decides whether one UI element (a WinForms Control, an accordion element, a bar item or a
 * backstage item) should be usable, from the live state of the controller it is bound to and from
 * conditions set through its properties. Each boolean condition property writes a Yes/No flag
 * pair; both flags start true, which means that condition is not checked. RefreshShow first
 * ignores refreshes meant for another controller (by PathCode), then runs the checks in a fixed
 * order, and the first failing one turns the element off and reports Unusable. SetShow applies the
 * result to whichever element was given, as Enabled or Visible according to the chosen Type.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Navigation;
using MelraLia;
using System.Windows.Forms;
using System;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 根据不同的条件控制控件元素显示的策略的实现类
    /// </summary>
    public class ControlItemShowStrategy
    {
        /// <summary>
        /// Each constructor sets exactly one of these four readonly fields; SetShow skips the null
        /// ones.
        /// </summary>
        private readonly Control _control;
        private readonly AccordionControlElementBase _accordionControlElementBase;
        private readonly BarItem _barItem;
        private readonly BackstageViewItem _backstageViewItem;
        /// <summary>
        /// In each Yes/No pair a false Yes forbids the state, so the element is unusable while it
        /// holds, and a false No requires it; a setter always leaves the pair opposite.
        /// </summary>
        private bool _ctrlAuthorityYes = true;
        private bool _ctrlAuthorityNo = true;
        private bool _debuggingYes = true;
        private bool _debuggingNo = true;
        private bool _rcEnableYes = true;
        private bool _rcEnableNo = true;

        /// <summary>
        /// Zero means no axis requirement; otherwise, for example, 6 makes the element unusable on
        /// a connected controller that reports 4 axes.
        /// </summary>
        private int _axisCount = 0;
        /// <summary>
        /// The minimum user authority, compared by enum order in RefreshShow; the default is
        /// USER_CUSTOMER.
        /// </summary>
        private M_EUSER_MODE _userMode = M_EUSER_MODE.USER_CUSTOMER;
        private readonly Controller _controller;
        private bool _repeatModeYes = true;
        private bool _repeatModeNo = true;
        private bool _rmtManualEnableYes = true;
        private bool _rmtManualEnableNo = true;
        private bool _rmtStopEnableYes = true;
        private bool _rmtStopEnableNo = true;
        /// <summary>
        /// These public properties mirror the readonly fields, but SetShow uses only the fields, so
        /// reassigning a property does not change which element is updated.
        /// </summary>
        public Control Control { get; set; }
        public AccordionControlElementBase AccordionControlElementBase { get; set; }
        public BarItem BarItem { get; set; }
        public BackstageViewItem BackstageViewItem { get; set; }

        /// <summary>
        /// Chooses whether SetShow writes the Enabled or the Visible property of the element.
        /// </summary>
        public enum Type
        {
            Enble = 0,
            Visible = 1
        }
        private Type _type = Type.Enble;

        public ControlItemShowStrategy(Control control, Controller controller, Type type = Type.Enble)
        {
            _control = control;
            Control = control;
            _controller = controller;
            _type = type;
        }

        public ControlItemShowStrategy(AccordionControlElementBase control, Controller controller, Type type = Type.Enble)
        {
            _accordionControlElementBase = control;
            AccordionControlElementBase = control;
            _controller = controller;
            _type = type;
        }

        public ControlItemShowStrategy(BarItem control, Controller controller, Type type = Type.Enble)
        {
            _barItem = control;
            BarItem = control;
            _controller = controller;
            _type = type;
        }

        public ControlItemShowStrategy(BackstageViewItem control, Controller controller, Type type = Type.Enble)
        {
            _backstageViewItem = control;
            BackstageViewItem = control;
            _controller = controller;
            _type = type;
        }

        public enum Results
        {
            NoChange = 0, //状态改变无效
            Usable = 1, //状态改变有效，控件使用
            Unusable = 2 //状态改变有效，控件不使用
        }

        /// <summary>
        /// Returns NoChange without touching the element when the controller passed has a different
        /// PathCode, so one refresh can be sent to the strategies of every controller.
        /// </summary>
        public Results RefreshShow(object controller, bool isDebugEnable = false)
        {
            var refreshController = controller as Controller;
            if (refreshController.PathCode != _controller.PathCode) return Results.NoChange;

            // While connected, every check compares against the stored _controller, and the first
            // failing check returns Unusable.
            if (_controller.IsConnected())
            {
                if (_controller.UserAuthority.Authority < _userMode) return SetUnusable();
                // The control is this program's when the controller names it (AUTHORITY_TEACHPAD, shown as
                // DralaRaLab). With another holder an element that asks for control is usable only where
                // RmtManualEnable allows it; with both remote-manual flags still true it is unusable.
                if (!_ctrlAuthorityYes && _controller.CtrlAuthority.Authority == M_CTL_AUTHORITY.AUTHORITY_TEACHPAD) return SetUnusable();
                if (!_ctrlAuthorityNo && _controller.CtrlAuthority.Authority != M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
                {
                    // The remote-manual rule applies only once RmtManualEnable has been set, which
                    // makes the two flags differ.
                    if (_rmtManualEnableYes != _rmtManualEnableNo)
                    {
                        if (!_rmtManualEnableYes && _controller.CtrlAuthority.Authority == M_CTL_AUTHORITY.AUTHORITY_RMT_IO) return SetUnusable(); // 远程手动下不能使用
                        if (!_rmtManualEnableNo && _controller.CtrlAuthority.Authority != M_CTL_AUTHORITY.AUTHORITY_RMT_IO) return SetUnusable();  // 远程手动下才能使用

                    }
                    else
                    {
                        return SetUnusable(); // 权限异常
                    }
                }
                // 远程或者远程手动模式下, && 急停使能打开
                if (_rmtStopEnableYes != _rmtStopEnableNo)
                {
                    // Once RmtStopEnable has been set to either value, the element is unusable
                    // under either remote authority whenever the stop-enable state reads 1.
                    if (_controller.CtrlAuthority.Authority == M_CTL_AUTHORITY.AUTHORITY_RMT_IO_AUTO || _controller.CtrlAuthority.Authority == M_CTL_AUTHORITY.AUTHORITY_RMT_IO)
                    {
                        if (MelraLia.MController.GetInstance().GetRmtIoStopEnableState() == 1)
                        {
                            return SetUnusable(); // 急停使能打开 
                        }
                    }
                }

                if (!_debuggingYes && _controller.IsDebugging) return SetUnusable();
                if (!_debuggingNo && !_controller.IsDebugging) return SetUnusable();
                if (!_rcEnableYes && _controller.IsEnabled()) return SetUnusable();
                if (!_rcEnableNo && !_controller.IsEnabled()) return SetUnusable();
                // RepeatMode tests whether RunMode() returns 2: true forbids that value and false
                // requires it.
                if (!_repeatModeYes && _controller.RunMode() == 2) return SetUnusable();
                if (!_repeatModeNo && _controller.RunMode() != 2) return SetUnusable();
                if (_axisCount != 0 && _axisCount > _controller.AxisCount) return SetUnusable();

                // Every check passed, so the element is turned on.
                SetShow(true);
            }
            else
            {
                // When offline, the axis requirement is checked against the configured IdeConfig
                // axis count instead of the controller's.
                if (_axisCount != 0 && IdeConfig.Data.AxisCount < _axisCount) return SetUnusable();
                // With isDebugEnable true the element is turned off, yet the method still returns
                // Usable below.
                if (isDebugEnable == true)
                {
                    SetShow(false);
                }
                else
                {
                    SetShow(true);
                }
            }
            return Results.Usable;
        }

        private Results SetUnusable()
        {
            SetShow(false);
            return Results.Unusable;
        }

        /// <summary>
        /// Applies flag to the one element this strategy holds, choosing the Enabled or Visible
        /// property according to _type.
        /// </summary>
        private void SetShow(bool flag)
        {
            if (_control != null)
            {
                switch (_type)
                {
                    case ControlItemShowStrategy.Type.Enble:
                        _control.Enabled = flag;
                        break;
                    case ControlItemShowStrategy.Type.Visible:
                        _control.Visible = flag;
                        break;
                    default:
                        break;
                }
            }

            if (_accordionControlElementBase != null)
            {
                switch (_type)
                {
                    case ControlItemShowStrategy.Type.Enble:
                        _accordionControlElementBase.Enabled = flag;
                        break;
                    case ControlItemShowStrategy.Type.Visible:
                        _accordionControlElementBase.Visible = flag;
                        break;
                    default:
                        break;
                }
            }

            // A bar item reacts only to the Enble type; with Visible it is left unchanged.
            if (_barItem != null)
            {
                switch (_type)
                {
                    case ControlItemShowStrategy.Type.Enble:
                        _barItem.Enabled = flag;
                        break;
                    default:
                        break;
                }
            }

            if (_backstageViewItem != null)
            {
                switch (_type)
                {
                    case ControlItemShowStrategy.Type.Enble:
                        // Enabled is set through Invoke on the backstage item's control, and only
                        // when that control's handle exists; otherwise the state stays as it was.
                        UpdateUI update = delegate { _backstageViewItem.Enabled = flag; };
                        if (_backstageViewItem.Control.IsHandleCreated)
                        {
                            _backstageViewItem.Control.Invoke(update);
                        }

                        break;
                    case ControlItemShowStrategy.Type.Visible:
                        // The Visible path sets the property directly, without Invoke.
                        _backstageViewItem.Visible = flag;
                        break;
                    default:
                        break;
                }
            }
        }

        private delegate void UpdateUI();

        /// <summary>
        /// true asks for the control to be this program's (see RefreshShow); false for it to be another's.
        /// </summary>
        public bool CtrlAuthority
        {
            set
            {
                _ctrlAuthorityYes = value;
                _ctrlAuthorityNo = !value;
            }
        }

        /// <summary>
        /// The getter returns the Yes flag, so it reads true both after setting true and when
        /// Debugging was never set.
        /// </summary>
        public bool Debugging
        {
            get
            {
                return _debuggingYes;
            }
            set
            {
                _debuggingYes = value;
                _debuggingNo = !value;
            }
        }

        public bool RcEnable
        {
            set
            {
                _rcEnableYes = value;
                _rcEnableNo = !value;
            }
        }

        /// <summary>
        /// Write-only; see _axisCount for how zero and other values are treated.
        /// </summary>
        public int AxisCount
        {
            set
            {
                _axisCount = value;
            }
        }

        public M_EUSER_MODE UserMode
        {
            get
            {
                return _userMode;
            }
            set
            {
                _userMode = value;
            }
        }

        public bool RepeatMode
        {
            set
            {
                _repeatModeYes = value;
                _repeatModeNo = !value;
            }
        }

        public bool RmtManualEnable
        {
            set
            {
                _rmtManualEnableYes = value;
                _rmtManualEnableNo = !value;
            }
        }

        public bool RmtStopEnable
        {
            set
            {
                _rmtStopEnableYes = value;
                _rmtStopEnableNo = !value;
            }
        }

        /// <summary>
        /// True only when every bit of type is set in refreshType; for example, type 0b0110 with
        /// refreshType 0b0111 gives 0b0110, so it matches.
        /// </summary>
        private bool IsMatchType(uint refreshType, ViewShowRefreshType.Types type)
        {
            return (((uint)type & refreshType) == (uint)type);
        }
    }
}
