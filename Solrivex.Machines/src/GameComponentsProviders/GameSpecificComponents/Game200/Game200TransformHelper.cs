/*
 * Turns a symbol on the stopped reels into another icon id with an animation.
 * TrasformWithAnimation plays the animation on the existing entity, waits for its length, then
 * swaps the entity's id and icon in place. The two private methods build a temporary copy of an
 * entity, play the animation on the copy while the original is switched underneath, then hide and
 * remove the copy. Entity components are read through indices looked up once in the constructor
 * and written by name.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game200
{
    internal class Game200TransformHelper
    {
        private readonly Index _iconNodeIndex;
        private readonly Index _drawableIndex;
        private readonly Index _iconValueIndex;
        private readonly Index _positionIndex;
        
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;

        public Game200TransformHelper(ServiceContainer serviceContainer)
        {
            // The cast requires the engine to be a MultiSceneReelsEngineV2. The resource provider
            // becomes null if it does not implement IMultiSceneIconResourceProvider.
            _reelsEngine = (MultiSceneReelsEngineV2) serviceContainer.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconResourceProvider = 
                serviceContainer.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _iconNodeIndex = _reelsEngine.EntityEngine.GetComponentIndex("IconNode");
            _drawableIndex = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            _iconValueIndex = _reelsEngine.EntityEngine.GetComponentIndex("IconValue");
            _positionIndex = _reelsEngine.EntityEngine.GetComponentIndex("Position");
        }

        /// <summary>
        /// Creates an entity at reel and line with the same drawable, position and icon value as
        /// originalEntity. NeedUpdate is set only when there is a value to copy.
        /// </summary>
        private Entity CreateFakeTransformEntity(Entity originalEntity, int reel, int line)
        {
            var oldDrawableIndex = originalEntity.Get<int>(_drawableIndex);
            var fakeEntity =
                _reelsEngine.CreateEntity(reel, line, oldDrawableIndex, _iconResourceProvider, "TransformFakeEntity");
            if (originalEntity.HasComponent<MultiSceneIconValueDescription>(_iconValueIndex))
            {
                fakeEntity.AddComponent("IconValue",
                    originalEntity.Get<MultiSceneIconValueDescription>(_iconValueIndex));
                fakeEntity.AddComponent("NeedUpdate", true);
            }
            fakeEntity.AddComponent("Position", originalEntity.Get<Vector2D>(_positionIndex));
            return fakeEntity;
        }

        /// <summary>
        /// Returns a sequence. It registers the copy, starts its animation and shows it while
        /// hiding the original, then switches the original to id to and rebuilds its icon. After
        /// waiting the animation length it shows the original, hides the copy, stops the animation
        /// and unregisters the copy.
        /// </summary>
        private AbstractAction AnimateReplaceUsingFakeEntity(Entity originalEntity, Entity newEntity,
            string animName, int to)
        {
            return new SequenceAction(
                new FuncIntervalAction(() =>
                {
                    newEntity.Register();
                    _reelsEngine.StartAnimation(newEntity, animName);
                    newEntity.AddComponent("Visible", true);
                    originalEntity.AddComponent("Visible", false);
                    Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, originalEntity, to);
                    Game141HelperComponent.AddIconToEntity(_reelsEngine.EntityEngine, _iconResourceProvider,
                        originalEntity);
                    if (originalEntity.HasComponent<MultiSceneIconValueDescription>(_iconValueIndex))
                    {
                        originalEntity.AddComponent("NeedUpdate", true);
                    }
                }),
                new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(newEntity, animName)),
                new FuncIntervalAction(() =>
                {
                    originalEntity.AddComponent("Visible", true);
                    newEntity.AddComponent("Visible", false);
                }),
                new FuncIntervalAction(() =>
                {
                    _reelsEngine.StopAnimation(newEntity, animName);
                }),
                new FuncIntervalAction(() =>
                {
                    newEntity.Unregister();
                })
            );
        }

        /// <summary>
        /// Splits position into reel and line and uses the first stopped entity there, so at least
        /// one must exist. The animation length is read for the entity's current id when the action
        /// is built.
        /// </summary>
        public AbstractAction TrasformWithAnimation(int position, int to, string animation)
        {
            var reel = _reelsEngine.GetReelByPosition(position);
            var line = _reelsEngine.GetLineByPosition(position);
            var originalEntity = _reelsEngine.GetStopedEntities(reel, line)[0];
            return new SequenceAction(
                new FuncIntervalAction(() => _reelsEngine.StartAnimation(originalEntity, animation)),
                new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(originalEntity, animation)),
                new FuncIntervalAction(()=>
                {
                    _reelsEngine.StopAnimation(originalEntity, animation);
                    // The id is swapped only after the animation stops, so the old icon is the one
                    // that animates.
                    Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, originalEntity, to);
                    Game141HelperComponent.AddIconToEntity(_reelsEngine.EntityEngine, _iconResourceProvider,
                        originalEntity);
                    // Entities without an icon value get no NeedUpdate flag.
                    if (originalEntity.HasComponent<MultiSceneIconValueDescription>(_iconValueIndex))
                    {
                        originalEntity.AddComponent("NeedUpdate", true);
                    }
                })
            );            
        }
    }
}
