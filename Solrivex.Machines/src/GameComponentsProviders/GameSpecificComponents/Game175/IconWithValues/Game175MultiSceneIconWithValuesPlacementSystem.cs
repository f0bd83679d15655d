/*
 * Assigns value descriptions to icon entities the reel engine has just relocated and writes their
 * text into the icon's scene node. Entities not flagged relocated, or still carrying an
 * AccelerationInterpolate component, are skipped. Any old IconValue is removed; an entity with a
 * PositionInReel then gets the provider's stored description for its reel and position, falling
 * back to a placeholder, while one without it but with Speed gets only a placeholder. On the
 * stored-description and Speed paths, a description with a state and an existing IconNode switches
 * the iconText node to that state and updates its text nodes.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game175.IconWithValues
{
    using System.Linq;

    using Solrivex.Common.Util;
    using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;

    using Pulse.Entities;
    using Pulse.Fsm;
    using Pulse.Scene;

    using reelengine.GameComponents;
    using reelengine.pcl.src.DefaultGame.GameComponentsProviders;

    using ReelEngine.EntityComponents;
    using ReelEngine.EntitySystems;

    internal class Game175MultiSceneIconWithValuesPlacementSystem : BaseSystem
    {
        protected IMultiSceneIconResourceProvider _iconResourceProvider;

        protected Index _reelIndex;

        protected Index _posInReelIndex;

        protected Index _drawableIdIndex;

        protected Index _enumerationIndex;

        protected Index _iconValueDescriptionIndex;

        protected Index _relocatedFlagIndex;

        protected Index _speedFlagIndex;

        protected Index _accelerationFlagIndex;

        protected Index _iconNodeIndex;

        protected Index _iconWithValuesIndex;

        /// <summary>
        /// Provider that supplies stored and placeholder descriptions; it is the provider that
        /// creates and registers this system.
        /// </summary>
        protected readonly MultiSceneIconWithValuesProvider _iconPriceComponent;

        public Game175MultiSceneIconWithValuesPlacementSystem(
            Engine engine,
            IMultiSceneIconResourceProvider iconResourceProvider,
            EntityCacheHolder entityCacheHolder,
            MultiSceneIconWithValuesProvider iconPriceComponent)
            : base(engine, entityCacheHolder)
        {
            _iconPriceComponent = iconPriceComponent;
            _iconResourceProvider = iconResourceProvider;
        }

        /// <summary>
        /// Fills the index fields as a side effect, so ProcessEntity relies on this having run;
        /// only the four returned indices decide which entities are processed, the rest serve
        /// optional checks.
        /// </summary>
        protected override Index[] GetIndexesForFilter()
        {
            _relocatedFlagIndex = Engine.GetComponentIndex("RelocatedFlag");
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            _drawableIdIndex = Engine.GetComponentIndex("DrawableIndex");
            _enumerationIndex = Engine.GetComponentIndex("EnumerationIndex");
            _speedFlagIndex = Engine.GetComponentIndex("Speed");
            _accelerationFlagIndex = Engine.GetComponentIndex("AccelerationInterpolate");
            _posInReelIndex = Engine.GetComponentIndex("PositionInReel");
            _iconNodeIndex = Engine.GetComponentIndex("IconNode");

            return new[] { _relocatedFlagIndex, _reelIndex, _drawableIdIndex, _enumerationIndex };
        }

        protected override void ProcessEntity(Entity entity)
        {
            var isRelocated = entity.Get<int>(_relocatedFlagIndex);
            
            // A relocated flag of 0 means the entity was not moved; entities with the
            // AccelerationInterpolate component are skipped while it is present.
            if (isRelocated == 0 || entity.HasComponent<SpeedInterpolation>(_accelerationFlagIndex))
            {
                return;
            }

            // Clearing first means an entity that gets no new description carries no stale value
            // from its previous position.
            if (entity.HasComponent<MultiSceneIconValueDescription>(Engine.GetComponentIndex("IconValue")))
            {
                entity.RemoveComponent("IconValue");
            }

            var reelNumber = entity.Get<int>(_reelIndex);

            if (entity.HasComponent<int>(_posInReelIndex))
            {
                int posInReel = entity.Get<int>(_posInReelIndex);
                // Stored description keyed by reel and position in reel; null means the provider
                // has none for this cell.
                MultiSceneIconValueDescription iconValueDescription = _iconPriceComponent.GetValueDescription(reelNumber, posInReel);
                if (iconValueDescription != null)
                {
                    entity.AddComponent("IconValue", iconValueDescription);
                    entity.AddComponent("NeedUpdate", true);

                    if (!string.IsNullOrEmpty(iconValueDescription.State))
                    {
                        if (entity.HasComponent<Node>(Engine.GetComponentIndex("IconNode")))
                        {
                            Node iconNode = entity.Get<Node>(Engine.GetComponentIndex("IconNode"));
                            iconNode.FindById("iconText").StateMachine.SwitchToState(iconValueDescription.State);
                            this.SetText(iconNode, iconValueDescription);
                        }
                    }
                }
                else
                {
                    var drawId = entity.Get<int>(_drawableIdIndex);
                    // Passes -1 as the line rather than posInReel, and unlike the other paths no
                    // node state or text is applied here.
                    MultiSceneIconValueDescription fakeValueDescription = _iconPriceComponent.GetFakeValueDescription(reelNumber, -1, drawId);

                    if (fakeValueDescription != null)
                    {
                        entity.AddComponent("IconValue", fakeValueDescription);
                        entity.AddComponent("NeedUpdate", true);
                    }
                }
            }
            else
            {
                // Without PositionInReel, only entities that have a Speed component get a
                // placeholder; others are left with no IconValue.
                if (entity.HasComponent<Pulse.Vector2D>(_speedFlagIndex))
                {
                    var drawId = entity.Get<int>(_drawableIdIndex);

                    if (entity.HasComponent<Node>(Engine.GetComponentIndex("IconNode")))
                    {
                        MultiSceneIconValueDescription iconValueDescription2 = _iconPriceComponent.GetFakeValueDescription(reelNumber, -1, drawId);

                        // The IconNode check above ensures the node read below exists before its
                        // state and text are changed.
                        if (iconValueDescription2 != null)
                        {
                            entity.AddComponent("IconValue", iconValueDescription2);
                            entity.AddComponent("NeedUpdate", true);

                            if (!string.IsNullOrEmpty(iconValueDescription2.State))
                            {
                                var node = entity.Get<Node>(Engine.GetComponentIndex("IconNode"));
                                node.FindById("iconText").StateMachine.SwitchToState(iconValueDescription2.State);
                                this.SetText(node, iconValueDescription2);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the formatted value into every text node whose id matches the description's
        /// ValueTextNodeId; nothing happens when no such node is found.
        /// </summary>
        private void SetText(Node node, MultiSceneIconValueDescription description)
        {
            var textNodes = node.FindAllById<BitmapTextNode>(description.ValueTextNodeId);

            if (textNodes != null && textNodes.Any())
            {
                // A null NumberValue is formatted as 0; a text-carrying description with HasText
                // replaces the formatted number entirely.
                string text = NumberFormatter.FormatLongCoins1K(description.NumberValue.GetValueOrDefault());

                if (description is MultiSceneIconValueDescriptionWithText tdescription && tdescription.HasText)
                {
                    text = tdescription.Text;
                }

                foreach (var textNode in textNodes)
                {
                    // A result of exactly "0" is shown as empty text, so zero-valued icons display
                    // no label.
                    if (text == "0") textNode.Text = ""; else textNode.Text = text;
                }
            }
        }
    }
}
