using System.Windows.Forms;

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// Kind of value a string input dialog accepts.
    /// </summary>
    public enum InputValueKind
    {
        String,
        Int,
        Float,
        Double,
    }

    /// <summary>
    /// Dialog that asks for one value typed by the user.
    /// </summary>
    public interface IStringInputToolDlg : System.IDisposable
    {
        string EditMask { set; }
        string EditContent { get; set; }
        double[] Range { get; set; }
        InputValueKind InputValueKind { get; set; }
        bool IsResultValid { get; }
        DialogResult ShowDialog();
    }

    /// <summary>
    /// Dialog that asks the user to pick one of given values.
    /// </summary>
    public interface IDiscreteInputToolDlg : System.IDisposable
    {
        string EditContent { get; }
        bool IsResultValid { get; }
        DialogResult ShowDialog();
    }
}
