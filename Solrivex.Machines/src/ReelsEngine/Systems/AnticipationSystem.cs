/*
 * An entity system with no behaviour of its own. Both constructors pass straight to BaseSystem,
 * and the second also passes the component indexes used for its entity filter.
 */
namespace Solrivex.Machines.Slots.ReelsEngine.Systems {
    using Pulse.Entities;
    using ReelEngine.EntitySystems;
    using ReelEngine.EntitySystems.Primitives;
    using ReelEngine.GameComponents;
    using ReelEngine.GameStateMachine;
    using reelengine.GameComponents;
    using System;
    using ReelEngine.Utils;
    using Index = Pulse.Entities.Index;

    public class AnticipationSystem : BaseSystem {
        public AnticipationSystem(Engine engine, EntityCacheHolder entityCacheHolder) : base(engine, entityCacheHolder) {
        }

        public AnticipationSystem(Engine engine, EntityCacheHolder entityCacheHolder, Index[] indexesForFilter) : base(engine, entityCacheHolder, indexesForFilter) {
        }
    }
}
