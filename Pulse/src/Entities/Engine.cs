/*
 * Keeps an entity-component registry in which each component name gets a bit position and each
 * entity's set of components is a 64-bit mask. A filter is a mask of required components.
 * GetEntities builds a cached set for a filter on its first request, and RegisterEntity,
 * UnregisterEntity and the entities' FilterChange events keep every cached set current after that.
 * Update drives the registered systems once per call.
 */
using System.Collections.Generic;
using Pulse.Components;

namespace Pulse.Entities
{
    public class Engine : GameComponent
    {
        private readonly Dictionary<Filter, SetArray<Entity>> _entitiesMap;
        private readonly SetArray<Entity> _allEntities;
        private readonly Dictionary<string, int> _componentIndexes;
        private int _lastComponentIndex;

        public readonly UpdateableCollection<AbstractSystem> UpdateableCollection;
        public readonly ComponentCollection<AbstractSystem> SystemCollection;
        /// <summary>
        /// Length of each entity's component slot array; a component index at or above this value
        /// makes the entity's slot access throw.
        /// </summary>
        public readonly int ComponentsCount;

        public Engine(Game game) : this(game, 10)
        {
        }

        public Engine(Game game, int componentsCount) : base (game)
        {
            ComponentsCount = componentsCount;
            _entitiesMap = new Dictionary<Filter, SetArray<Entity>>();
            _allEntities = new SetArray<Entity>();
            _componentIndexes = new Dictionary<string, int>();
            SystemCollection = new ComponentCollection<AbstractSystem>();
            UpdateableCollection = new UpdateableCollection<AbstractSystem>(SystemCollection);
            _lastComponentIndex = 0;
        }
        
        /// <summary>
        /// Assigns indexes in first-request order starting at zero: on a fresh engine "Position"
        /// gets 0 and "Velocity" gets 1, and asking for "Position" again returns 0. Unknown names
        /// are registered here, so any lookup by name also allocates an index.
        /// </summary>
        public Index GetComponentIndex (string componentName)
        {
            int componentIndex;
            bool res = _componentIndexes.TryGetValue (componentName, out componentIndex);
            if (!res)
            {
                _componentIndexes[componentName] = _lastComponentIndex;
                componentIndex = _lastComponentIndex;
                _lastComponentIndex++;
            }

            return new Index(componentIndex, componentName);
        }

        /// <summary>
        /// Sets one bit per named component: for "Position" and "Velocity" at indexes 0 and 1 the
        /// mask is 0b11, which is 3. A duplicated name sets the same bit twice and changes nothing.
        /// </summary>
        public Filter GetFilterByName(params string[] names)
        {
            ulong mask = 0;
            int n = names.Length;
            for (int i = 0; i < n; i++)
            {
                Index index = GetComponentIndex(names[i]);
                mask |= ((ulong)1) << index.ComponentIndex;
            }
            return new Filter(mask);
        }

        public Filter GetFilterByIndex (params Index[] indexes)
        {
            ulong mask = 0;
            int n = indexes.Length;
            for (int i = 0; i < n; i++)
            {
                mask |= ((ulong)1) << indexes[i].ComponentIndex;
            }
            return new Filter(mask);
        }

        public IArrayHolder<Entity> GetAllEntities ()
        {
            return _allEntities;
        }

        /// <summary>
        /// An entity matches when it has every component in the filter, and extra components are
        /// allowed. With filter mask 3, an entity with mask 0b111 matches, while one with 0b101
        /// gives 0b001 and does not. The scan over all entities runs only the first time a filter
        /// is seen; later calls return the same set, which the engine keeps updated.
        /// </summary>
        public IArrayHolder<Entity> GetEntities(Filter filter)
        {
            SetArray<Entity> list;

            _entitiesMap.TryGetValue(filter, out list);

            if (list == null)
            {
                list = new SetArray<Entity>();
                _entitiesMap[filter] = list;
                var entities = _allEntities.Array;
                int n = entities.Length;
                for (int i = 0; i < n; i++)
                {
                    Entity e = entities[i];
                    if ((e.Filter.Mask & filter.Mask) == filter.Mask)
                        list.Add(e);
                }
            }

            return list;
        }

        public void RegisterEntity (Entity entity)
        {
            _allEntities.Add(entity);
            // Only filters that are already cached are updated here; a filter first requested
            // later is built from _allEntities at that point.
            foreach (Filter k in _entitiesMap.Keys)
            {
                if ((k.Mask & entity.Filter.Mask) == k.Mask)
                {
                    _entitiesMap[k].Add(entity);
                }
            }
            // The handler is subscribed only after the initial mask match, so mask changes made
            // before registration are covered by that match alone.
            entity.FilterChange += OnFilterChange;
        }

        public void UnregisterEntity(Entity entity)
        {
            _allEntities.Remove(entity);
            foreach (Filter k in _entitiesMap.Keys)
            {
                if ((k.Mask & entity.Filter.Mask) == k.Mask)
                {
                    _entitiesMap[k].Remove(entity);
                }
            }
            entity.FilterChange -= OnFilterChange;
        }

        /// <summary>
        /// Checks added and removed bits separately, so a change that both adds and removes bits
        /// is handled as both an add and a remove.
        /// </summary>
        protected void OnFilterChange(Entity entity)
        {
            // Bits in the new mask but not the old one mean components were added; bits in the old
            // mask but not the new one mean components were removed. An unchanged mask triggers
            // neither.
            if ((entity.Filter.Mask & ~entity.OldFilter.Mask) != 0)
                OnComponentAdded(entity);
            if ((entity.OldFilter.Mask & ~entity.Filter.Mask) != 0)
                OnComponentRemoved(entity);
        }

        protected void OnComponentAdded(Entity entity)
        {
            // XOR keeps only the changed bits, so cached sets that involve no changed component
            // are skipped, because their membership cannot have changed. Example: old mask 0b01,
            // new mask 0b11, changed bits 0b10. Filter 0b11 now matches and touches bit 1, so the
            // entity is added to it. Filter 0b01 already matched before and is left alone.
            ulong bitmask = entity.Filter.Mask ^ entity.OldFilter.Mask;
            foreach (Filter key in _entitiesMap.Keys)
            {
                if ((key.Mask & entity.Filter.Mask) == key.Mask)
                    if ((key.Mask & bitmask) != 0) _entitiesMap[key].Add(entity);
            }
        }

        protected void OnComponentRemoved(Entity entity)
        {
            // Mirror of the add case, matched against the old mask. With old 0b11, new 0b01 and
            // changed bits 0b10, filter 0b11 matched before and loses the entity. Filter 0b01
            // still matches and is untouched.
            ulong bitmask = entity.Filter.Mask ^ entity.OldFilter.Mask;
            foreach (Filter key in _entitiesMap.Keys)
            {
                if ((key.Mask & entity.OldFilter.Mask) == key.Mask)
                    if ((key.Mask & bitmask) != 0) _entitiesMap[key].Remove(entity);
            }
        }
        
        public override void Update (GameTime time)
        {
            // Systems run in the order the collection holds them, and the loop is bounded by Count
            // rather than by the array length.
            Components<AbstractSystem> components = UpdateableCollection.Components;
            AbstractSystem[] systems = components.Collection;
            for (int i = 0; i < components.Count; i++)
            {
                systems[i].Update (time);
            }
        }
    }
}
