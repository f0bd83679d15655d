/*
 * Strips chosen components from entities on each update. For every component name, the constructor
 * builds a filter from that component's index and the marker component's index, then keeps the
 * resulting entity holder keyed by that name. Update removes the named component from every entity
 * in each holder's Array.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Entities;

namespace reelengine.pcl.EntitySystems
{
    public class RemoveComponentsSystem : AbstractSystem
    {
        private readonly Dictionary<string, IArrayHolder<Entity>> _entitiesToProcess = new Dictionary<string, IArrayHolder<Entity>>();
        private readonly List<string> _componentNames = new List<string>();

        public RemoveComponentsSystem(Engine engine, string marker, params string[] componentsToRemove) : base(engine)
        {
            if (componentsToRemove != null)
            {
                _componentNames.AddRange(componentsToRemove);
            }

            foreach (var name in _componentNames)
            {
                Index componentToDeleteIndex = engine.GetComponentIndex(name);
                Filter filter = engine.GetFilterByIndex(componentToDeleteIndex, engine.GetComponentIndex(marker));
                // A name given twice makes Add throw, because dictionary keys must be unique.
                _entitiesToProcess.Add(name, engine.GetEntities(filter));
            }
        }

        public override void Update(GameTime time)
        {
            foreach (var kvp in _entitiesToProcess)
            {
                var array = kvp.Value.Array;
                for (int i = 0; i < array.Length; i++)
                {
                    array[i].RemoveComponent(kvp.Key);
                }
            }
        }
    }
}
