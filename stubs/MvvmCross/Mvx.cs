// Stand-in for MvvmCross (not served here): the IoC container behind Mvx.IoCProvider.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using MvvmCross.IoC;

namespace MvvmCross
{
    public static class Mvx
    {
        /// <summary>
        /// This stub starts with a ready provider, so Resolve works before any setup runs. In
        /// MvvmCross the provider is null until setup creates it.
        /// </summary>
        public static IMvxIoCProvider IoCProvider { get; internal set; } = new MvxIoCProvider();
    }
}

namespace MvvmCross.IoC
{
    public interface IMvxIoCProvider
    {
        T Resolve<T>() where T : class;
        object Resolve(Type type);
        void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class;
        void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface;
        T IoCConstruct<T>() where T : class;
        object IoCConstruct(Type type);
    }

    /// <summary>
    /// Singletons, given or made on first use; constructor arguments are resolved from the
    /// container. An unregistered class is constructed.
    /// </summary>
    public class MvxIoCProvider : IMvxIoCProvider
    {
        private readonly object _lock = new object();
        private readonly Dictionary<Type, Func<object>> _factories = new Dictionary<Type, Func<object>>();

        public T Resolve<T>() where T : class => (T)Resolve(typeof(T));

        public object Resolve(Type type)
        {
            Func<object> factory;
            lock (_lock)
                _factories.TryGetValue(type, out factory);
            if (factory != null)
                return factory();
            if (type.IsClass && !type.IsAbstract)
                return IoCConstruct(type);
            // A failed resolve throws InvalidOperationException here, where MvvmCross throws its
            // MvxIoCResolveException.
            throw new InvalidOperationException("MvvmCross IoC: nothing registered for " + type.FullName);
        }

        public void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class
            => Set(typeof(TInterface), () => instance);

        public void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
            => Set(typeof(TInterface), Once(() => IoCConstruct(typeof(TType))));

        public T IoCConstruct<T>() where T : class => (T)IoCConstruct(typeof(T));

        public object IoCConstruct(Type type)
        {
            // The constructor with the most parameters wins; each parameter is resolved.
            var ctor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).FirstOrDefault()
                ?? throw new InvalidOperationException("MvvmCross IoC: no public constructor on " + type.FullName);
            var args = ctor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray();
            try
            {
                return ctor.Invoke(args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        private void Set(Type type, Func<object> factory)
        {
            lock (_lock)
                _factories[type] = factory;
        }

        private static Func<object> Once(Func<object> create)
        {
            var lazy = new Lazy<object>(create);
            return () => lazy.Value;
        }
    }
}
