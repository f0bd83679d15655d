/*
 * Attaches and draws text values on reel icons for special symbol groups of type "SymbolPrice".
 * The provider keeps a description for every board cell: whenever it refreshes, every cell is
 * reset to an empty description, then filled from the groups of the spin response (SetIconPrice)
 * or of the current collapse round (on entering BeginCollapse). On entering Init, it draws the
 * values of the response's groups directly onto icons. Each update, the placement system asks the
 * provider for the description of an entity's reel and position and attaches it as an "IconValue"
 * component, falling back to a fake value for moving icons in a free-fall engine. The render
 * system then loads each icon's scene node and writes the description text into its bitmap text
 * nodes.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.Common.CollapseReelEngine;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Entities;
using Pulse.Events;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.GameComponents;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ReelEngine.GameStateMachine;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;



namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178.IconWithValues
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Runs on entities with reel, drawable, enumeration and relocation components, replacing their
    /// "IconValue" component with the value for their current placement.
    /// </summary>
    internal class Game178MultiSceneIconWithValuesPlacementSystem : BaseSystem
    {
        protected readonly MultiSceneIconWithValuesProvider _iconPriceComponent;
        protected IMultiSceneIconResourceProvider _iconResourceProvider;

        protected Index _reelIndex;
        protected Index _posInReelIndex;
        protected Index _drawableIdIndex;
        protected Index _enumerationIndex;
        private Index iconValueDescriptionIndex;

        protected Index IconValueDescriptionIndex
        {
            get { return iconValueDescriptionIndex; }
            set { iconValueDescriptionIndex = value; }
        }

        protected Index _relocatedFlagIndex;
        private readonly ReelsEngine _reelEngine;
        protected Index _speedFlagIndex;
        protected Index _accelerationFlagIndex;
        protected Index _iconNodeIndex;
        protected Index _iconWithValuesIndex;

        public Game178MultiSceneIconWithValuesPlacementSystem(ReelsEngine reelEngine,
            IMultiSceneIconResourceProvider iconResourceProvider,
            EntityCacheHolder entityCacheHolder,
            MultiSceneIconWithValuesProvider iconPriceComponent)
            : base(reelEngine.EntityEngine, entityCacheHolder)
        {
            _reelEngine = reelEngine;
            _iconPriceComponent = iconPriceComponent;
            _iconResourceProvider = iconResourceProvider;
        }

        /// <summary>
        /// Resolves and caches the component indexes; only the four returned form the filter, while
        /// Speed, PositionInReel and IconNode are looked up per entity as optional components.
        /// </summary>
        protected override Index[] GetIndexesForFilter()
        {
            _relocatedFlagIndex = Engine.GetComponentIndex("RelocatedFlag");
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            _drawableIdIndex = Engine.GetComponentIndex("DrawableIndex");
            _enumerationIndex = Engine.GetComponentIndex("EnumerationIndex");
            _speedFlagIndex = Engine.GetComponentIndex("Speed");
            _posInReelIndex = Engine.GetComponentIndex("PositionInReel");
            _iconNodeIndex = Engine.GetComponentIndex("IconNode");

            return new[]{
                _relocatedFlagIndex,
                _reelIndex,
                _drawableIdIndex,
                _enumerationIndex
            };
        }

        /// <summary>
        /// Returns the entity stored in the "FollowIcon" component, or null when the entity follows
        /// nothing.
        /// </summary>
        private Entity GetSourceEntity(Entity entity)
        {
            var index = Engine.GetComponentIndex("FollowIcon");
            var hasFollowingEntity = entity.HasComponent<Entity>(index);
            if (!hasFollowingEntity)
                return null;
            var followEntity = entity.Get<Entity>(index);
            return followEntity;
        }

        protected override void ProcessEntity(Entity entity)
        {
            // Drops any value attached earlier so the one chosen below matches the entity's
            // current reel, position and symbol.
            if (entity.HasComponent<MultiSceneIconValueDescription>(Engine.GetComponentIndex("IconValue")))
            {
                entity.RemoveComponent("IconValue");
            }

            int reelId = entity.Get<int>(_reelIndex);
            int drawId = entity.Get<int>(_drawableIdIndex);

            bool hasPos = entity.HasComponent<int>(_posInReelIndex);
            bool hasSpeeded = entity.HasComponent<Vector2D>(_speedFlagIndex);
            var entitySource = GetSourceEntity(entity);
            // An entity with drawable id 13 that follows another entity is switched to drawable 0
            // and gets no value.
            if (drawId == 13 && entitySource != null)
            {
                entity.Set(_drawableIdIndex, 0);
                return;
            }
            bool sourceHasPos = entitySource != null && entitySource.HasComponent<int>(_posInReelIndex);
            bool sourceHasSpeeded = entitySource != null && entitySource.HasComponent<Vector2D>(_speedFlagIndex);
            bool hasIconNode = entity.HasComponent<Node>(Engine.GetComponentIndex("IconNode"));
            // A real value for the entity's reel and position wins, and nothing further is
            // checked.
            if (hasPos)
            {
                int position = entity.Get<int>(_posInReelIndex);

                MultiSceneIconValueDescription value = _iconPriceComponent.GetValueDescription(reelId, position);
                if (value != null)
                {
                    entity.AddComponent("IconValue", value);
                    return;
                }
            }
            // Fallback for a free-fall engine outside a collapse: the entity or the one it follows
            // must have a position, or one of them must be moving (Speed) while the entity has an
            // icon node. The fake value is requested with position -1 and the entity's drawable
            // id.
            if (_reelEngine is FreeFallReelsEngineWithFollowEntitites 
                && !(_reelEngine as FreeFallReelsEngineWithFollowEntitites).IsCollapse
                && (sourceHasPos || hasPos || ((sourceHasSpeeded || hasSpeeded) && hasIconNode))
                )
            {
                MultiSceneIconValueDescription value = _iconPriceComponent.GetFakeValueDescription(reelId, -1, drawId);
                if (value != null)
                {
                    entity.AddComponent("IconValue", value);
                }
            }
        }
    }


    /// <summary>
    /// Feeds per-position value descriptions to the placement system and hands the render system
    /// initial values when the Init state is entered.
    /// </summary>
    internal class Game178ExtendedMultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        /// <summary>
        /// Only special symbol groups of this Type produce icon values; all other groups are
        /// ignored.
        /// </summary>
        private const string TargetSpecGroup = "SymbolPrice";

        private Game178MultiSceneIconWithValuesRenderSystem _renderSystem;

        public Game178ExtendedMultiSceneIconWithValuesProvider(ServiceContainer container) : base(container)
        {
            // Collapse rounds refresh the descriptions as BeginCollapse is entered; Init draws the
            // starting values straight onto icons.
            _gameStateMachine.BeginCollapseState.Entered += SetIconPriceOnCollapse;
            _gameStateMachine.Init.Entered += AddInitValuesToIcons;
        }

        /// <summary>
        /// The placement system runs one step after the engine's placement order and the render
        /// system one step before its render order, so values are attached between icon placement
        /// and rendering.
        /// </summary>
        protected override void CreateSystems()
        {
            var placemenentSystem = new Game178MultiSceneIconWithValuesPlacementSystem(ReelEngine, IconResourceProvider,
                ReelEngine.EntityCacheHolder, this)
            {
                UpdateOrder = ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder + 1
            };

            placemenentSystem.Register();
            // Kept in a field because AddInitValuesToIcons draws through it directly.
            _renderSystem = new Game178MultiSceneIconWithValuesRenderSystem(ReelEngine.EntityEngine,
                IconResourceProvider,
                ReelEngine.EntityCacheHolder,
                this,
                ReelEngine.AnimatedIconsOnPlacment, ReelEngine.AnimNameOnPlacment)
            {
                UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder - 1
            };
            _renderSystem.Register();
        }

        /// <summary>
        /// A multiplier of 0 gives an empty string, so every cell has a description whose text is
        /// "".
        /// </summary>
        protected MultiSceneIconValueDescriptionWithText GetEmptyDescription(int position)
        {
            return GetMultiplierDescription(position, 0);
        }

        protected MultiSceneIconValueDescriptionWithText GetMultiplierDescription(int position, int value)
        {
            // Invariant culture keeps the multiplier digits the same in every locale.
            return new MultiSceneIconValueDescriptionWithText(
                "icon_txt",
                value == 0 ? "" : value.ToString(CultureInfo.InvariantCulture),
                position,
                "default");
        }

        protected MultiSceneIconValueDescriptionWithText GetCreditDescription(int position, double value)
        {
            return new MultiSceneIconValueDescriptionWithText(
                "icon_txt",
                NumberFormatter.FormatLongCoins1K(value, false),
                position,
                "default");
        }

        /// <summary>
        /// Runs when Init is entered and bypasses the description table, drawing each group's value
        /// on the first entity at the group's first position. It does nothing when the response has
        /// no special symbol groups.
        /// </summary>
        private void AddInitValuesToIcons()
        {
            var spinResponse = _gameStateMachine.CurrentResponse;

            var specGroups = spinResponse.SpecialSymbolGroups;
            if (specGroups == null)
                return;
            foreach (var group in specGroups.Where(g => g.Type == TargetSpecGroup))
            {
                var position = group.FirstPosition;

                var description = GroupToDescription(group);
                var entityToSet = ReelEngine.IconAnimationHelper.GetEntities(position).FirstOrDefault();
                _renderSystem.DrawIconValue(entityToSet, description);
            }
        }

        /// <summary>
        /// "multiplier" and "Extra" subtypes show CollectCount; any other subtype shows
        /// TotalJackPotWin as credits. Missing values become 0, so a null CollectCount shows empty
        /// text and a CollectCount of 3 shows "3".
        /// </summary>
        private MultiSceneIconValueDescriptionWithText GroupToDescription(SpecialSymbolGroup group)
        {
            int boardPosition = group.FirstPosition;
            if (group.SubType == "multiplier" || group.SubType == "Extra")
            {
                return GetMultiplierDescription(boardPosition, group.CollectCount.GetValueOrDefault());
            }
            else
            {
                return GetCreditDescription(boardPosition, group.TotalJackPotWin.GetValueOrDefault());
            }
        }

        /// <summary>
        /// Resets every cell to empty, then overwrites the cells of the response's SymbolPrice
        /// groups. When two groups share a first position, the later group wins.
        /// </summary>
        protected override void SetIconPrice()
        {
            SetEmptyDescriptions();
            var spinResponse = _gameStateMachine.CurrentResponse;

            var specGroups = spinResponse.SpecialSymbolGroups;
            if (specGroups == null)
                return;
            foreach (var group in specGroups.Where(g => g.Type == TargetSpecGroup))
            {
                var position = group.FirstPosition;
                // Dictionary.Add throws on an existing key, so any old entry is removed first.
                if(_valueDescriptions.ContainsKey(position))
                {
                    _valueDescriptions.Remove(position);
                }
                _valueDescriptions.Add(position, GroupToDescription(group));
            }
        }

        /// <summary>
        /// Covers ReelCount times LineCount cells; a board of 6 reels and 5 lines resets positions
        /// 0 to 29. Any entries beyond that range are left unchanged.
        /// </summary>
        private void SetEmptyDescriptions()
        {
            var cellsCount = ReelEngine.ReelConfig.ReelCount*ReelEngine.ReelConfig.LineCount;
            for (int position = 0; position < cellsCount; position++)
            {
                if (_valueDescriptions.ContainsKey(position))
                    _valueDescriptions.Remove(position);
                _valueDescriptions.Add(position, GetEmptyDescription(position));
            }
        }

        /// <summary>
        /// Same reset-then-fill as SetIconPrice, but reads groups from the current collapse round.
        /// When the response carries no collapse data or the round has no groups, the board stays
        /// all empty.
        /// </summary>
        protected void SetIconPriceOnCollapse()
        {
            SetEmptyDescriptions();
            var spinResponse = _gameStateMachine.CurrentResponse;

            var additional = spinResponse.AdditionalData as InternalCollapsingSpecGroup;
            if (additional == null)
                return;
            var specGroups = additional.CurrentRound.SpecialSymbolGroups;
            if (specGroups == null)
                return;
            foreach (var group in specGroups.Where(g => g.Type == TargetSpecGroup))
            {
                var position = group.FirstPosition;
                if (_valueDescriptions.ContainsKey(position))
                {
                    _valueDescriptions.Remove(position);
                }
                _valueDescriptions.Add(position, GroupToDescription(group));
            }
        }
    }

    /// <summary>
    /// Draws the text of each entity's "IconValue" description into its icon scene, loading the
    /// icon's scene node the first time it is drawn.
    /// </summary>
    internal class Game178MultiSceneIconWithValuesRenderSystem : BaseSystem
    {
        protected Game178ExtendedMultiSceneIconWithValuesProvider _iconPriceComponent;
        protected Index _iconNodeIndex;
        private Index _ignoreAnimatedIconsIndex;

        protected IMultiSceneIconResourceProvider _iconResourceProvider;

        protected Index _drawIndex;
        protected Index _posIndex;
        protected Index _reelIndex;
        protected Index _positionInReelIndex;
        protected IEnumerable<int> _animatedIcons;
        protected string _animName;

        public Game178MultiSceneIconWithValuesRenderSystem(Engine engine,
            IMultiSceneIconResourceProvider iconResourceProvider,
            EntityCacheHolder entityCacheHolder,
            Game178ExtendedMultiSceneIconWithValuesProvider iconPriceComponent, IEnumerable<int> animatedIcons = null, string animName = null
            )
            : base(engine, entityCacheHolder)
        {
            _animatedIcons = animatedIcons;
            _animName = animName;
            _iconPriceComponent = iconPriceComponent;
            _iconResourceProvider = iconResourceProvider;
        }

        /// <summary>
        /// Only the drawable, position and reel indexes form the filter; the rest are cached for
        /// lookups inside DrawIconValue.
        /// </summary>
        protected override Index[] GetIndexesForFilter()
        {
            _drawIndex = Engine.GetComponentIndex("DrawableIndex");
            _posIndex = Engine.GetComponentIndex("Position");
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            _positionInReelIndex = Engine.GetComponentIndex("PositionInReel");
            _iconNodeIndex = Engine.GetComponentIndex("IconNode");
            _ignoreAnimatedIconsIndex = Engine.GetComponentIndex("IgnoreAnimatedIcons");
            return new[]{
                _drawIndex,
                 _posIndex,
                 _reelIndex
            };
        }


        /// <summary>
        /// On the first call for an entity, it takes the first node named "icon_" plus the drawable
        /// id and stores it as the entity's IconNode. It sends the animation event when the id is
        /// listed as animated and not ignored, then sets the load and unload flags so later calls
        /// skip this block. Every call then writes the description text into all bitmap text nodes
        /// carrying the description's text node id.
        /// </summary>
        public void DrawIconValue(Entity entity, MultiSceneIconValueDescription valueDescription)
        {
            if (!entity.HasComponent<bool>(Engine.GetComponentIndex("LoadSingleScene")))
            {
                int drawId = entity.Get<int>(_drawIndex);

                // The ignore flag counts only when the component exists and holds true.
                bool ignoreAnimatedIcons = entity.HasComponent<bool>(_ignoreAnimatedIconsIndex) && entity.Get<bool>(_ignoreAnimatedIconsIndex);

                bool isAnimatedIcon = !ignoreAnimatedIcons && _animatedIcons != null && _animatedIcons.Contains(drawId);
                Node mainNode = _iconResourceProvider.GetIconNodes(string.Format("icon_{0}", drawId))
                    .FirstOrDefault();
                entity.Set(_iconNodeIndex, mainNode);
                if (isAnimatedIcon)
                {
                    mainNode.StateMachine.SendEvent(new ParamEvent<string>(_animName));
                }

                entity.AddComponent("LoadSingleScene", true);
                entity.AddComponent("UnloadSingleScene", true);
            }

            // The node comes from the block above or from an earlier load; the scene is loaded
            // only while the LoadSingleScene flag is absent.
            var node = entity.Get<Node>(Engine.GetComponentIndex("IconNode"));
            var priceDescription = valueDescription as MultiSceneIconValueDescriptionWithText;
            // Descriptions that are not text descriptions, or have no text, leave the icon's text
            // nodes unchanged.
            if (priceDescription == null || !priceDescription.HasText)
                return;


            var priceNodeEnumerable = node.FindAllById<BitmapTextNode>(valueDescription.ValueTextNodeId);

            foreach (var priceNode in priceNodeEnumerable)
                priceNode.Text = priceDescription.Text;
        }

        /// <summary>
        /// Draws only entities that the placement system gave an "IconValue" component in this
        /// update.
        /// </summary>
        protected override void ProcessEntity(Entity entity)
        {
            var valueIndex = Engine.GetComponentIndex("IconValue");
            if (entity.HasComponent<MultiSceneIconValueDescription>(valueIndex))
            {
                var description = entity.Get<MultiSceneIconValueDescription>(valueIndex);

                DrawIconValue(entity, description);
            }
        }
    }
}
