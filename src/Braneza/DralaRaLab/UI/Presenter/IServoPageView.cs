/*
 * Declares a wizard page for six servos numbered 0 to 5, each with a read-write enable flag and a
 * read-only IP string. Only checkboxes 3, 4 and 5 have enable properties. The page also takes burn
 * progress, clears it, prints log lines and marks completion, and exposes its
 * SynchronizationContext for posting work to its thread. GetCabType returns a string.
 */
using Braneza.DralaRaLab.BLL.Update;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IServoPageView : IWizardPage
    {
        bool Sv0Enable { get; set; }

        bool Sv1Enable { get; set; }

        bool Sv2Enable { get; set; }

        bool Sv3Enable { get; set; }

        bool Sv4Enable { get; set; }

        bool Sv5Enable { get; set; }

        string Sv0Ip { get; }

        string Sv1Ip { get; }

        string Sv2Ip { get; }

        string Sv3Ip { get; }

        string Sv4Ip { get; }

        string Sv5Ip { get; }

        bool CheckBox3Enable { get; set; }

        bool CheckBox4Enable { get; set; }

        bool CheckBox5Enable { get; set; }

        void SetBurnProgress(int process);

        void ClearBurnProgress();

        void PrintLog(string strMsg);

        void PageCompleted();

        System.Threading.SynchronizationContext SyncContext { get; }

        void Start();

        string GetCabType();
    }
}
