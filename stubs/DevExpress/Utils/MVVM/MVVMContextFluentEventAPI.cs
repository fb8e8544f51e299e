// Part of the stand-in for DevExpress.Utils.MVVM.MVVMContext (DevExpress WinForms): binds an event of a control to a
// view model method ("command"); the method runs when the event fires, unless its CanXxx() method says no.
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace DevExpress.Utils.MVVM
{
    public class MVVMContextFluentEventAPI<TViewModel, TEventArgs> where TViewModel : class where TEventArgs : EventArgs
    {
        private readonly MVVMContext context;
        private readonly object source;
        private readonly string eventName;

        internal MVVMContextFluentEventAPI(MVVMContext context, object source, string eventName)
        {
            this.context = context;
            this.source = source ?? throw new ArgumentNullException(nameof(source));
            this.eventName = eventName;
        }

        /// <summary>Runs the view model method given as x => x.Method() each time the event fires.</summary>
        public IDisposable EventToCommand(Expression<Action<TViewModel>> command)
        {
            if (!(command.Body is MethodCallExpression call)) throw new ArgumentException("MVVMContext: a method call is expected: " + command);
            EventInfo ev = source.GetType().GetEvent(eventName) ?? throw new ArgumentException("MVVMContext: no event " + eventName + " on " + source.GetType());
            var binding = new MVVMCommandBinding(context.EnsureViewModel(), call.Method, null);
            Delegate handler = Delegate.CreateDelegate(ev.EventHandlerType, binding, typeof(MVVMCommandBinding).GetMethod(nameof(MVVMCommandBinding.OnEvent)));
            ev.AddEventHandler(source, handler);
            binding.Detach = () => ev.RemoveEventHandler(source, handler);
            context.AddCommand(binding);
            context.AddBinding(binding);
            return binding;
        }
    }

    /// <summary>A view model method bound to an event (or a control): runs it when allowed by CanXxx().</summary>
    public sealed class MVVMCommandBinding : IDisposable
    {
        private readonly object viewModel;
        private readonly MethodInfo method, canExecute;
        private readonly System.Windows.Forms.Control control;

        internal MVVMCommandBinding(object viewModel, MethodInfo method, System.Windows.Forms.Control control)
        {
            this.viewModel = viewModel;
            this.method = viewModel.GetType().GetMethod(method.Name, Type.EmptyTypes) ?? method;
            canExecute = viewModel.GetType().GetMethod("Can" + method.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            this.control = control;
            UpdateCanExecute();
        }

        internal string MethodName => method.Name;
        internal Action Detach { get; set; }

        internal bool CanExecute() => canExecute == null || canExecute.ReturnType != typeof(bool) || (bool)canExecute.Invoke(viewModel, null);

        internal void UpdateCanExecute()
        {
            if (control != null) control.Enabled = CanExecute();
        }

        /// <summary>The event handler: runs the command.</summary>
        public void OnEvent(object sender, EventArgs e)
        {
            if (CanExecute()) method.Invoke(viewModel, null);
        }

        public void Dispose()
        {
            Detach?.Invoke();
            Detach = null;
        }
    }
}
