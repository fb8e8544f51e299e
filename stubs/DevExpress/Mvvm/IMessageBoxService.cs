// Stand-in for DevExpress.Mvvm.IMessageBoxService (DevExpress MVVM): the message box service a view model can ask its
// MVVMContext for (GetService). The code only declares the service and calls none of its members.
namespace DevExpress.Mvvm
{
    public interface IMessageBoxService
    {
    }
}
