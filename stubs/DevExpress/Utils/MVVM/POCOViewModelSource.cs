// Part of the stand-in for DevExpress.Utils.MVVM.MVVMContext (DevExpress WinForms): builds the "POCO" subclass of a
// view model type at run time (Reflection.Emit). Each public virtual property with a setter is overridden so that
// setting it stores the value, calls the type's OnXxxChanged() if there is one, and raises PropertyChanged. An abstract
// view model made with a constructor argument gets a concrete subclass that passes the argument on.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

namespace DevExpress.Utils.MVVM
{
    internal static class POCOViewModelSource
    {
        private static readonly Dictionary<Type, Type> cache = new Dictionary<Type, Type>();
        private static ModuleBuilder module;

        /// <summary>The POCO subclass of a type, or the type itself when it has nothing to override.</summary>
        internal static Type GetPOCOType(Type type)
        {
            lock (cache)
            {
                if (cache.TryGetValue(type, out Type t)) return t;
                t = Build(type) ?? type;
                cache[type] = t;
                return t;
            }
        }

        private static readonly Dictionary<Type, Type> concrete = new Dictionary<Type, Type>();

        /// <summary>
        /// A concrete subclass of an abstract view model type, whose constructor passes its one argument (the view)
        /// to the base constructor that takes it.
        /// </summary>
        internal static Type GetConcreteType(Type type, Type argType)
        {
            lock (cache)
            {
                if (concrete.TryGetValue(type, out Type t)) return t;
                ConstructorInfo baseCtor = type.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .First(c => c.GetParameters().Length == 1 && c.GetParameters()[0].ParameterType.IsAssignableFrom(argType));
                TypeBuilder tb = Module().DefineType(type.FullName + "_" + Guid.NewGuid().ToString("N"), TypeAttributes.Public | TypeAttributes.Class, type);
                ConstructorBuilder ctor = tb.DefineConstructor(MethodAttributes.Public, CallingConventions.Standard, new[] { baseCtor.GetParameters()[0].ParameterType });
                ILGenerator il = ctor.GetILGenerator();
                il.Emit(OpCodes.Ldarg_0);
                il.Emit(OpCodes.Ldarg_1);
                il.Emit(OpCodes.Call, baseCtor);
                il.Emit(OpCodes.Ret);
                t = tb.CreateType();
                concrete[type] = t;
                return t;
            }
        }

        private static ModuleBuilder Module()
        {
            if (module == null)
            {
                AssemblyBuilder ab = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("DevExpress.Mvvm.POCOProxies"), AssemblyBuilderAccess.Run);
                module = ab.DefineDynamicModule("DevExpress.Mvvm.POCOProxies");
            }
            return module;
        }

        private static PropertyInfo[] OverridableProperties(Type type) =>
            type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                .Where(p =>
                {
                    MethodInfo set = p.GetSetMethod(false);
                    return set != null && set.IsVirtual && !set.IsFinal;
                }).ToArray();

        private static Type Build(Type type)
        {
            if (type.IsSealed || !type.IsPublic && !type.IsNestedPublic || type.GetConstructor(Type.EmptyTypes) == null) return null;
            PropertyInfo[] props = OverridableProperties(type);
            if (props.Length == 0) return null;

            Module();
            bool notifies = typeof(INotifyPropertyChanged).IsAssignableFrom(type);
            TypeBuilder tb = module.DefineType(type.FullName + "_" + Guid.NewGuid().ToString("N"), TypeAttributes.Public | TypeAttributes.Class, type,
                notifies ? Type.EmptyTypes : new[] { typeof(INotifyPropertyChanged) });

            ConstructorBuilder ctor = tb.DefineConstructor(MethodAttributes.Public, CallingConventions.Standard, Type.EmptyTypes);
            ILGenerator cil = ctor.GetILGenerator();
            cil.Emit(OpCodes.Ldarg_0);
            cil.Emit(OpCodes.Call, type.GetConstructor(Type.EmptyTypes));
            cil.Emit(OpCodes.Ret);

            MethodInfo raise = notifies ? null : DefinePropertyChanged(tb);

            foreach (PropertyInfo p in props)
            {
                MethodInfo baseSet = p.GetSetMethod(false);
                MethodBuilder set = tb.DefineMethod(baseSet.Name, MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.SpecialName,
                    typeof(void), new[] { p.PropertyType });
                ILGenerator il = set.GetILGenerator();
                il.Emit(OpCodes.Ldarg_0);
                il.Emit(OpCodes.Ldarg_1);
                il.Emit(OpCodes.Call, baseSet);
                MethodInfo onChanged = type.GetMethod("On" + p.Name + "Changed", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (onChanged != null && !onChanged.IsPrivate && !onChanged.IsAssembly)
                {
                    il.Emit(OpCodes.Ldarg_0);
                    il.Emit(onChanged.IsVirtual ? OpCodes.Callvirt : OpCodes.Call, onChanged);
                    if (onChanged.ReturnType != typeof(void)) il.Emit(OpCodes.Pop);
                }
                if (raise != null)
                {
                    il.Emit(OpCodes.Ldarg_0);
                    il.Emit(OpCodes.Ldstr, p.Name);
                    il.Emit(OpCodes.Call, raise);
                }
                il.Emit(OpCodes.Ret);
                tb.DefineMethodOverride(set, baseSet);
            }
            return tb.CreateType();
        }

        /// <summary>Adds the PropertyChanged event and a RaisePropertyChanged(string) method.</summary>
        private static MethodInfo DefinePropertyChanged(TypeBuilder tb)
        {
            Type handlerType = typeof(PropertyChangedEventHandler);
            FieldBuilder field = tb.DefineField("propertyChanged", handlerType, FieldAttributes.Private);
            EventBuilder ev = tb.DefineEvent("PropertyChanged", EventAttributes.None, handlerType);
            const MethodAttributes accessor = MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.SpecialName | MethodAttributes.NewSlot | MethodAttributes.Final;
            foreach (bool add in new[] { true, false })
            {
                MethodBuilder m = tb.DefineMethod((add ? "add_" : "remove_") + "PropertyChanged", accessor, typeof(void), new[] { handlerType });
                ILGenerator il = m.GetILGenerator();
                il.Emit(OpCodes.Ldarg_0);
                il.Emit(OpCodes.Ldarg_0);
                il.Emit(OpCodes.Ldfld, field);
                il.Emit(OpCodes.Ldarg_1);
                il.Emit(OpCodes.Call, typeof(Delegate).GetMethod(add ? "Combine" : "Remove", new[] { typeof(Delegate), typeof(Delegate) }));
                il.Emit(OpCodes.Castclass, handlerType);
                il.Emit(OpCodes.Stfld, field);
                il.Emit(OpCodes.Ret);
                if (add) ev.SetAddOnMethod(m); else ev.SetRemoveOnMethod(m);
                tb.DefineMethodOverride(m, typeof(INotifyPropertyChanged).GetMethod((add ? "add_" : "remove_") + "PropertyChanged"));
            }

            MethodBuilder raise = tb.DefineMethod("RaisePropertyChanged", MethodAttributes.Family | MethodAttributes.HideBySig, typeof(void), new[] { typeof(string) });
            ILGenerator r = raise.GetILGenerator();
            Label done = r.DefineLabel();
            r.DeclareLocal(handlerType);
            r.Emit(OpCodes.Ldarg_0);
            r.Emit(OpCodes.Ldfld, field);
            r.Emit(OpCodes.Stloc_0);
            r.Emit(OpCodes.Ldloc_0);
            r.Emit(OpCodes.Brfalse_S, done);
            r.Emit(OpCodes.Ldloc_0);
            r.Emit(OpCodes.Ldarg_0);
            r.Emit(OpCodes.Ldarg_1);
            r.Emit(OpCodes.Newobj, typeof(PropertyChangedEventArgs).GetConstructor(new[] { typeof(string) }));
            r.Emit(OpCodes.Callvirt, handlerType.GetMethod("Invoke"));
            r.MarkLabel(done);
            r.Emit(OpCodes.Ret);
            return raise;
        }
    }
}
