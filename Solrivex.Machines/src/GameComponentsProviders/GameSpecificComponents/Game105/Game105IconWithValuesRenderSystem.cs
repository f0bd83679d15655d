/*
 * Renders icons that carry a number and a state, writing the formatted number into matching bitmap
 * text nodes and driving the icon's state machine. DrawAnimIcon acts only on entities with an
 * IconValueDescription: it queues the icon on the animated node, drops the DirtyIconValue marker
 * and then applies the animated state. Both apply methods set the text the same way and then send
 * different events, and both end by re-attaching the touched icon as the entity's IconValueScene
 * component.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.GameComponents;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game105
{
    internal class Game105IconWithValuesRenderSystem:IconWithValuesRenderSystem
    {
        public Game105IconWithValuesRenderSystem(Engine engine, EntityCacheHolder entityCacheHolder, IIconsNode iconNode, IIconsNode animIconNode, SceneCache sceneCache, AbstractIconWithValuesProvider iconWithValuesProvider) : base(engine, entityCacheHolder, iconNode, animIconNode, sceneCache, iconWithValuesProvider)
        {
        }

        protected override void DrawAnimIcon(Entity entity)
        {
            // Entities without a value description are skipped entirely, so they are neither
            // queued on the animated node nor cleared of their marker.
            if (entity.HasComponent<IconValueDescription>(_iconValueDescriptionIndex))
            {
                IconsInfo iconInfo = GetIconInfo(entity);
                _animIconNode.Add(iconInfo);
                entity.RemoveComponent("DirtyIconValue");
                ApplyAnimIconValueState(entity, iconInfo);
            }
        }
        
        protected override void ApplyIconValueState(Entity entity, IconsInfo iconInfo)
        {
            IconValueDescription description = entity.Get<IconValueDescription>(_iconValueDescriptionIndex);
            // Text is written only when a node id, a number and a loaded icon all exist, and every
            // bitmap text node sharing that id gets the same string.
            if (!string.IsNullOrEmpty(description.ValueTextNodeId) && description.NumberValue.HasValue && iconInfo.Icon !=null)
            {
                List<BitmapTextNode> textNodes = iconInfo.Icon.FindAllById<BitmapTextNode>(description.ValueTextNodeId);
                if (textNodes != null && textNodes.Any())
                {
                    foreach (BitmapTextNode textNode in textNodes)
                    {
                        textNode.Text = Solrivex.Common.Util.NumberFormatter.FormatLongCoins1K(description.NumberValue.GetValueOrDefault());
                    }
                }
            }

            if (!string.IsNullOrEmpty(description.State) && iconInfo.Icon !=null && iconInfo.Icon.StateMachine != null)
            {
                // The icon is returned to "default" before the requested state is sent, so the
                // final state does not depend on the one shown before.
                iconInfo.Icon.StateMachine.SendEvent(new ParamEvent<string>("default"));
                iconInfo.Icon.StateMachine.SendEvent(new ParamEvent<string>(description.State));
            }
            
            // Remove then add replaces any earlier IconValueScene value with this icon.
            entity.RemoveComponent("IconValueScene");
            entity.AddComponent("IconValueScene", iconInfo.Icon);
        }
        
        /// <summary>
        /// Called from DrawAnimIcon. A non-empty State only triggers the fixed "win_anim" event:
        /// there is no reset to default, and the State's own value is not sent.
        /// </summary>
        protected void ApplyAnimIconValueState(Entity entity, IconsInfo iconInfo)
        {
            IconValueDescription description = entity.Get<IconValueDescription>(_iconValueDescriptionIndex);
            if (!string.IsNullOrEmpty(description.ValueTextNodeId) && description.NumberValue.HasValue && iconInfo.Icon !=null)
            {
                List<BitmapTextNode> textNodes = iconInfo.Icon.FindAllById<BitmapTextNode>(description.ValueTextNodeId);
                if (textNodes != null && textNodes.Any())
                {
                    foreach (BitmapTextNode textNode in textNodes)
                    {
                        textNode.Text = Solrivex.Common.Util.NumberFormatter.FormatLongCoins1K(description.NumberValue.GetValueOrDefault());
                    }
                }
            }

            if (!string.IsNullOrEmpty(description.State) && iconInfo.Icon !=null && iconInfo.Icon.StateMachine != null)
            {
                iconInfo.Icon.StateMachine.SendEvent(new ParamEvent<string>("win_anim"));
            }
            
            entity.RemoveComponent("IconValueScene");
            entity.AddComponent("IconValueScene", iconInfo.Icon);
        }
    }
}
