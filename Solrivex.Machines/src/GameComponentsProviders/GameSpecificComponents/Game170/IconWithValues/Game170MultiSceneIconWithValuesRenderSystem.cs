/*
 * Renders Game170 icon values for entities that have a drawable index, position and reel index.
 * The first time such an entity carries an IconValue, it fetches the icon node named
 * "icon_{drawIndex}", optionally sends it the placement animation event, and marks the entity with
 * LoadSingleScene and UnloadSingleScene. On that and every later pass it hands the value
 * description to Game170IconValueUpdater.ChangeEntityValue.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.Api;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using reelengine.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.EntitySystems;
using Pulse.Events;
using Pulse.Entities;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.IconWithValues
{
    internal class Game170MultiSceneIconWithValuesRenderSystem : BaseSystem
    {
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;

        private Index _iconNodeIndex;
        private Index _drawIndex;
        private Index _posIndex;
        private Index _reelIndex;

        private readonly IEnumerable<int> _animatedIcons;
        private readonly string _animName;

        public Game170MultiSceneIconWithValuesRenderSystem(Engine engine,
            IMultiSceneIconResourceProvider iconResourceProvider, EntityCacheHolder entityCacheHolder, Game170ExtendedMultiSceneIconWithValuesProvider iconPriceComponent, IEnumerable<int> animatedIcons = null, string animName = null)
            : base(engine, entityCacheHolder)
        {
            _animatedIcons = animatedIcons;
            _animName = animName;
            _iconResourceProvider = iconResourceProvider;
        }

        /// <summary>
        /// Besides returning the filter, this caches the icon node index that ProcessEntity writes
        /// to; IconNode itself is not part of the filter.
        /// </summary>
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
            // LoadSingleScene marks entities whose node is already set, so the node lookup and
            // animation event are skipped on later passes.
            if (!entity.HasComponent<bool>(Engine.GetComponentIndex("LoadSingleScene")))
            {
                int drawIndex = entity.Get<int>(_drawIndex);
                Node iconNode = _iconResourceProvider.GetIconNodes(string.Format("icon_{0}", drawIndex)).FirstOrDefault();
                entity.Set(_iconNodeIndex, iconNode);
                // With no animated icon list, the event is never sent.
                if (_animatedIcons?.Contains(drawIndex) == true)
                {
                    iconNode.StateMachine.SendEvent(new ParamEvent<string>(_animName));
                }
                entity.AddComponent("LoadSingleScene", true);
                entity.AddComponent("UnloadSingleScene", true);
            }
            var ivd = entity.Get<MultiSceneIconValueDescription>(Engine.GetComponentIndex("IconValue"));
            // The value is pushed again on every pass, not just after the node is loaded.
            Game170IconValueUpdater.ChangeEntityValue(Engine, entity, ivd);
        }
    }
}
