/*
 * Ensures each icon entity that has an IconValue owns a scene node, then passes the value to
 * Game175IconValueUpdater. Entities lacking drawable, position or reel components are filtered
 * out, and those without an IconValue are ignored. On first processing, the node for icon_{draw
 * id} comes from the resource provider, is stored in IconNode, is switched to the animation state
 * when its draw id is listed as animated, and the entity is tagged LoadSingleScene and
 * UnloadSingleScene so loading is not repeated.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game175.IconWithValues
{
    using System.Collections.Generic;
    using System.Linq;

    using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;

    using Pulse.Entities;

    using reelengine.GameComponents;
    using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
    using ReelEngine.EntityComponents;
    using ReelEngine.EntitySystems;

    class Game175MultiSceneIconWithValuesRenderSystem : BaseSystem
    {
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;

        private Index _iconNodeIndex;

        private Index _drawIndex;

        private Index _posIndex;

        private readonly IEnumerable<int> _animatedIcons;

        private Index _reelIndex;

        private readonly string _animName;

        /// <summary>
        /// animatedIcons and animName may be null; a null list means no icon is switched to the
        /// animation state.
        /// </summary>
        public Game175MultiSceneIconWithValuesRenderSystem(Engine engine, IMultiSceneIconResourceProvider iconResourceProvider, EntityCacheHolder entityCacheHolder, IEnumerable<int> animatedIcons = null, string animName = null)
            : base(engine, entityCacheHolder)
        {
            _animatedIcons = animatedIcons;
            _animName = animName;
            _iconResourceProvider = iconResourceProvider;
        }

        protected override Index[] GetIndexesForFilter()
        {
            _drawIndex = Engine.GetComponentIndex("DrawableIndex");
            _posIndex = Engine.GetComponentIndex("Position");
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            _iconNodeIndex = Engine.GetComponentIndex("IconNode");

            return new[] { _drawIndex, _posIndex, _reelIndex };
        }

        protected override void ProcessEntity(Entity entity)
        {
            if (!entity.HasComponent<MultiSceneIconValueDescription>(Engine.GetComponentIndex("IconValue")))
                return;

            // The LoadSingleScene tag added below is what marks the node as already loaded for
            // this entity.
            if (!entity.HasComponent<bool>(Engine.GetComponentIndex("LoadSingleScene")))
            {
                var draw = entity.Get<int>(_drawIndex);
                // Only the first node the provider returns is used; for example, draw id 4 looks
                // up icon_4.
                var node = _iconResourceProvider.GetIconNodes($"icon_{draw}").FirstOrDefault();
                entity.Set(_iconNodeIndex, node);

                if (_animatedIcons?.Contains(draw) == true)
                {
                    node.StateMachine.SwitchToState(_animName);
                }

                entity.AddComponent("LoadSingleScene", true);
                entity.AddComponent("UnloadSingleScene", true);
            }

            var description = entity.Get<MultiSceneIconValueDescription>(Engine.GetComponentIndex("IconValue"));
            // Runs on every pass while the IconValue is present, not only on the pass that loads
            // the node.
            Game175IconValueUpdater.ChangeEntityValue(Engine, entity, description);
        }
    }
}
