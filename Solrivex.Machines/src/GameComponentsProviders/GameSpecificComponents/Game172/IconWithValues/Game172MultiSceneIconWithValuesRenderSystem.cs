/*
 * Renders Game172 icon entities that carry a multi-scene value description. For each entity
 * matched by drawable id, position and reel index, it loads the icon's scene node once and flags
 * the entity so later passes skip the load. On every pass it hands the current value description
 * to Game172IconValueUpdater.ChangeEntityValue.
 */
using System.Collections.Generic;
using System.Linq;
using reelengine.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.EntitySystems;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse.Entities;
using Pulse.Fsm;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172.IconWithValues
{
    internal class Game172MultiSceneIconWithValuesRenderSystem : BaseSystem
    {
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;

        private Index _iconNodeIndex;

        private Index _drawIndex;

        private Index _posIndex;

        private Index _reelIndex;

        private readonly IEnumerable<int> _animatedIcons;

        private readonly string _animName;

        public Game172MultiSceneIconWithValuesRenderSystem(Engine engine, IMultiSceneIconResourceProvider iconResourceProvider, EntityCacheHolder entityCacheHolder, IEnumerable<int> animatedIcons = null, string animName = null) : base(engine, entityCacheHolder)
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
            // ProcessEntity reads _drawIndex and _iconNodeIndex cached here, so it depends on this
            // running first; IconNode is looked up but is not part of the filter.
            return new Index[3] { _drawIndex, _posIndex, _reelIndex };
        }

        protected override void ProcessEntity(Entity entity)
        {
            // Entities without a value description are left untouched.
            if (!entity.HasComponent<MultiSceneIconValueDescription>(Engine.GetComponentIndex("IconValue")))
            {
                return;
            }
            // LoadSingleScene marks the node as already fetched, so the lookup and state switch
            // happen once per entity while every pass still applies the value.
            if (!entity.HasComponent<bool>(Engine.GetComponentIndex("LoadSingleScene")))
            {
                int iconIndex = entity.Get<int>(_drawIndex);
                // Drawable id 7 resolves to "icon_7"; only the first node returned is used.
                Node node = _iconResourceProvider.GetIconNodes($"icon_{iconIndex}").FirstOrDefault();
                entity.Set<Node>(_iconNodeIndex, node);
                var animatedIcons = _animatedIcons;
                if (animatedIcons != null && animatedIcons.Contains(iconIndex))
                {
                    node.StateMachine.SwitchToState(_animName);
                }
                entity.AddComponent("LoadSingleScene", true);
                entity.AddComponent("UnloadSingleScene", true);
            }
            MultiSceneIconValueDescription value = entity.Get<MultiSceneIconValueDescription>(Engine.GetComponentIndex("IconValue"));
            Game172IconValueUpdater.ChangeEntityValue(Engine, entity, value);
        }
    }
}
