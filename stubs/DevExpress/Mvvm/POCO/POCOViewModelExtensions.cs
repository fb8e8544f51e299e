// Stand-in for DevExpress.Mvvm.POCO.POCOViewModelExtensions (DevExpress MVVM): extension methods of view models made by
// an MVVMContext: the services registered with the context, and re-evaluating the CanXxx() of bound commands.
using System;
using System.Linq.Expressions;
using DevExpress.Utils.MVVM;

namespace DevExpress.Mvvm.POCO
{
    public static class POCOViewModelExtensions
    {
        /// <summary>The service of type T registered with the view model's MVVMContext, else null.</summary>
        public static T GetService<T>(this object viewModel) where T : class
            => MVVMContext.FromViewModel(viewModel)?.GetService<T>();

        /// <summary>Tells the controls bound to the command x => x.Method() to ask CanMethod() again.</summary>
        public static void RaiseCanExecuteChanged<T>(this T viewModel, Expression<Action<T>> commandMethodExpression)
        {
            if (!(commandMethodExpression.Body is MethodCallExpression call)) throw new ArgumentException("A method call is expected.", nameof(commandMethodExpression));
            MVVMContext.FromViewModel(viewModel)?.RaiseCanExecuteChanged(call.Method.Name);
        }
    }
}
