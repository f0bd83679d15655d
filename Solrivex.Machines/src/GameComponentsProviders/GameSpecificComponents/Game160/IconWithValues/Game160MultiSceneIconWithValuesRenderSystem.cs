/*
 * Renders the value labels on reel icons. The filter selects entities that have a drawable index,
 * position and reel index. For each such entity with an "IconValue" description, the system swaps
 * in the icon's scene node once and then, while "NeedUpdate" is true, writes the value or override
 * text into every matching bitmap text node and sends the description's state event. The provider
 * sets IconValue and NeedUpdate to true, and this system sets NeedUpdate back to false, so each
 * update request is drawn once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.GameComponents;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160.TotalWin;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160.IconWithValues
{
    class Game160MultiSceneIconWithValuesRenderSystem : BaseSystem
    {
        protected Index _iconNodeIndex;
        protected IMultiSceneIconResourceProvider _iconResourceProvider;
        protected Index _drawIndex;
        protected Index _posIndex;
        protected Index _reelIndex;
        protected Index _positionInReelIndex;
        protected Game160ExtendedMultiSceneIconWithValuesProvider _iconPriceComponent;

        protected IEnumerable<int> _animatedIcons;
        protected string _animName;

        public Game160MultiSceneIconWithValuesRenderSystem(Engine engine, IMultiSceneIconResourceProvider iconResourceProvider, EntityCacheHolder entityCacheHolder, 
            Game160ExtendedMultiSceneIconWithValuesProvider iconPriceComponent, 
            IEnumerable<int> animatedIcons = null, string animName = null) : base(engine, entityCacheHolder)
        {
            _animatedIcons = animatedIcons;
            _animName = animName;
            _iconPriceComponent = iconPriceComponent;
            _iconResourceProvider = iconResourceProvider;
        }

        /// <summary>
        /// Component indexes are looked up here and cached for ProcessEntity; only the three
        /// returned indexes form the filter.
        /// </summary>
        protected override Index[] GetIndexesForFilter()
        {
            _drawIndex = Engine.GetComponentIndex("DrawableIndex");
            _posIndex = Engine.GetComponentIndex("Position");
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            _positionInReelIndex = Engine.GetComponentIndex("PositionInReel");

            _iconNodeIndex = Engine.GetComponentIndex("IconNode");
            return new[] { _drawIndex, _posIndex, _reelIndex };
        }

        protected override void ProcessEntity(Entity entity)
        {
            if (entity.HasComponent<MultiSceneIconValueDescription>(Engine.GetComponentIndex("IconValue")))
            {
                // The "LoadSingleScene" marker makes the node swap happen once per entity. The
                // node comes from the name "icon_" plus the drawable index, so drawable 15 uses
                // "icon_15".
                if (!entity.HasComponent<bool>(Engine.GetComponentIndex("LoadSingleScene")))
                {
                    var draw = entity.Get<int>(_drawIndex);
                    var iconNode = _iconResourceProvider.GetIconNodes($"icon_{draw}").FirstOrDefault();
                    entity.Set<Node>(_iconNodeIndex, iconNode);

                    // Icons listed as animated get the configured animation event as soon as their
                    // node is set.
                    if (_animatedIcons != null && _animatedIcons.Contains(draw)) { iconNode.StateMachine.SendEvent(new ParamEvent<string>(_animName)); }

                    entity.AddComponent("LoadSingleScene", true);
                    entity.AddComponent("UnloadSingleScene", true);
                }
                var valueDescription = entity.Get<MultiSceneIconValueDescription>(Engine.GetComponentIndex("IconValue"));
                var iconNodeC = entity.Get<Node>(Engine.GetComponentIndex("IconNode"));
                var textNodes = iconNodeC.FindAllById<BitmapTextNode>(valueDescription.ValueTextNodeId);

                if (entity.HasComponent<bool>(Engine.GetComponentIndex("NeedUpdate")) &&
                    entity.Get<bool>(Engine.GetComponentIndex("NeedUpdate")))
                {

                    // The flag is cleared before the text is written, so later passes skip the
                    // text and state until the provider requests another update.
                    entity.AddComponent("NeedUpdate", false);
                    if (textNodes != null && textNodes.Any())
                    {
                        // A null number is formatted as 0, and a description carrying text
                        // replaces the formatted number.
                        var textV = NumberFormatter.FormatLongCoins1K(valueDescription.NumberValue.GetValueOrDefault(), false, 0);

                        if (valueDescription is MultiSceneIconValueDescriptionWithText &&
                            ((MultiSceneIconValueDescriptionWithText)valueDescription).HasText)
                        {
                            textV = ((MultiSceneIconValueDescriptionWithText)valueDescription).Text;
                        }
                        
                        foreach (var t in textNodes)
                        {
                            // Text that is exactly "0" is shown as an empty label.
                            if (textV == "0")
                                t.Text = "";
                            else
                                t.Text = textV;
                        }
                    }
                    // A blank state sends no event, so the icon stays in its current state.
                    if (!String.IsNullOrWhiteSpace(valueDescription.State))
                    {
                        iconNodeC.SendEventIfNeeded(valueDescription.State);
                    }
                }
            }
        }
    }
}
