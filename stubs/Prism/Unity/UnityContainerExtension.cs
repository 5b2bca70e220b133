// Stand-in for Prism's Prism.Unity.Ioc.UnityContainerExtension (Prism is not served): Prism's
// container interfaces handed on to the served Unity container. Made on a Unity container, it
// registers itself and Prism's shared services there: IEventAggregator and IRegionManager, one
// instance each.
using System;
using Prism.Events;
using Prism.Ioc;
using Prism.Regions;
using Unity;

namespace Prism.Unity
{
    public class UnityContainerExtension : IContainerRegistry, IContainerProvider
    {
        private readonly IUnityContainer _container;

        public UnityContainerExtension(IUnityContainer container)
        {
            _container = container;
            _container.RegisterInstance<IContainerRegistry>(this);
            _container.RegisterInstance<IContainerProvider>(this);
            _container.RegisterSingleton<IEventAggregator, EventAggregator>();
            _container.RegisterSingleton<IRegionManager, RegionManager>();
        }

        public void RegisterSingleton<TFrom, TTo>() where TTo : TFrom
        {
            _container.RegisterSingleton<TFrom, TTo>();
        }

        public void RegisterInstance<TInterface>(TInterface instance)
        {
            _container.RegisterInstance(instance);
        }

        public T Resolve<T>()
        {
            return _container.Resolve<T>();
        }

        public object Resolve(Type type)
        {
            return _container.Resolve(type);
        }
    }
}
