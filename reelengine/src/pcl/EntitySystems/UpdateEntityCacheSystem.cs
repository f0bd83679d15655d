/*
 * Registers entities into an EntityCacheHolder under their ReelIndex and LineIndex components as
 * they are processed. Each entity that is not yet in its position's top-layer animation list is
 * added to the animation and sound lists according to two separately configured modes. The entity
 * is then handed on to the base processing.
 */
using Pulse.Entities;
using reelengine.GameComponents;
using ReelEngine.EntitySystems;

namespace reelengine.pcl.EntitySystems
{
    public class UpdateEntityCacheSystem : BaseSystem
    {
        private readonly Index[] _indexesForFilter;
        private readonly Index _reelIndex;
        private readonly Index _lineIndex;

        private readonly UpdateEntityCacheMode _updateAnimationEntityCacheMode;
        private readonly UpdateEntityCacheMode _updateSoundEntityCacheMode;

        public UpdateEntityCacheSystem(Engine engine, EntityCacheHolder entityCacheHolder, Index[] indexesForFilter, UpdateEntityCacheMode updateAnimationEntityChacheMode,
            UpdateEntityCacheMode updateSoundEntityChacheMode) : base(engine, entityCacheHolder, indexesForFilter)
        {
            _indexesForFilter = indexesForFilter;
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            _lineIndex = Engine.GetComponentIndex("LineIndex");

            _updateAnimationEntityCacheMode = updateAnimationEntityChacheMode;
            _updateSoundEntityCacheMode = updateSoundEntityChacheMode;
        }

        protected override void ProcessEntity(Entity entity)
        {
            var reel = entity.Get<int>(_reelIndex);
            var line = entity.Get<int>(_lineIndex);

            // Only the top layer is checked, and this check also gates the sound update, so an
            // entity already cached for animation is not added to the sound list again. An empty
            // position yields an empty list, so its first entity is always added.
            if (!EntityCacheHolder.GetAnimationEntities(reel, line).Contains(entity))
            {
                // AddAsEquitable adds with asForeground false, AddAsForeground adds with true, and
                // Replace clears the position's animation entries first; any other mode changes
                // nothing.
                switch (_updateAnimationEntityCacheMode)
                {
                    case UpdateEntityCacheMode.AddAsEquitable:
                        EntityCacheHolder.AddAnimationEntity(reel, line, false, entity);
                        break;
                    case UpdateEntityCacheMode.AddAsForeground:
                        EntityCacheHolder.AddAnimationEntity(reel, line, true, entity);
                        break;
                    case UpdateEntityCacheMode.Replace:
                        EntityCacheHolder.ReplaceAnimationEntity(reel, line, entity);
                        break;
                }

                switch (_updateSoundEntityCacheMode)
                {
                    case UpdateEntityCacheMode.AddAsEquitable:
                        EntityCacheHolder.AddSoundEntity(reel, line, false, entity);
                        break;
                    case UpdateEntityCacheMode.AddAsForeground:
                        EntityCacheHolder.AddSoundEntity(reel, line, true, entity);
                        break;
                    case UpdateEntityCacheMode.Replace:
                        EntityCacheHolder.ReplaceSoundEntity(reel, line, entity);
                        break;
                }
            }

            // Runs after the cache update whether or not the entity was already present.
            base.ProcessEntity(entity);
        }

        protected override Index[] GetIndexesForFilter()
        {
            return _indexesForFilter;
        }
    }
}
