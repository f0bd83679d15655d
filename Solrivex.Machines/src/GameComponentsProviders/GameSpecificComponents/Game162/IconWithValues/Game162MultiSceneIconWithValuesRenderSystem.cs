/*
 * Draws value labels on icon entities that carry an IconValue description and belong to the
 * multi-scene reels. GetIndexesForFilter resolves and caches the component indices, so it has to
 * run before ProcessEntity reads them. The first time an entity is processed, it gets an icon
 * scene node and optionally an animation event, and the LoadSingleScene flag then stops that setup
 * from repeating. On every pass, the formatted value is written into each matching bitmap text
 * node of the attached icon node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common;
using Solrivex.Common.Logging;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using reelengine.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game162.IconWithValues
{
    class Game162MultiSceneIconWithValuesRenderSystem : BaseSystem
    {
        protected Index _iconNodeIndex;

        protected IMultiSceneIconResourceProvider _iconResourceProvider;

        protected Index _drawIndex;
        protected Index _posIndex;
        protected Index _reelIndex;
        protected Index _positionInReelIndex;
        protected Game162ExtendedMultiSceneIconWithValuesProvider _iconPriceComponent;
        /// <summary>
        /// May be null, in which case no entity receives the animation event.
        /// </summary>
        protected IEnumerable<int> _animatedIcons;       
        protected string _animName;

        public Game162MultiSceneIconWithValuesRenderSystem(Engine engine, IMultiSceneIconResourceProvider iconResourceProvider, EntityCacheHolder entityCacheHolder, Game162ExtendedMultiSceneIconWithValuesProvider iconPriceComponent, IEnumerable<int> animatedIcons = null, string animName = null) : base(engine, entityCacheHolder)
        {
            _animatedIcons = animatedIcons;
            _animName = animName;
            _iconPriceComponent = iconPriceComponent;

            _iconResourceProvider = iconResourceProvider;
        }

        protected override Index[] GetIndexesForFilter()
        {
            _drawIndex = Engine.GetComponentIndex("DrawableIndex");
            _posIndex = Engine.GetComponentIndex("Position");
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            _positionInReelIndex = Engine.GetComponentIndex("PositionInReel");
            _iconNodeIndex = Engine.GetComponentIndex("IconNode");
            // Only entities that have drawable index, position and reel components reach
            // ProcessEntity.
            return new[] {_drawIndex, _posIndex, _reelIndex};
        }

        protected override void ProcessEntity(Entity entity)
        {
            if (entity.HasComponent<MultiSceneIconValueDescription>(Engine.GetComponentIndex("IconValue")))
            {
                // LoadSingleScene marks an entity whose icon node is already attached, so the
                // lookup and the animation event happen once per entity.
                if (!entity.HasComponent<bool>(Engine.GetComponentIndex("LoadSingleScene")))
                {
                    var id = entity.Get<int>(_drawIndex);
                    // Takes the first node registered for "icon_<id>"; for example, drawable id 7
                    // looks up "icon_7".
                    var iconNode =
                        _iconResourceProvider.GetIconNodes(string.Format("icon_{0}", id)).FirstOrDefault();
                    entity.Set(_iconNodeIndex, iconNode);
                    if (_animatedIcons != null && _animatedIcons.Contains(id))
                    {
                        iconNode.StateMachine.SendEvent(new ParamEvent<string>(_animName));
                    }

                    entity.AddComponent("LoadSingleScene", true);
                    entity.AddComponent("UnloadSingleScene", true);
                }

                var iconValueDescription =
                    entity.Get<MultiSceneIconValueDescription>(Engine.GetComponentIndex("IconValue"));


                var iconNode1 = entity.Get<Node>(Engine.GetComponentIndex("IconNode"));
                var valueTextNodes = iconNode1.FindAllById<BitmapTextNode>(iconValueDescription.ValueTextNodeId);
                if (valueTextNodes != null && valueTextNodes.Any())
                {
                    // A missing NumberValue is formatted as 0.
                    var text = Solrivex.Common.Util.NumberFormatter.FormatLongCoins1K(iconValueDescription.NumberValue.GetValueOrDefault(), false, 0);
                    // Text from a description that has it replaces the formatted number.
                    if(iconValueDescription is MultiSceneIconValueDescriptionWithText mid && mid.HasText)
                    {
                        text = mid.Text;
                    }
                    foreach (var valueTextNode in valueTextNodes)
                    {
                        // A text of "0" clears the label; any other text is shown with an X
                        // prefix, so "5" becomes "X5".
                        if(text == "0")
                            valueTextNode.Text =  "";
                        else
                         valueTextNode.Text =  "X" + text;
                    }
                }

            }
        }
    }
}
