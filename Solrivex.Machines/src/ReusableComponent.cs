/*
 * Pairs a component type with a factory that builds its instance from a ServiceContainer. Both
 * values are fixed at construction and exposed read-only.
 */
using System;
using Pulse;

namespace Solrivex.Machines.Slots
{
    public class ReusableComponent
    {
        private readonly Type _type;
        private readonly Func<ServiceContainer, object> _factory;

        public ReusableComponent(Type type, Func<ServiceContainer, object> factory)
        {
            _type = type;
            _factory = factory;
        }

        public Type ComponentType
        {
            get { return _type; }
        }

        public Func<ServiceContainer, object> Factory
        {
            get { return _factory; }
        }
    }
}
