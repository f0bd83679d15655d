/*
 * Renders Game101 icon values, passing null for the base render system's last constructor
 * argument. ProcessEntity ignores invisible entities. Entities without an animation component are
 * also skipped while they still carry the "ToRemoveIndex" flag set by
 * Game101IconWithValuesProvider. Every other visible entity is drawn through the animated icon
 * node. A pending dirty-value flag causes the draw index to be remapped, the flag to be removed
 * and the value state to be applied.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using Pulse;
using Pulse.Actions;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.GameComponents;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game101
{
    internal class Game101IconWithValuesRenderSystem : IconWithValuesRenderSystem
    {
        public Game101IconWithValuesRenderSystem(Engine engine, reelengine.GameComponents.EntityCacheHolder entityCacheHolder, IIconsNode iconNode, IIconsNode animIconNode, SceneCache sceneCache, AbstractIconWithValuesProvider iconWithValuesProvider)
            : base(engine, entityCacheHolder, iconNode, animIconNode, sceneCache, iconWithValuesProvider, null)
        {
        }
        
        protected override void ProcessEntity(Entity entity)
        {
            if (!entity.Get<bool>(_visibleIndex))
                return;
            
            // An entity with an animation is drawn even while flagged, so the flag only hides
            // entities that have no animation.
            if (!entity.HasComponent<AbstractAction>(_animationIndex))
            {
                if (entity.HasComponent<bool>(Engine.GetComponentIndex("ToRemoveIndex")))
                {
                    return;
                }

                DrawAnimIconWithCoin(entity);
            }
            else
            {
                DrawAnimIconWithCoin(entity);    
            }
        }
        
        /// <summary>
        /// Same steps as DrawAnimIconWithCoin, but it adds the icon info to the static icon node.
        /// </summary>
        protected void DrawStaticIconWithCoin(Entity entity)
        {
            IconsInfo iconsInfo = GetIconInfo(entity);

            _iconNode.Add(iconsInfo);
            // Both checks are needed: the flag may be missing, or present but false.
            if (entity.HasComponent<bool>(_dirtyIconValueIndex) && entity.Get<bool>(_dirtyIconValueIndex))
            {
                var draw = entity.Get<int>(_drawIndex);
                // Only indices 31 to 43 are shifted down by 30, e.g. 35 becomes 5; 30 and 44 stay
                // as they are.
                if (draw > 30 && draw < 44)
                {
                    entity.RemoveComponent("DrawableIndex");
                    entity.AddComponent<int>("DrawableIndex", draw - 30);
                }

                // Removing the flag means the value state is applied once per change, not on every
                // frame.
                entity.RemoveComponent("DirtyIconValue");
                ApplyIconValueState(entity, iconsInfo);
            }
        }
        
        protected void DrawAnimIconWithCoin(Entity entity)
        {
            IconsInfo iconsInfo = GetIconInfo(entity);

            _animIconNode.Add(iconsInfo);
            if (entity.HasComponent<bool>(_dirtyIconValueIndex) && entity.Get<bool>(_dirtyIconValueIndex))
            {
                var draw = entity.Get<int>(_drawIndex);
                // Same remapping as in DrawStaticIconWithCoin: for example, 43 becomes 13.
                if (draw > 30 && draw < 44)
                {
                    entity.RemoveComponent("DrawableIndex");
                    entity.AddComponent<int>("DrawableIndex", draw - 30);
                }

                entity.RemoveComponent("DirtyIconValue");
                ApplyIconValueState(entity, iconsInfo);
            }
        }
    }
}
