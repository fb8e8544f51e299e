/*
 * Keyboard shortcuts for the network configuration form, held as small command objects. Each
 * subclass's DoAction returns on a null form and otherwise hands the work to the form's current
 * config tool or to its undo and redo methods.
 */
using Braneza.DralaRaLab.UI.View;
using SyvaTia.Model;

namespace Braneza.DralaRaLab.UI.View.FieldBus
{
    public abstract class ShortCutkeyFunction
    {
        public abstract void DoAction(NetworkConfigForm nwForm);

        protected ShortCutkeyFunction()
        {
        }
    }

    public class NetworkDevCopyShortCutKey : ShortCutkeyFunction
    {
        public override void DoAction(NetworkConfigForm nwForm)
        {
            if (nwForm == null)
                return;

            // Copy needs no drawing surface and passes DBT_NULL as the bus type.
            nwForm.CurrentConfigTool.OnDeviceCopy(DevBusType.DBT_NULL);    //keyhander调用
        }
    }

    public class NetworkDevPasteShortCutKey : ShortCutkeyFunction
    {
        public override void DoAction(NetworkConfigForm nwForm)
        {
            if (nwForm == null)
                return;
            // Paste and delete draw onto a Graphics created from NwDrawPanel, which is disposed
            // after the tool call.
            System.Drawing.Graphics graphics = nwForm.NwDrawPanel.CreateGraphics();
            nwForm.CurrentConfigTool.OnDevicePaste(graphics);//keyhander调用
            graphics.Dispose();
        }
    }

    public class NetworkDevDeleteShortCutKey : ShortCutkeyFunction
    {
        public override void DoAction(NetworkConfigForm nwForm)
        {
            if (nwForm == null)
                return;

            System.Drawing.Graphics graphics = nwForm.NwDrawPanel.CreateGraphics();
            // The drawing is marked as changed before the delete runs.
            nwForm.IsDrawMapChanged = true;
            nwForm.CurrentConfigTool.DeleteDevObj(graphics);//keyhander调用
            graphics.Dispose();
        }
    }

    public class NetworkUndoShortCutKey : ShortCutkeyFunction
    {
        public override void DoAction(NetworkConfigForm nwForm)
        {
            if (nwForm == null)
                return;

            nwForm.UndoAction();
        }
    }

    public class NetworkRedoShortCutKey : ShortCutkeyFunction
    {
        public override void DoAction(NetworkConfigForm nwForm)
        {
            if (nwForm == null)
                return;

            nwForm.RedoAction();
        }
    }
}
