/*
 * Dialog for releasing or engaging the brake on one robot joint through the shared BrakeBusiness
 * singleton, which holds the selected axis, the per-axis BrakeState array and the sync events. On
 * load it binds the controller, clears the selection, enables the joint radio buttons for the axis
 * count, turns state sync on and subscribes to both events; on close it engages the brake if a
 * joint is selected, turns sync off and unsubscribes. State-sync callbacks are posted to the
 * captured context, and the selected joint's state value then drives the label, the two buttons
 * and which radio buttons are enabled. AxisIndex is 1-based (J1 to J6), and 0 means no joint is
 * selected.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.UI.View;

public partial class BrakeSubView : XtraForm
{
    public Controller Controller { get; set; }

    public SynchronizationContext SyncContext { get; private set; }

    public BrakeSubView(Controller controller)
    {
        InitializeComponent();
        // Captured here so stateSyncEvent can post UI updates back to this context; the form has
        // to be created on the UI thread for that to target the controls' thread.
        SyncContext = SynchronizationContext.Current;
        Controller = controller;
    }

    private void BrakeSubView_Load(object sender, EventArgs e)
    {
        BrakeBusiness.Instance.Controller = Controller;
        // Starting at 0 makes stateSyncEvent skip its updates and both brake buttons refuse to act
        // until a radio button sets 1 to 6.
        BrakeBusiness.Instance.AxisIndex = 0;

        // A four-axis controller gets only J3 selectable; any other count enables all six joints.
        if (Controller.AxisCount == 4)
        {
            rbJ1.Enabled = false;
            rbJ2.Enabled = false;
            rbJ3.Enabled = true;
            rbJ4.Enabled = false;
            rbJ5.Enabled = false;
            rbJ6.Enabled = false;
        }
        else
        {
            rbJ1.Enabled = true;
            rbJ2.Enabled = true;
            rbJ3.Enabled = true;
            rbJ4.Enabled = true;
            rbJ5.Enabled = true;
            rbJ6.Enabled = true;
        }

        BrakeBusiness.Instance.IsStateSync = true;
        BrakeBusiness.Instance.StateSyncEvent += stateSyncEvent;
        BrakeBusiness.Instance.BrakeStateChangedEvent += brakeStateChangedEvent;
    }

    /// <summary>
    /// Logs a brake change only when there is a controller and ConfirmEmergenceState(false) returns
    /// true; e must be a BrakeStateChangedEventArgs or the cast throws.
    /// </summary>
    private void brakeStateChangedEvent(object sender, EventArgs e)
    {
        if (Controller == null)
        {
            return;
        }
        if (Controller.ConfirmEmergenceState(false))
        {
            var brakeStateChangedEventArgs = (BrakeStateChangedEventArgs)e;
            // State 0 is logged as released and any other value as engaged; AxisIndex is printed
            // as given after "J".
            Logger.PrintMessage($"J{brakeStateChangedEventArgs.AxisIndex}{(brakeStateChangedEventArgs.State == 0 ? UITools.GTR("已松抱闸") : UITools.GTR("已合抱闸"))}");
        }
    }

    private void stateSyncEvent(object sender, EventArgs e)
    {
        // With no joint selected, AxisIndex - 1 would be -1, so nothing is shown.
        if (BrakeBusiness.Instance.AxisIndex == 0)
        {
            return;
        }
        // The posted lambda reads AxisIndex when it runs, not when it was queued, so a selection
        // change in between shows the newly selected joint.
        SyncContext.Post(_ =>
        {
            // For example, AxisIndex 3 reads BrakeState[2].
            switch (BrakeBusiness.Instance.BrakeState[BrakeBusiness.Instance.AxisIndex - 1])
            {
                // While the brake is released only Close is usable, and every joint button is
                // locked so the selection cannot move to another joint.
                case 0:
                    labState.Text = UITools.GTR("松抱闸");
                    btnOpen.Enabled = false;
                    btnClose.Enabled = true;
                    rbJ1.Enabled = false;
                    rbJ2.Enabled = false;
                    rbJ3.Enabled = false;
                    rbJ4.Enabled = false;
                    rbJ5.Enabled = false;
                    rbJ6.Enabled = false;
                    break;

                // Values 1 and 2 both show as engaged; btnOpen_Click reads 2 as a joint that
                // cannot release its brake.
                case 1:
                case 2:
                    labState.Text = UITools.GTR("合抱闸");
                    btnOpen.Enabled = true;
                    btnClose.Enabled = false;
                    if (Controller.AxisCount == 4)
                    {
                        rbJ1.Enabled = false;
                        rbJ2.Enabled = false;
                        rbJ3.Enabled = true;
                        rbJ4.Enabled = false;
                        rbJ5.Enabled = false;
                        rbJ6.Enabled = false;
                    }
                    else
                    {
                        rbJ1.Enabled = true;
                        rbJ2.Enabled = true;
                        rbJ3.Enabled = true;
                        rbJ4.Enabled = true;
                        rbJ5.Enabled = true;
                        rbJ6.Enabled = true;
                    }
                    break;

                // Only the label changes here; the buttons and radio buttons keep their previous
                // enabled state.
                default:
                    labState.Text = UITools.GTR("未知");
                    break;
            }
        }, null);
    }

    /// <summary>
    /// Each joint handler ignores clicks on a disabled button and on the joint already selected, so
    /// choosing it again writes no second log line.
    /// </summary>
    private void rbJ1_Click(object sender, EventArgs e)
    {
        if (rbJ1.Enabled == false)
        {
            return;
        }

        if (BrakeBusiness.Instance.AxisIndex == 1)
        {
            return;
        }
        else
        {
            BrakeBusiness.Instance.AxisIndex = 1;
            Logger.PrintTranslatedMessage("切换至J1");
        }
    }

    private void rbJ2_Click(object sender, EventArgs e)
    {
        if (rbJ2.Enabled == false)
        {
            return;
        }

        if (BrakeBusiness.Instance.AxisIndex == 2)
        {
            return;
        }
        else
        {
            BrakeBusiness.Instance.AxisIndex = 2;
            Logger.PrintTranslatedMessage("切换至J2");
        }
    }

    private void rbJ3_Click(object sender, EventArgs e)
    {
        if (rbJ3.Enabled == false)
        {
            return;
        }

        if (BrakeBusiness.Instance.AxisIndex == 3)
        {
            return;
        }
        else
        {
            BrakeBusiness.Instance.AxisIndex = 3;
            Logger.PrintTranslatedMessage("切换至J3");
        }
    }

    private void rbJ4_Click(object sender, EventArgs e)
    {
        if (rbJ4.Enabled == false)
        {
            return;
        }

        if (BrakeBusiness.Instance.AxisIndex == 4)
        {
            return;
        }
        else
        {
            BrakeBusiness.Instance.AxisIndex = 4;
            Logger.PrintTranslatedMessage("切换至J4");
        }
    }

    private void rbJ5_Click(object sender, EventArgs e)
    {
        if (rbJ5.Enabled == false)
        {
            return;
        }

        if (BrakeBusiness.Instance.AxisIndex == 5)
        {
            return;
        }
        else
        {
            BrakeBusiness.Instance.AxisIndex = 5;
            Logger.PrintTranslatedMessage("切换至J5");
        }
    }

    private void rbJ6_Click(object sender, EventArgs e)
    {
        if (rbJ6.Enabled == false)
        {
            return;
        }

        if (BrakeBusiness.Instance.AxisIndex == 6)
        {
            return;
        }
        else
        {
            BrakeBusiness.Instance.AxisIndex = 6;
            Logger.PrintTranslatedMessage("切换至J6");
        }
    }

    /// <summary>
    /// Requires a selected joint and a Yes in the confirmation dialog before BrakeOpen is called; a
    /// false result is logged and stops the handler.
    /// </summary>
    private async void btnOpen_Click(object sender, EventArgs e)
    {
        if (BrakeBusiness.Instance.AxisIndex <= 0)
        {
            Logger.PrintTranslatedMessage("请选择一个机器人关节");
            return;
        }
        if (XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("松抱闸后有关节掉落风险，是否确定要执行松抱闸操作？"), UITools.GTR("提示"),
            MessageBoxButtons.YesNo) != DialogResult.Yes)
            return;
        if (BrakeBusiness.Instance.BrakeOpen() == false)
        {
            Logger.PrintTranslatedMessage("松抱闸失败");
            return;
        }
        // Waits 600 ms without blocking the UI thread, then reports the joint as unsupported if
        // its state reads 2 at that point.
        await Task.Delay(600);
        if (BrakeBusiness.Instance.BrakeState[BrakeBusiness.Instance.AxisIndex - 1] == 2)
            XtraMessageBox.Show(UserLookAndFeel.Default,
            string.Format(UITools.GTR("J{0}不支持松抱闸"), BrakeBusiness.Instance.AxisIndex), UITools.GTR("提示"),
            MessageBoxButtons.OK);
    }

    /// <summary>
    /// Engaging needs no confirmation, only a selected joint; a false result from BrakeClose is
    /// logged.
    /// </summary>
    private void btnClose_Click(object sender, EventArgs e)
    {
        if (BrakeBusiness.Instance.AxisIndex <= 0)
        {
            Logger.PrintTranslatedMessage("请选择一个机器人关节");
            return;
        }
        if (BrakeBusiness.Instance.BrakeClose() == false)
        {
            Logger.PrintTranslatedMessage("合抱闸失败");
            return;
        }
    }

    /// <summary>
    /// Engages the brake of any selected joint before stopping sync, and unsubscribing releases the
    /// singleton's references to this closed form.
    /// </summary>
    private void BrakeSubView_FormClosed(object sender, FormClosedEventArgs e)
    {
        if (BrakeBusiness.Instance.AxisIndex > 0)
            BrakeBusiness.Instance.BrakeClose();
        BrakeBusiness.Instance.IsStateSync = false;
        BrakeBusiness.Instance.StateSyncEvent -= stateSyncEvent;
        BrakeBusiness.Instance.BrakeStateChangedEvent -= brakeStateChangedEvent;
    }
}
