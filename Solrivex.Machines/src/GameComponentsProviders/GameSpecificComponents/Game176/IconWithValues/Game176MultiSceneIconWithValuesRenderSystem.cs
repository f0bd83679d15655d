/*
 * Renders icon value text on reel entities. Each entity must have drawable, position and reel
 * index components, plus an IconValue description. On the first pass for such an entity, it takes
 * the icon's scene node from the resource provider, stores it as IconNode, and may start an
 * animation. It then flags the entity so the node is not loaded again. On every pass it writes the
 * formatted value into each bitmap text node matching the description's id. Text takes priority
 * over the number when present.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse.Entities;
using Pulse.Scene;
using Pulse.Events;
using reelengine.GameComponents;
using ReelEngine.EntitySystems;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using Solrivex.Common.Util;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.IconWithValues
{
    internal class Game176MultiSceneIconWithValuesRenderSystem : BaseSystem
    {
        /// <summary>
        /// Index under which the chosen icon scene node is stored on the entity.
        /// </summary>
        protected Index _iconNodeIndex;

        protected IMultiSceneIconResourceProvider _iconResourceProvider;

        protected Index _drawIndex;

        protected Index _posIndex;

        protected Index _reelIndex;

        protected Index _positionInReelIndex;

        protected Game176ExtendedMultiSceneIconWithValuesProvider _iconPriceComponent;
        
        /// <summary>
        /// Icon ids that get the _animName event when their scene is first attached; null disables
        /// this.
        /// </summary>
        protected IEnumerable<int> _animatedIcons;
        protected string _animName;

        public Game176MultiSceneIconWithValuesRenderSystem(Engine engine, IMultiSceneIconResourceProvider iconResourceProvider, EntityCacheHolder entityCacheHolder, Game176ExtendedMultiSceneIconWithValuesProvider iconPriceComponent, IEnumerable<int> animatedIcons = null, string animName = null) : base(engine, entityCacheHolder)
        {
            _animatedIcons = animatedIcons;
            _animName = animName;
            _iconPriceComponent = iconPriceComponent;
            _iconResourceProvider = iconResourceProvider;
        }

        protected override Index[] GetIndexesForFilter()
        {
            // Indexes are resolved here, where the base class builds its filter. Only the three
            // returned indexes decide which entities are processed.
            _drawIndex = Engine.GetComponentIndex("DrawableIndex");
            _posIndex = Engine.GetComponentIndex("Position");
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            _positionInReelIndex = Engine.GetComponentIndex("PositionInReel");
            _iconNodeIndex = Engine.GetComponentIndex("IconNode");

            return new[]
            {
                _drawIndex,
                _posIndex,
                _reelIndex
            };
        }

        protected override void ProcessEntity(Entity entity)
        {
            if (entity.HasComponent<MultiSceneIconValueDescription>(Engine.GetComponentIndex("IconValue")))
            {
                // LoadSingleScene marks that the node was already attached, so the lookup and
                // animation run once per entity.
                if (!entity.HasComponent<bool>(Engine.GetComponentIndex("LoadSingleScene")))
                {
                    var icon = entity.Get<int>(_drawIndex);
                    // The drawable value is the icon id; for example, 12 gives the key "icon_12".
                    // The first matching node is used.
                    var iconNode = _iconResourceProvider.GetIconNodes($"icon_{icon}").FirstOrDefault();

                    entity.Set(this._iconNodeIndex, iconNode);

                    if (_animatedIcons != null && _animatedIcons.Contains(icon))
                    {
                        // The animation event is sent only when the scene is first attached, not
                        // on later passes.
                        iconNode.StateMachine.SendEvent(new ParamEvent<string>(_animName));
                    }


                    entity.AddComponent("LoadSingleScene", true);
                    entity.AddComponent("UnloadSingleScene", true);
                }

                // Runs on every pass, so the text follows later changes to the description's
                // value.
                var description = entity.Get<MultiSceneIconValueDescription>(Engine.GetComponentIndex("IconValue"));
                var iconsNode = entity.Get<Node>(Engine.GetComponentIndex("IconNode"));
                var valueNodes = iconsNode.FindAllById<BitmapTextNode>(description.ValueTextNodeId);

                if (valueNodes != null && valueNodes.Any())
                {
                    // A null NumberValue is formatted as 0.
                    string formattedValue = NumberFormatter.FormatLongCoins1K(description.NumberValue??0);

                    if (description is MultiSceneIconValueDescriptionWithText descriptionWithText && descriptionWithText.HasText)
                    {
                        formattedValue = descriptionWithText.Text;
                    }

                    // Every node with the matching id gets the same string.
                    foreach (var textNode in valueNodes)
                    {
                        textNode.Text = formattedValue;
                    }
                }
            }
        }
    }
}
