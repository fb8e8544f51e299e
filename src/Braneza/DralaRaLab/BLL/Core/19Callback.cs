/*
 * Delegate for callbacks that receive a sender and an ObjectEventArgs payload.
 */
namespace Braneza.DralaRaLab.BLL.Core
{
    public delegate void PtrFuncCallback(object sender, ObjectEventArgs e);
}
