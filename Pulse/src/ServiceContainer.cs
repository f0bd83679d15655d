/*
 * Maps each service type to a cached instance and a creator. GetService builds a service lazily on
 * the first request and returns the same instance afterwards, while CreateService builds a fresh
 * one on every call. Registration, lookup and removal all run under one lock.
 */
using System;
using System.Collections.Generic;

namespace Pulse
{
    public class ServiceContainer
    {
        protected readonly Dictionary<Type, Tuple<object, Func<ServiceContainer, object>>> _dictionary
                            = new Dictionary<Type, Tuple<object, Func<ServiceContainer, object>>>();

        protected readonly object _lockObject = new object();

        public void AddService<T>(Func<ServiceContainer, object> creator)
        {
            AddService(typeof (T), creator);
        }

        public void AddService(Type type, Func<ServiceContainer, object> creator)
        {
            lock (_lockObject)
            {
                // Re-registering a type replaces its creator and drops any cached instance.
                _dictionary[ type ] = Tuple.Create<object, Func<ServiceContainer, object>>(null, creator);
            }
        }

        public IEnumerable<Tuple<object, Func<ServiceContainer, object>>> GetAll()
        {
            return _dictionary.Values;
        }

        public virtual object GetService(Type type)
        {
            object instance = null;
            // The creator runs while the lock is held. Monitor locks are reentrant, so a creator
            // may request other services on the same thread.
            lock (_lockObject)
            {
                Tuple<object, Func<ServiceContainer, object>> o;
                _dictionary.TryGetValue(type, out o);

                if (o != null)
                {
                    // If the creator returns null, the entry stays uncreated and the creator runs
                    // again on the next request.
                    if (o.Item1 == null)
                    {
                        Func<ServiceContainer, object> creator = o.Item2;

                        _dictionary.Remove(type);

                        o = Tuple.Create(creator(this), creator);

                        _dictionary.Add(type, o);
                    }

                    instance = o.Item1;
                }
            }

            return instance;
        }

        public virtual T GetService<T>() where T : class
        {
            // Returns null when the type is not registered or the instance is not a T.
            return GetService(typeof (T)) as T;
        }

        public object CreateService(Type type)
        {
            object instance = null;
            lock (_lockObject)
            {
                Tuple<object, Func<ServiceContainer, object>> o;

                if (_dictionary.TryGetValue(type, out o))
                {
                    // Not cached: each call returns a new result from the creator.
                    instance = o.Item2(this);
                }
            }

            return instance;
        }

        public virtual T CreateService<T>() where T : class
        {
            return CreateService(typeof (T)) as T;
        }

        public void RemoveService<T>()
        {
            RemoveService(typeof (T));
        }

        public void RemoveService(Type type)
        {
            lock (_lockObject)
            {
                _dictionary.Remove(type);
            }
        }

        public void RemoveAll()
        {
            lock (_lockObject)
            {
                _dictionary.Clear();
            }
        }
    }
}
