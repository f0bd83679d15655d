/*
 * Shared base for the reel systems. It builds a component filter, keeps the set of matching
 * entities, and on each Update passes every entity in that set to ProcessEntity, which subclasses
 * override. It also holds the EntityCacheHolder the subclasses share.
 */
using System;
using Pulse;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using ReelEngine.GameComponents;
using reelengine.GameComponents;

namespace ReelEngine.EntitySystems
{
    public abstract class BaseSystem : AbstractSystem
    {

        protected BaseSystem(Engine engine, EntityCacheHolder entityCacheHolder) : base(engine)
        {
            // GetIndexesForFilter runs here, before a subclass constructor body, so overrides can
            // use Engine but not fields that their own constructor sets.
            var filter = engine.GetFilterByIndex(GetIndexesForFilter());
            Entities = engine.GetEntities(filter);
            EntityCacheHolder = entityCacheHolder;
        }

        /// <summary>
        /// Takes the indexes directly and never calls GetIndexesForFilter.
        /// </summary>
        protected BaseSystem(Engine engine, EntityCacheHolder entityCacheHolder, Index[] indexesForFilter) : base(engine)
        {
            var filter = engine.GetFilterByIndex(indexesForFilter);
            Entities = engine.GetEntities(filter);
            EntityCacheHolder = entityCacheHolder;
        }

        protected IArrayHolder<Entity> Entities;

        protected abstract Index[] GetIndexesForFilter();

        protected EntityCacheHolder EntityCacheHolder { get; private set; }

        public override void Update(GameTime time)
        {
            var entities = Entities.Array;

            foreach (var entity in entities)
            {
                ProcessEntity(entity);
            }
        }

        protected virtual void ProcessEntity(Entity entity)
        {
        }
    }
}
