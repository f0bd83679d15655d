/*
 * Draws Game109 reel icon entities through the base RenderSystem. Update clears the per-frame
 * flags. The first ProcessEntity call of each frame then moves wild reel nodes by removing and
 * re-adding them in the static and animated icon nodes, but only while the wild reel provider is
 * enabled. After that, each visible entity may get its draw index back from a
 * PreviousDrawableIndex component. The entity is then drawn along exactly one of four paths:
 * static animation, blurred, static or animated. GetIconInfo turns an entity's draw id into
 * IconsInfo records, with draw orders taken from the injected calculator.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using reelengine.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game109
{
    internal class Game109RenderSystem : RenderSystem
    {
        private ServiceContainer _container;
        private bool _isUpdatedStatic;
        private bool _isUpdatedAnim;
        private bool _isAnimExists;
        /// <summary>
        /// Cached provider that is filled on the first access to WildReelProvider.
        /// </summary>
        private Game109WildReelProvider _wildReelProvider;
        protected Index _IconStopbehaviorDescriptionIndex;
        protected Index _iconStopbehaviorDescription;
        protected Index _previousDrawIndex;

        public Game109WildReelProvider WildReelProvider
        {
            get
            {
                // The container is asked again on each access until it returns a non-null
                // provider.
                if (_wildReelProvider == null)
                {
                    _wildReelProvider = _container.GetService<Game109WildReelProvider>();
                }
                return _wildReelProvider;
            }
        }

        public Game109RenderSystem(Engine engine,
                                   EntityCacheHolder entityCacheHolder,
                                   IIconModel iconModel,
                                   IIconsNode iconNode,
                                   IIconsNode animIconNode,
                                   IIconDrawOrderCalculator iconDrawOrderCalculator,
                                   ServiceContainer container)
            : base(engine,
                   entityCacheHolder,
                   iconModel,
                   iconNode,
                   animIconNode,
                   iconDrawOrderCalculator)
        {
            _container = container;
        }

        /// <summary>
        /// These indexes are only set when the filter is built, so ProcessEntity relies on this
        /// running before any entity is processed.
        /// </summary>
        protected override Index[] GetIndexesForFilter()
        {
            // Both stop-behaviour fields hold the index of the same component; ProcessEntity reads
            // only the second.
            _IconStopbehaviorDescriptionIndex = Engine.GetComponentIndex("IconStopbehaviorDescription");
            _iconStopbehaviorDescription = Engine.GetComponentIndex("IconStopbehaviorDescription");
            _previousDrawIndex = Engine.GetComponentIndex("PreviousDrawableIndex");
            return base.GetIndexesForFilter();
        }

        /// <summary>
        /// Clearing the flags makes the wild-reel reordering below run once per frame, on the first
        /// entity processed, whether or not that entity is visible.
        /// </summary>
        public override void Update(GameTime time)
        {
            _isUpdatedStatic = false;
            _isUpdatedAnim = false;
            _isAnimExists = false;

            base.Update(time);
        }

        protected override void ProcessEntity(Entity entity)
        {
            if (WildReelProvider.IsEnabled)
            {
                if (!_isUpdatedStatic)
                {
                    // Each visible static wild reel is removed and re-added once for every hidden
                    // animated wild reel, so with two hidden animated reels this happens twice.
                    foreach (var wildReel in WildReelProvider.WildReels)
                    {
                        if (wildReel.Icon.Visible)
                        {
                            foreach (var animWildReel in WildReelProvider.AnimWildReels)
                            {
                                if (!animWildReel.Icon.Visible)
                                {
                                    _iconNode.Remove(wildReel);
                                    _iconNode.Add(wildReel);
                                }
                            }
                        }
                    }
                    _isUpdatedStatic = true;
                }

                if (!_isUpdatedAnim)
                {
                    // This is the mirror of the static pass: visible animated wild reels are
                    // re-added to the animated icon node once for every hidden static wild reel.
                    foreach (var animWildReel in WildReelProvider.AnimWildReels)
                    {
                        if (animWildReel.Icon.Visible)
                        {
                            foreach (var wildReel in WildReelProvider.WildReels)
                            {
                                if (!wildReel.Icon.Visible)
                                {
                                    _animIconNode.Remove(animWildReel);
                                    _animIconNode.Add(animWildReel);
                                }
                            }
                        }
                    }
                    _isUpdatedAnim = true;
                }
            }

            // Invisible entities stop here, after the once-per-frame reordering has already had
            // its chance to run.
            if (!entity.Get<bool>(_visibleIndex))
                return;

            // The saved draw index is restored only when no stop-behaviour description is
            // attached. The component is then removed, so the restore happens once per save.
            if (entity.HasComponent<int>(_previousDrawIndex) && !entity.HasComponent<IconStopbehaviorDescription>(_iconStopbehaviorDescription))
            {
                entity.Set<int>(_drawIndex, entity.Get<int>(_previousDrawIndex));
                entity.RemoveComponent("PreviousDrawableIndex");
            }

            // A static animation flag takes precedence. Without one, and with no animation action,
            // the entity is drawn blurred when its speed is longer than 7.5 and blur is not
            // disabled. For example, speed (0, 8) has length 8 and is drawn blurred, while (0, 5)
            // is drawn static.
            if (entity.HasComponent<bool>(_staticAnimationIndex))
            {
                DrawStaticAnimationIcon(entity);
            }
            else if (!entity.HasComponent<AbstractAction>(_animationIndex))
            {
                if (entity.HasComponent<Vector2D>(_speedIndex)
                    && entity.Get<Vector2D>(_speedIndex).Length() > 7.5
                    && !entity.HasComponent<bool>(_disableBlureIconIndex))
                {
                    DrawBluredStaticIcons(entity);
                }
                else
                {
                    DrawStaticIcon(entity);
                }
            }
            else
            {
                DrawAnimIcon(entity);
            }
        }

        /// <summary>
        /// While an entity has any speed component, its position is cast to int, which truncates
        /// toward zero: (10.7, -3.2) becomes (10, -3).
        /// </summary>
        private Vector2D GetDrawablePos(Entity entity)
        {
            var pos = entity.Get<Vector2D>(_posIndex);
            return entity.HasComponent<Vector2D>(_speedIndex)
                 ? new Vector2D((int)pos.X, (int)pos.Y)
                 : pos;
        }

        /// <summary>
        /// Builds one IconsInfo for each node that getIcon returns for the entity's draw id. When
        /// getIcon returns null, the result is an empty list.
        /// </summary>
        private List<IconsInfo> GetIconInfo(Entity entity, System.Func<int, List<Node>> getIcon, bool isBlured)
        {
            var drawId = entity.Get<int>(_drawIndex);
            var result = new List<IconsInfo>();
            var icon = getIcon(drawId);
            if (icon != null)
            {
                foreach (var node in icon)
                {
                    var drwPos = GetDrawablePos(entity);
                    var reeli = entity.Get<int>(_reelIndex);
                    var linei = entity.Get<int>(_lineIndex);
                    var dri = entity.Get<int>(_drawIndex);
                    bool isSingleSpinning = entity.HasComponent<bool>(_singleSpinningIndex) && entity.Get<bool>(_singleSpinningIndex);
                    // An icon counts as static when it has no speed component or its vertical
                    // speed is exactly zero.
                    bool isStaticIcon = !entity.HasComponent<Vector2D>(_speedIndex) || entity.Get<Vector2D>(_speedIndex).Y == 0;
                    var info = new IconsInfo
                    {
                        Icon = node,
                        Position = drwPos,
                        LineIndex = linei,
                        ReelIndex = reeli,
                        IsSingleSpinning = isSingleSpinning,
                        DrawIndex = dri,
                        IsStaticIcon = isStaticIcon
                    };
                    // A null node is still added to the list, but its DrawOrder is left unset.
                    if (info.Icon != null)
                    {
                        // The position in the reel falls back to the line index when the entity
                        // has no positionInReel component.
                        var positionInReel = entity.HasComponent<int>(_positionInReelIndex)
                            ? entity.Get<int>(_positionInReelIndex)
                            : entity.Get<int>(_lineIndex);

                        // Top-layer icons get their order from GetTopIconDrawOrder; all others use
                        // GetIconDrawOrder.
                        if (entity.HasComponent<bool>(_topLayerIconIndex) && entity.Get<bool>(_topLayerIconIndex))
                        {
                            info.DrawOrder = _iconDrawOrderCalculator.GetTopIconDrawOrder(info.Icon, drawId, entity.Get<int>(_reelIndex), positionInReel);
                        }
                        else
                        {
                            info.DrawOrder = _iconDrawOrderCalculator.GetIconDrawOrder(info.Icon, drawId, entity.Get<int>(_reelIndex), positionInReel);
                        }

                    }

                    result.Add(info);
                }
            }

            return result;
        }
    }
}
