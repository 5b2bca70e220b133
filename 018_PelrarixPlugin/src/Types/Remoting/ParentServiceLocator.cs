/*
 * Service provider handed to the child browser process. It exposes one ParentServices instance and
 * answers only requests for IParentServices, returning null for any other type.
 */
using System;
using NLog;
using RedGate.AppHost.Interfaces;
using DalriMex.Types.Remoting;

namespace PelrarixPlugin.Types.Remoting
{
    internal class ParentServiceLocator : MarshalByRefObject, IAppHostServices
    {
        public ParentServices ParentServices { get; }

        public ParentServiceLocator()
        {
            ParentServices = new ParentServices();
        }

        public T GetService<T>()
            where T : class
        {
            T service = default(T);

            if (typeof(T).Equals(typeof(IParentServices)))
            {
                service = ParentServices as T;
            }

            return service;
        }
    }
}
