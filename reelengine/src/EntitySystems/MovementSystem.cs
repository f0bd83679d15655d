/*
 * Moves each entity that has both Position and Speed by adding its Speed to its Position once per
 * processed call. Speed therefore acts as a displacement per update and is not scaled by elapsed
 * time.
 */
using Pulse;
using Pulse.Entities;
using reelengine.GameComponents;

namespace ReelEngine.EntitySystems
{
    public class MovementSystem : BaseSystem
    {
        protected Index PositionIndex;
        protected Index SpeedIndex;

        public MovementSystem(Engine engine, EntityCacheHolder entityCacheHolder) : base(engine, entityCacheHolder)
        {
        }

        /// <summary>
        /// PositionIndex and SpeedIndex are assigned only here, so they stay unset until the base
        /// class calls this method.
        /// </summary>
        protected override Index[] GetIndexesForFilter()
        {
            PositionIndex = Engine.GetComponentIndex("Position");
            SpeedIndex = Engine.GetComponentIndex("Speed");
            return new[] {PositionIndex, SpeedIndex};
        }

        protected override void ProcessEntity(Entity entity)
        {
            var position = entity.Get<Vector2D>(PositionIndex);
            var speed = entity.Get<Vector2D>(SpeedIndex);

            position += speed;
            entity.Set(PositionIndex, position);
        }
    }
}
