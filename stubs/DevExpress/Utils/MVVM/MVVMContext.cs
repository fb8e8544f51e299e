// Stand-in for DevExpress.Utils.MVVM.MVVMContext (DevExpress WinForms): creates and keeps the view model (here: the MVP
// presenter) of a view. The view model is made from ViewModelType, passing ViewModelConstructorParameter (the view)
// to its constructor; without a parameter, a type with virtual properties gets a POCO subclass that raises
// PropertyChanged and calls OnXxxChanged(). It also binds control properties and events to the view model
// (OfType<T>().SetBinding, WithEvent().EventToCommand) and holds the services a view model asks for (GetService).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DevExpress.Utils.MVVM
{
    public class MVVMContext : Component
    {
        private static readonly ConditionalWeakTable<object, MVVMContext> contexts = new ConditionalWeakTable<object, MVVMContext>();
        private readonly List<object> services = new List<object>();
        private readonly List<IDisposable> bindings = new List<IDisposable>();
        private readonly List<MVVMCommandBinding> commands = new List<MVVMCommandBinding>();
        private object viewModel;
        private Type viewModelType;

        public MVVMContext() { }

        public MVVMContext(IContainer container) { container?.Add(this); }

        /// <summary>The view the context belongs to.</summary>
        public ContainerControl ContainerControl { get; set; }

        /// <summary>The argument given to the view model's constructor (the view, for the MVP presenters).</summary>
        public object ViewModelConstructorParameter { get; set; }

        public Type ViewModelType
        {
            get => viewModelType;
            set
            {
                if (viewModelType == value) return;
                viewModelType = value;
                ReleaseViewModel();
            }
        }

        /// <summary>Returns the view model, creating it on first use.</summary>
        public TViewModel GetViewModel<TViewModel>() => (TViewModel)EnsureViewModel();

        /// <summary>Sets an existing object as the view model.</summary>
        public void SetViewModel(Type viewModelType, object viewModel)
        {
            ReleaseViewModel();
            this.viewModelType = viewModelType;
            Attach(viewModel);
        }

        /// <summary>Typed access to bindings against the view model.</summary>
        public MVVMContextFluentAPI<TViewModel> OfType<TViewModel>() where TViewModel : class => new MVVMContextFluentAPI<TViewModel>(this);

        /// <summary>Binds an event of a control (or any object) to a view model method.</summary>
        public MVVMContextFluentEventAPI<TViewModel, TEventArgs> WithEvent<TViewModel, TEventArgs>(object source, string eventName)
            where TViewModel : class where TEventArgs : EventArgs
            => new MVVMContextFluentEventAPI<TViewModel, TEventArgs>(this, source, eventName);

        /// <summary>Adds a service that the view model can get through GetService.</summary>
        public void RegisterService(object service)
        {
            if (service != null && !services.Contains(service)) services.Add(service);
        }

        internal T GetService<T>() where T : class => services.OfType<T>().LastOrDefault();

        internal static MVVMContext FromViewModel(object viewModel) =>
            viewModel != null && contexts.TryGetValue(viewModel, out MVVMContext c) ? c : null;

        internal object EnsureViewModel()
        {
            if (viewModel != null) return viewModel;
            if (viewModelType == null) throw new InvalidOperationException("MVVMContext: ViewModelType is not set.");
            object vm;
            try
            {
                if (ViewModelConstructorParameter != null)
                    vm = Activator.CreateInstance(viewModelType.IsAbstract
                        ? POCOViewModelSource.GetConcreteType(viewModelType, ViewModelConstructorParameter.GetType())
                        : viewModelType, ViewModelConstructorParameter);
                else
                    vm = Activator.CreateInstance(POCOViewModelSource.GetPOCOType(viewModelType));
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                // The view model's own constructor failed: pass its exception on unwrapped.
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
            Attach(vm);
            return vm;
        }

        private void Attach(object vm)
        {
            viewModel = vm;
            if (vm != null)
            {
                contexts.Remove(vm);
                contexts.Add(vm, this);
            }
        }

        internal void AddBinding(IDisposable binding) => bindings.Add(binding);

        internal void AddCommand(MVVMCommandBinding command) => commands.Add(command);

        /// <summary>Re-evaluates the CanXxx() of the commands bound to a view model method.</summary>
        internal void RaiseCanExecuteChanged(string methodName)
        {
            foreach (MVVMCommandBinding c in commands.Where(c => c.MethodName == methodName).ToList()) c.UpdateCanExecute();
        }

        private void ReleaseViewModel()
        {
            foreach (IDisposable b in bindings) b.Dispose();
            bindings.Clear();
            commands.Clear();
            if (viewModel != null) contexts.Remove(viewModel);
            viewModel = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseViewModel();
                services.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
