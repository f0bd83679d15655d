/*
 * Every Update empties the static-icon layer and the animated-icon layer, and ProcessEntity then
 * picks one draw method for each visible entity that has a drawable index, a position and a reel
 * index. Each draw method hands GetIconInfo a lookup function that turns the drawable index into
 * scene nodes. GetIconInfo wraps each node in an IconsInfo carrying position, reel, line and a
 * draw order from the calculator, and the draw method adds the results to one of the two layers.
 * Component indexes other than the line index are only set once GetIndexesForFilter runs. The draw
 * methods are virtual, so a subclass can change where icons come from or which layer they go to.
 */
using System;
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using Pulse.Scene;
using ReelEngine.GameComponents;

namespace ReelEngine.EntitySystems
{
    /// <summary>
    /// Rebuilds both sprite layers every frame from the visible reel entities, picking the static,
    /// blurred, animated, top-layer or static-animation image for each.
    /// </summary>
    public class RenderSystem : BaseSystem
    {
        /// <summary>
        /// Index of the "DrawableIndex" component, the icon id passed to the lookup function and
        /// copied into each IconsInfo.
        /// </summary>
        protected Index _drawIndex;
        protected Index _posIndex;
        protected Index _reelIndex;
        protected Index _positionInReelIndex;
        protected Index _visibleIndex;
        protected Index _animationIndex;
        protected Index _speedIndex;
        protected Index _staticAnimationIndex;
        /// <summary>
        /// Index of a component holding a Func&lt;int, List&lt;Node&gt;&gt; that replaces the model
        /// lookup in DrawAnimIcon and DrawTopIcon.
        /// </summary>
        protected Index _animIconFunction;
        /// <summary>
        /// Only the presence of this component is checked, so any value turns blur off.
        /// </summary>
        protected Index _disableBlureIconIndex;
        protected Index _singleSpinningIndex;
        protected Index _topLayerIconIndex;

        protected readonly IIconModel _iconModel;
        /// <summary>
        /// Layer for static and blurred icons, cleared at the start of every Update.
        /// </summary>
        protected readonly IIconsNode _iconNode;
        /// <summary>
        /// Layer for animated, top-layer and static-animation icons, also cleared every Update.
        /// </summary>
        protected readonly IIconsNode _animIconNode;
        protected readonly Index _lineIndex;
        protected readonly IIconDrawOrderCalculator _iconDrawOrderCalculator;

        public RenderSystem(Engine engine, reelengine.GameComponents.EntityCacheHolder entityCacheHolder, IIconModel iconModel, IIconsNode iconNode, IIconsNode animIconNode, IIconDrawOrderCalculator iconDrawOrderCalculator)
            : base(engine, entityCacheHolder)
        {
            _iconModel = iconModel;
            _iconNode = iconNode;
            _animIconNode = animIconNode;
            // Resolved in the constructor, unlike the other indexes, because it is readonly.
            _lineIndex = Engine.GetComponentIndex("LineIndex");
            _iconDrawOrderCalculator = iconDrawOrderCalculator;
        }

        protected override Index[] GetIndexesForFilter()
        {
            _drawIndex = Engine.GetComponentIndex("DrawableIndex");
            _posIndex = Engine.GetComponentIndex("Position");
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            _positionInReelIndex = Engine.GetComponentIndex("PositionInReel");
            _animationIndex = Engine.GetComponentIndex("DrawAnimation");
            _visibleIndex = Engine.GetComponentIndex("Visible");
            _speedIndex = Engine.GetComponentIndex("Speed");
            _staticAnimationIndex = Engine.GetComponentIndex("ShowStaticAnimation");
            _animIconFunction = Engine.GetComponentIndex("AnimIconFunction");
            _disableBlureIconIndex = Engine.GetComponentIndex("DisableBlureIconIndex");
            _singleSpinningIndex = Engine.GetComponentIndex("SingleSpinningIndex");
            _topLayerIconIndex = Engine.GetComponentIndex("TopLayerIcon");
            // Visible is not in this filter, yet ProcessEntity reads it with Get on every entity
            // that passes.
            return new[] { _drawIndex, _posIndex, _reelIndex };
        }

        public override void Update(GameTime time)
        {
            // Both layers are emptied before processing so each frame only contains the sprites
            // added this update.
            if (_iconNode.Length > 0)
                _iconNode.Clear();
            if (_animIconNode.Length > 0)
                _animIconNode.Clear();
            base.Update(time);
        }

        protected override void ProcessEntity(Entity entity)
        {
            // Hidden entities return before any draw method, so they add nothing to either layer
            // this frame.
            if (!entity.Get<bool>(_visibleIndex)) return;

            // Branch order sets precedence: static animation wins over a running animation, which
            // wins over top layer, then blur.
            if (entity.HasComponent<bool>(_staticAnimationIndex))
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
            else if (entity.HasComponent<Vector2D>(_speedIndex) &&
                     entity.Get<Vector2D>(_speedIndex).Length() > 7.5 &&
                     !entity.HasComponent<bool>(_disableBlureIconIndex))
            {
                // Blur needs a Speed vector longer than 7.5, e.g. (0, 8) has length 8 and blurs
                // while (0, 7.5) does not. Animated, static-animation and top-layer entities never
                // blur because their branches come first.
                DrawBluredStaticIcons(entity);
            }
            else
            {
                DrawStaticIcon(entity);
            }
        }

        /// <summary>
        /// Uses the static image but draws it in the animation layer.
        /// </summary>
        protected virtual void DrawStaticAnimationIcon(Entity entity)
        {
            var spriteInfos = GetIconInfo(entity, _iconModel.GetStaticIcon);

            foreach (var spriteInfo in spriteInfos)
            {
                _animIconNode.Add(spriteInfo);
            }
        }

        private Vector2D GetDrawablePos(Entity entity)
        {
            var position = entity.Get<Vector2D>(_posIndex);
            // Only entities with a Speed component are truncated toward zero to whole pixels, e.g.
            // (12.7, -3.4) becomes (12, -3), and others keep fractional positions.
            return entity.HasComponent<Vector2D>(_speedIndex) ? new Vector2D((int)position.X, (int)position.Y) : position;
        }

        /// <summary>
        /// Default path for a visible entity with no animation, no top-layer flag and no blur,
        /// drawn in the static layer.
        /// </summary>
        protected virtual void DrawStaticIcon(Entity entity)
        {
            var spriteInfos = GetIconInfo(entity, _iconModel.GetStaticIcon);

            foreach (var spriteInfo in spriteInfos)
            {
                _iconNode.Add(spriteInfo);
            }
        }

        protected virtual void DrawBluredStaticIcons(Entity entity)
        {
            // Same as the static path except that the image comes from the model's blurred lookup.
            var spriteInfos = GetIconInfo(entity, _iconModel.GetBluredStaticIcon);

            foreach (var spriteInfo in spriteInfos)
            {
                _iconNode.Add(spriteInfo);
            }
        }

        /// <summary>
        /// Animated icons go to the animation layer so they stay separate from the static sprites.
        /// </summary>
        protected virtual void DrawAnimIcon(Entity entity)
        {
            // A per-entity "AnimIconFunction" overrides the model's animated icon lookup.
            Func<int, List<Node>> getIconFunc = entity.HasComponent<Func<int, List<Node>>>(_animIconFunction) ? entity.Get<Func<int, List<Node>>>(_animIconFunction) : _iconModel.GetAnimIcon;
            var spriteInfos = GetIconInfo(entity, getIconFunc);

            foreach (var spriteInfo in spriteInfos)
            {
                _animIconNode.Add(spriteInfo);
            }
        }

        protected virtual void DrawTopIcon(Entity entity)
        {
            // The same per-entity function also overrides the static image for top-layer icons.
            Func<int, List<Node>> getIconFunc = entity.HasComponent<Func<int, List<Node>>>(_animIconFunction) ? entity.Get<Func<int, List<Node>>>(_animIconFunction) : _iconModel.GetStaticIcon;
            var spriteInfos = GetIconInfo(entity, getIconFunc);

            foreach (var spriteInfo in spriteInfos)
            {
                _animIconNode.Add(spriteInfo);
            }
        }

        /// <summary>
        /// Calls the lookup once with the raw drawable index and builds one IconsInfo per returned
        /// node, each sharing the entity's position, reel, line and flags.
        /// </summary>
        private List<IconsInfo> GetIconInfo(Entity entity, Func<int, List<Node>> getIcon)
        {
            var iconIndex = entity.Get<int>(_drawIndex);

            var iconInfos = new List<IconsInfo>();

            // A null result from the lookup draws nothing.
            var nodes = getIcon.Invoke(iconIndex);
            if (nodes != null)
            {
                foreach (var node in nodes)
                {
                    var drawablePos = GetDrawablePos(entity);
                    var reelIndex = entity.Get<int>(_reelIndex);
                    var lineIndex = entity.Get<int>(_lineIndex);
                    var drawIndex = entity.Get<int>(_drawIndex);

                    var isSingleSpinning = entity.HasComponent<bool>(_singleSpinningIndex) && entity.Get<bool>(_singleSpinningIndex);
                    // Counts as static when there is no Speed or its Y part is zero, so a speed of
                    // (5, 0) still gives IsStaticIcon true.
                    var isStatic = !entity.HasComponent<Vector2D>(_speedIndex) || entity.Get<Vector2D>(_speedIndex).Y == 0;
                    var iconsInfo = new IconsInfo
                    {
                        Icon = node,
                        Position = drawablePos,
                        LineIndex = lineIndex,
                        ReelIndex = reelIndex,
                        IsSingleSpinning = isSingleSpinning,
                        DrawIndex = drawIndex,
                        IsStaticIcon = isStatic,
                    };
                    if (iconsInfo.Icon != null)
                    {
                        // Uses an explicit "PositionInReel" when present and otherwise falls back
                        // to the line index.
                        int positionInReel = entity.HasComponent<int>(_positionInReelIndex) ? entity.Get<int>(_positionInReelIndex) : entity.Get<int>(_lineIndex);

                        // The value must be true here, so a static-animation or animated entity
                        // with TopLayerIcon set to true also gets the top draw order, even though
                        // it was drawn through another method.
                        if (entity.HasComponent<bool>(_topLayerIconIndex) && entity.Get<bool>(_topLayerIconIndex))
                        {
                            iconsInfo.DrawOrder = _iconDrawOrderCalculator.GetTopIconDrawOrder(iconsInfo.Icon, iconIndex, entity.Get<int>(_reelIndex), positionInReel);
                        }
                        else
                        {
                            // The calculator gets the node, icon index, reel and row, and its
                            // result decides the sprite's place within its layer.
                            iconsInfo.DrawOrder = _iconDrawOrderCalculator.GetIconDrawOrder(iconsInfo.Icon, iconIndex, entity.Get<int>(_reelIndex), positionInReel);
                        }
                    }
                    // Entries with a null Icon are still added, just without a computed draw
                    // order.
                    iconInfos.Add(iconsInfo);
                }
            }

            return iconInfos;
        }
    }
}
