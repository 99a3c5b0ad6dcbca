/*
 * Registry of service instances. Get returns the registered service whose runtime type is exactly
 * T, or creates, configures and registers a new one. Dispose disposes each service and empties the
 * list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace BelteDex
{
    internal class Container : IDisposable
    {
        public ReadOnlyCollection<ServiceAbstract> Services { get { return services.AsReadOnly(); } }

        List<ServiceAbstract> services = new List<ServiceAbstract>();

        public void Dispose()
        {
            foreach (var service in services)
            {
                service.Dispose();
            }
            services.Clear();
        }

        public T Get<T>() where T : ServiceAbstract
        {
            var service = services.Find
            (
                s => s.GetType() == typeof( T )
            );
            
            if (service == null)
            {
                // The true argument lets Activator call a non-public constructor, which the
                // services' internal constructors require; a registered subclass of T does not
                // match the search above.
                service = (T) Activator.CreateInstance(typeof( T ), true);

                service.Configurate();
                Register(service);
            }

            return (T) service;
        }

        public Container Register(ServiceAbstract service)
        {
            service.IsRegistered = true;
            services.Add(service); 
            return this;
        }
    }
}
