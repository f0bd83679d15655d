/*
 * Holds one entity's components in slots indexed by engine-assigned component index, together with
 * the component mask the engine filters on. Every mask change, whether through AddComponent,
 * RemoveComponent or the Filter setter, first saves the previous mask in OldFilter and then raises
 * FilterChange. The engine handles that event once the entity is registered.
 */
using System;

namespace Pulse.Entities
{
    public class Entity
    {
        private readonly IDataHolder[] _components;
        private readonly Engine _engine;

        public event Action<Entity> FilterChange;

        public Entity(Engine engine)
        {
            _engine = engine;
            // One slot per possible component index, sized by the engine at construction.
            _components = new IDataHolder[engine.ComponentsCount];
        }

        public IDataHolder this [Index index]
        {
            get
            {
                return _components[index.ComponentIndex];
            }
        }

        private Filter _filter = new Filter(0);
        private Filter _oldFilter = new Filter(0);

        public Filter OldFilter
        {
            get { return _oldFilter; }
        }

        public Filter Filter
        {
            get { return _filter; }
            set
            {
                if (!_filter.Equals(value))
                {
                    // The old mask must be saved before the new one is stored, so handlers can
                    // compare the two.
                    _oldFilter = new Filter(_filter.Mask);
                    _filter = value;

                    if (FilterChange != null)
                        FilterChange (this);
                }
            }
        }

        public void Register()
        {
            _engine.RegisterEntity(this);
        }

        public void Unregister()
        {
            _engine.UnregisterEntity(this);
        }

        /// <summary>
        /// The slot must hold a DataHolder with exactly this type argument; an empty slot, or one
        /// holding another type, throws.
        /// </summary>
        public T Get<T>(Index index)
        {
            return ((DataHolder<T>)_components[index.ComponentIndex]).Data;
        }

        public bool HasComponent<T> (Index index)
        {
            // Returns false for an empty slot as well as for a slot holding a different type
            // argument.
            return _components[index.ComponentIndex] is DataHolder<T>;
        }

        public void Set<T>(Index index, T component)
        {
            ((DataHolder<T>)_components[index.ComponentIndex]).Data = component;
        }

        /// <summary>
        /// Sets the component's bit and fills its slot, registering the name with the engine if it
        /// is new. Adding a component the entity already has replaces the data and raises
        /// FilterChange with equal old and new masks, which the engine's handler ignores.
        /// </summary>
        public Index AddComponent<T>(string componentName, T component)
        {
            _oldFilter = _filter;
            Index cInd = _engine.GetComponentIndex(componentName);
            int ind = cInd.ComponentIndex;
            _filter = new Filter(_filter.Mask | ((ulong)1 << ind));
            _components[ind] = new DataHolder<T>(component);
            if (FilterChange != null)
            {
                FilterChange(this);
            }
            return cInd;
        }

        /// <summary>
        /// Clears the bit and empties the slot. Removing a component the entity does not have
        /// leaves the mask unchanged, so the raised FilterChange has no effect on the engine's
        /// sets. An unknown name still gets a new index allocated.
        /// </summary>
        public void RemoveComponent(string componentName)
        {
            _oldFilter = _filter;
            Index cInd = _engine.GetComponentIndex(componentName);
            int ind = cInd.ComponentIndex;
            _filter = new Filter(_filter.Mask & ~((ulong)1 << ind));
            _components[ind] = null;
            if (FilterChange != null)
            {
                FilterChange(this);
            }
        }
    }
}
