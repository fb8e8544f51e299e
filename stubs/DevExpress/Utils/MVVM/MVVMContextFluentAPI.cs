// Part of the stand-in for DevExpress.Utils.MVVM.MVVMContext (DevExpress WinForms): property bindings between a
// control and the view model. The view model's value is pushed to the control now, again when the view model raises
// PropertyChanged for it, and again when the value (a collection) raises CollectionChanged; a control property with
// an XxxChanged event writes back to the view model.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;

namespace DevExpress.Utils.MVVM
{
    public class MVVMContextFluentAPI<TViewModel> where TViewModel : class
    {
        private readonly MVVMContext context;

        internal MVVMContextFluentAPI(MVVMContext context) { this.context = context; }

        /// <summary>Binds target.Property to viewModel.Property.</summary>
        public IDisposable SetBinding<TTarget, TValue, TSourceValue>(TTarget target, Expression<Func<TTarget, TValue>> targetProperty,
            Expression<Func<TViewModel, TSourceValue>> viewModelProperty)
        {
            if (target == null) throw new ArgumentNullException(nameof(target));
            var binding = new PropertyBinding(target, PropertyOf(targetProperty), context.EnsureViewModel(), PropertyOf(viewModelProperty));
            context.AddBinding(binding);
            return binding;
        }

        internal static PropertyInfo PropertyOf(LambdaExpression e)
        {
            Expression body = e.Body;
            if (body is UnaryExpression u && u.NodeType == ExpressionType.Convert) body = u.Operand;
            if (body is MemberExpression m && m.Member is PropertyInfo p) return p;
            throw new ArgumentException("MVVMContext binding: a property access is expected: " + e);
        }

        private sealed class PropertyBinding : IDisposable
        {
            private readonly object target, viewModel;
            private readonly PropertyInfo targetProp, vmProp;
            private readonly EventInfo targetChanged;
            private readonly EventHandler targetHandler;
            private INotifyCollectionChanged observed;
            private bool updating;

            internal PropertyBinding(object target, PropertyInfo targetProp, object viewModel, PropertyInfo vmProp)
            {
                this.target = target;
                this.targetProp = target.GetType().GetProperty(targetProp.Name) ?? targetProp;
                this.viewModel = viewModel;
                this.vmProp = viewModel.GetType().GetProperty(vmProp.Name) ?? vmProp;
                if (viewModel is INotifyPropertyChanged npc) npc.PropertyChanged += OnViewModelChanged;
                targetChanged = target.GetType().GetEvent(targetProp.Name + "Changed");
                if (targetChanged != null && targetChanged.EventHandlerType == typeof(EventHandler) && this.vmProp.CanWrite)
                {
                    targetHandler = OnTargetChanged;
                    targetChanged.AddEventHandler(target, targetHandler);
                }
                PushToTarget();
            }

            private void OnViewModelChanged(object sender, PropertyChangedEventArgs e)
            {
                if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == vmProp.Name) PushToTarget();
            }

            private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                // A list control shows a copy of the list it was given, and keeps its position in that list, which a plain
                // collection's change never reaches (a position past the end of a cleared list selects no item but
                // throws): hand it a copy of the list as it is now.
                if (updating) return;
                updating = true;
                try
                {
                    targetProp.SetValue(target, sender is ICollection c ? new ArrayList(c) : sender);
                }
                finally { updating = false; }
            }

            private void PushToTarget()
            {
                if (updating) return;
                object value = vmProp.GetValue(viewModel);
                if (!ReferenceEquals(observed, value))
                {
                    if (observed != null) observed.CollectionChanged -= OnCollectionChanged;
                    observed = value as INotifyCollectionChanged;
                    if (observed != null) observed.CollectionChanged += OnCollectionChanged;
                }
                if (!targetProp.CanWrite) return;
                updating = true;
                try { targetProp.SetValue(target, Convert(value, targetProp.PropertyType)); }
                finally { updating = false; }
            }

            private void OnTargetChanged(object sender, EventArgs e)
            {
                if (updating) return;
                object value = targetProp.GetValue(target);
                if (value != null && !vmProp.PropertyType.IsInstanceOfType(value)) return;
                if (value == null && vmProp.PropertyType.IsValueType) return;
                updating = true;
                try { vmProp.SetValue(viewModel, value); }
                finally { updating = false; }
            }

            private static object Convert(object value, Type type)
            {
                if (value == null || type.IsInstanceOfType(value)) return value;
                return System.Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type);
            }

            public void Dispose()
            {
                if (viewModel is INotifyPropertyChanged npc) npc.PropertyChanged -= OnViewModelChanged;
                if (observed != null) observed.CollectionChanged -= OnCollectionChanged;
                if (targetHandler != null) targetChanged.RemoveEventHandler(target, targetHandler);
            }
        }
    }
}
