/*
 * Writes one entity into the engine's entity cache holder at the reel and line stored on the
 * entity, once in the animation cache and once in the sound cache. Each mode chooses between
 * adding the entity with a foreground flag and replacing what is cached at that cell. The
 * resulting steps run side by side in a ParallelAction.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using reelengine.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using System.Collections.Generic;


namespace reelengine.pcl.src.Actions
{
    using EntitySystems = reelengine.pcl.EntitySystems;
    public class UpdateEntityCacheAction : BuildAction
    {
        private readonly EntityCacheHolder _entityCacheHolder;
        private readonly Index _reelIndex;
        private readonly Index _lineIndex;
        private readonly Entity _entity;
        private readonly EntitySystems.UpdateEntityCacheMode _updateAnimationEntityCacheMode;
        private readonly EntitySystems.UpdateEntityCacheMode _updateSoundEntityCacheMode;

        public UpdateEntityCacheAction(ServiceContainer container, Entity entity, EntitySystems.UpdateEntityCacheMode updateAnimationEntityChacheMode, EntitySystems.UpdateEntityCacheMode updateSoundEntityChacheMode)
        {
            // The engine comes from the container's slot game engine provider and is cast directly
            // to ReelsEngine, which throws InvalidCastException for any other engine type.
            var engine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;

            _entityCacheHolder = engine.EntityCacheHolder;
            _reelIndex = engine.EntityEngine.GetComponentIndex("ReelIndex");
            _lineIndex = engine.EntityEngine.GetComponentIndex("LineIndex");
            _entity = entity;
            _updateAnimationEntityCacheMode = updateAnimationEntityChacheMode;
            _updateSoundEntityCacheMode = updateSoundEntityChacheMode;
        }

        protected override AbstractAction Build()
        {
            // Reel and line are read when Build runs, not at construction, so the components set
            // on the entity by then are the ones used.
            var reel = _entity.Get<int>(_reelIndex);
            var line = _entity.Get<int>(_lineIndex);

            var list = new List<AbstractAction>();

            switch (_updateAnimationEntityCacheMode)
            {
                // AddAsEquitable passes false and AddAsForeground passes true as the foreground
                // argument; a mode that matches none of these cases adds no step for this cache.
                case EntitySystems.UpdateEntityCacheMode.AddAsEquitable:
                    list.Add(new FuncIntervalAction(() => _entityCacheHolder.AddAnimationEntity(reel, line, false, _entity)));
                    break;
                case EntitySystems.UpdateEntityCacheMode.AddAsForeground:
                    list.Add(new FuncIntervalAction(() => _entityCacheHolder.AddAnimationEntity(reel, line, true, _entity)));
                    break;
                case EntitySystems.UpdateEntityCacheMode.Replace:
                    list.Add(new FuncIntervalAction(() => _entityCacheHolder.ReplaceAnimationEntity(reel, line, _entity)));
                    break;
            }

            switch (_updateSoundEntityCacheMode)
            {
                case EntitySystems.UpdateEntityCacheMode.AddAsEquitable:
                    list.Add(new FuncIntervalAction(() => _entityCacheHolder.AddSoundEntity(reel, line, false, _entity)));
                    break;
                case EntitySystems.UpdateEntityCacheMode.AddAsForeground:
                    list.Add(new FuncIntervalAction(() => _entityCacheHolder.AddSoundEntity(reel, line, true, _entity)));
                    break;
                case EntitySystems.UpdateEntityCacheMode.Replace:
                    list.Add(new FuncIntervalAction(() => _entityCacheHolder.ReplaceSoundEntity(reel, line, _entity)));
                    break;
            }

            // When neither mode matches a case, the list is empty and the parallel action has no
            // children.
            return new ParallelAction(list);
        }
    }
}
