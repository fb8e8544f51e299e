/*
 * Supplies the default previous and next page for each wizard node, applied when pages are first
 * registered.
 */
namespace Braneza.DralaRaLab.BLL.Update
{
    public class WizardRules
    {
        /// <summary>
        /// Any node not listed here, such as RangeSelectWithoutServo or FPGA, gets Null, and so
        /// does Start, which makes CanPrev false there.
        /// </summary>
        public static WizardNode GetDefaultPrev(WizardNode curNode)
        {
            WizardNode prevNode = WizardNode.Null;

            switch (curNode)
            {
                case WizardNode.Null: 
                    break;
                case WizardNode.Start:
                    prevNode = WizardNode.Null;
                    break;
                case WizardNode.VersionSelect:
                    prevNode = WizardNode.Start;
                    break;
                case WizardNode.RangeSelect:
                    prevNode = WizardNode.VersionSelect;
                    break;
                // By default ServoBurn steps back to VersionSelect, skipping RangeSelect, and
                // RcInstallSelect steps back to ServoBurn; the manager's rewiring replaces these
                // once a package type and range are chosen.
                case WizardNode.ServoBurn:
                    prevNode = WizardNode.VersionSelect;
                    break;
                case WizardNode.RcInstallSelect:
                    prevNode = WizardNode.ServoBurn;
                    break;
                case WizardNode.RcUsb:
                    prevNode = WizardNode.RcInstallSelect;
                    break;
                case WizardNode.RcNet:
                    prevNode = WizardNode.RcInstallSelect;
                    break;
                case WizardNode.Finish:
                    // Finish defaults back to RcNet, matching the network path of the default
                    // chain.
                    prevNode = WizardNode.RcNet;
                    break;
                default:
                    break;
            }

            return prevNode;
        }

        /// <summary>
        /// The default forward chain is Start, VersionSelect, RangeSelect, ServoBurn,
        /// RcInstallSelect, RcNet, Finish. No default next points to RcUsb, and the Null next of
        /// Finish makes CanNext false there.
        /// </summary>
        public static WizardNode GetDefaultNext(WizardNode curNode)
        {
            WizardNode nextNode = WizardNode.Null;

            switch (curNode)
            {
                case WizardNode.Null: 
                    break;
                case WizardNode.Start:
                    nextNode = WizardNode.VersionSelect;
                    break;
                case WizardNode.VersionSelect:
                    nextNode = WizardNode.RangeSelect;
                    break;
                case WizardNode.RangeSelect:
                    nextNode = WizardNode.ServoBurn;
                    break;
                case WizardNode.ServoBurn:
                    nextNode = WizardNode.RcInstallSelect;
                    break;
                case WizardNode.RcInstallSelect:
                    nextNode = WizardNode.RcNet;
                    break;
                case WizardNode.RcUsb:
                    nextNode = WizardNode.Finish;
                    break;
                case WizardNode.RcNet:
                    nextNode = WizardNode.Finish;
                    break;
                case WizardNode.Finish:
                    nextNode = WizardNode.Null;
                    break;
                default:
                    break;
            }

            return nextNode;
        }
    }
}
