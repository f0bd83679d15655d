/*
 * Render system that restores an icon's saved draw index once its stop-behavior description is
 * gone. It then picks a drawing path: static animation, running animation, top layer, blurred when
 * moving fast, or plain static. The extra component indexes are resolved by name during filter
 * setup.
 */
using System;

using Pulse;
using Pulse.Actions;
using Pulse.Entities;

using ReelEngine.EntityComponents;
using ReelEngine.GameComponents;
using ReelEngine.EntitySystems;

using reelengine.GameComponents;

using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class RenderSystemWithStopbehaviors : RenderSystem
    {
        protected Index _IconStopbehaviorDescriptionIndex;
        protected Index _iconStopbehaviorDescription;
        protected Index _previousDrawIndex;

        public RenderSystemWithStopbehaviors(Engine engine, EntityCacheHolder entityCacheHolder, IIconModel iconModel,
            IIconsNode iconNode, IIconsNode animIconNode, IIconDrawOrderCalculator iconDrawOrderCalculator)
          : base(engine, entityCacheHolder, iconModel, iconNode, animIconNode, iconDrawOrderCalculator)
        {
 
        }

        protected override Index[] GetIndexesForFilter()
        {
            // These indexes are resolved when the base asks for filter indexes. Only the base's
            // own indexes are returned, so these components do not narrow which entities are
            // processed.
            _IconStopbehaviorDescriptionIndex = Engine.GetComponentIndex("IconStopbehaviorDescription");
            _iconStopbehaviorDescription = Engine.GetComponentIndex("IconStopbehaviorDescription");
            _previousDrawIndex = Engine.GetComponentIndex("PreviousDrawableIndex");
            return base.GetIndexesForFilter();
        }

        protected override void ProcessEntity(Entity entity)
        {
            // Invisible entities are skipped completely, including any draw-index restore.
            if (!entity.Get<bool>(_visibleIndex))
            {
                return;
            }

            // While a stop-behavior description is present, the saved index waits. Once the
            // description is gone, the draw index is restored and the saved component removed, so
            // the restore happens once.
            if(entity.HasComponent<Int32>(_previousDrawIndex) && !entity.HasComponent<IconStopbehaviorDescription>(_iconStopbehaviorDescription))
            {
                entity.Set(_drawIndex, entity.Get<Int32>(_previousDrawIndex));
                entity.RemoveComponent("PreviousDrawableIndex");
            }

            // The first matching branch decides the drawing path, so a static animation flag
            // outranks a running animation or the top-layer flag.
            if (entity.HasComponent<bool>(_staticAnimationIndex))
            {
                DrawStaticAnimationIcon(entity);
            }
            else if (entity.HasComponent<bool>(_staticAnimationIndex))
            {
                DrawStaticAnimationIcon(entity);
            }
            else if (entity.HasComponent<AbstractAction>(_animationIndex))
            {
                DrawAnimIcon(entity);
            }
            else if (entity.HasComponent<bool>(_topLayerIconIndex) && entity.Get<bool>(_topLayerIconIndex))
            {
                DrawTopIcon(entity);
            }
            else
            {
                // Blur depends on the speed vector's length. A speed of (0, 8) has length 8 and is
                // drawn blurred, while (0, 7.5) is not, and blur can be disabled per icon.
                if (entity.HasComponent<Vector2D>(_speedIndex) &&
                    entity.Get<Vector2D>(_speedIndex).Length() > 7.5 &&
                    !entity.HasComponent<bool>(_disableBlureIconIndex))
                {
                    DrawBluredStaticIcons(entity);
                }
                else
                {
                    DrawStaticIcon(entity);
                }
            }
        }
    }
}
