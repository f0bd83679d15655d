/*
 * Draws each visible reel entity by turning it into IconsInfo records and adding them to an icon
 * node. Static and top-layer icons share the same path, and animated icons go to the animation
 * node. GetIconInfo resolves the scene node for the entity's draw index. It reuses the node cached
 * in the entity's "IconNode" component when that node's Id matches "icon_{index}". Otherwise it
 * fetches a node from the resource provider, stores it back on the entity and flags "NeedUpdate".
 * Each record gets a draw order from the calculator, using the reel index and a row derived from
 * the vertical position.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.GameComponents;

namespace ReelEngine.EntitySystems
{
    public class MultiSceneRenderSystem : RenderSystem
    {
        /// <summary>
        /// Resolved in GetIndexesForFilter but not added to the filter, so entities are processed
        /// whether or not they carry an IconNode component.
        /// </summary>
        protected Index _iconNodeIndex;
        protected readonly reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider _iconResourceProvider;
        protected readonly IIconEnumerator _iconEnumerator;
        private IReelsConfig _config;
        /// <summary>
        /// Optional; when null, no icon values are rendered.
        /// </summary>
        private reelengine.pcl.GameComponents.IIconValuesSystems _iconValuesSystems;

        public MultiSceneRenderSystem(Engine engine, reelengine.GameComponents.EntityCacheHolder entityCacheHolder,
            reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider iconResourceProvider, IIconModel iconModel,
            IIconsNode iconNode, IIconsNode animIconNode, IIconDrawOrderCalculator iconDrawOrderCalculator,
            IIconEnumerator iconEnumerator, IReelsConfig config, reelengine.pcl.GameComponents.IIconValuesSystems iconValuesSystems = null) :
            base(engine, entityCacheHolder, iconModel, iconNode, animIconNode, iconDrawOrderCalculator)
        {
            _iconResourceProvider = iconResourceProvider;
            _iconEnumerator = iconEnumerator;
            _config = config;
            _iconValuesSystems = iconValuesSystems;
        }

        /// <summary>
        /// The IconNode index must be looked up here, before filtering starts, because GetIconInfo
        /// reads it for every processed entity.
        /// </summary>
        protected override Index[] GetIndexesForFilter()
        {
            _iconNodeIndex = Engine.GetComponentIndex("IconNode");
            return base.GetIndexesForFilter();
        }

        protected override void ProcessEntity(Entity entity)
        {
            // Entities that are not visible draw nothing, but still reach the icon value rendering
            // below.
            if (entity.Get<bool>(_visibleIndex))
            {
                if (entity.HasComponent<bool>(_staticAnimationIndex))
                {
                    // The early return also skips RenderIconValue for static-animation entities.
                    DrawStaticAnimationIcon(entity);
                    return;
                }
                else if (entity.HasComponent<Pulse.Actions.AbstractAction>(_animationIndex))
                {
                    DrawAnimIcon(entity);
                }
                else if (entity.HasComponent<bool>(_topLayerIconIndex) && entity.Get<bool>(_topLayerIconIndex))
                {
                    DrawTopIcon(entity);
                }
                else
                    DrawStaticIcon(entity);
            }
            if (_iconValuesSystems != null)
            {
                _iconValuesSystems.RenderIconValue(entity);
            }
        }

        protected override void DrawStaticIcon(Entity entity)
        {
            var spriteInfos = GetIconInfo(entity);

            foreach (var spriteInfo in spriteInfos)
            {
                _iconNode.Add(spriteInfo);
            }
        }

        protected override void DrawAnimIcon(Entity entity)
        {
            var spriteInfos = GetIconInfo(entity);

            foreach (var spriteInfo in spriteInfos)
            {
                _animIconNode.Add(spriteInfo);
            }
        }

        /// <summary>
        /// Top-layer icons are added to the animation node, the same node DrawAnimIcon uses.
        /// </summary>
        protected override void DrawTopIcon(Entity entity)
        {
            var spriteInfos = GetIconInfo(entity);

            foreach (var spriteInfo in spriteInfos)
            {
                _animIconNode.Add(spriteInfo);
            }
        }

        /// <summary>
        /// Truncates toward zero whenever the entity has a Speed component, even a zero one; for
        /// example, (10.7, -3.2) becomes (10, -3). Entities without speed keep their fractional
        /// position.
        /// </summary>
        private Vector2D GetDrawablePos(Entity entity)
        {
            var position = entity.Get<Vector2D>(_posIndex);
            return entity.HasComponent<Vector2D>(_speedIndex) ? new Vector2D((int)position.X, (int)position.Y) : position;
        }

        /// <summary>
        /// Returns at most one record. It returns an empty list when no node is chosen, which
        /// happens for long icons whose index is not a multiple of 100. The entity's IconNode
        /// component is rewritten whenever the cached node does not match the current index.
        /// </summary>
        private List<IconsInfo> GetIconInfo(Entity entity)
        {
            var iconIndex = entity.Get<int>(_drawIndex);
            // A draw index of -1 is treated as icon 0, so it resolves to "icon_0".
            if (iconIndex == -1) iconIndex = 0;

            var iconInfos = new List<IconsInfo>();
            List<Node> iconInfo1 = null;
            if (entity.HasComponent<Node>(_iconNodeIndex) && entity.Get<Node>(_iconNodeIndex) != null)
            {
                // A cached node whose Id matches the current index is reused as is, with no
                // provider call.
                if ($"icon_{iconIndex}" == entity.Get<Node>(_iconNodeIndex).Id)
                    iconInfo1 = new List<Node> { entity.Get<Node>(_iconNodeIndex) };
                else
                {
                    // Marks that the entity's node is about to change. This happens even when the
                    // long-icon branch below ends up choosing no node.
                    entity.AddComponent("NeedUpdate", true);

                    reelengine.pcl.src.GameComponents.ILongIconEnumerator longIconEnumerator = _iconEnumerator as reelengine.pcl.src.GameComponents.ILongIconEnumerator;
                    if (longIconEnumerator != null)
                    {
                        // Ordinary icons always get a node; only long icons go through the
                        // multiple-of-100 test below.
                        if (!longIconEnumerator.IsLong(iconIndex))
                        {
                            var staticIconNodes = _iconResourceProvider.GetStaticIconNodes($"icon_{iconIndex}");
                            // With LoadSingleScene set, the node comes from GetIconNodes instead,
                            // and the entity's previous node is handed back to the provider
                            // through ReturnIcon.
                            if (entity.HasComponent<bool>(Engine.GetComponentIndex("LoadSingleScene")) && entity.Get<bool>(Engine.GetComponentIndex("LoadSingleScene")))
                            {
                                var icons = _iconResourceProvider.GetIconNodes($"icon_{iconIndex}");
                                // Only this branch guards against GetIconNodes returning null,
                                // which leaves the node null.
                                staticIconNodes = icons == null ? null : icons.FirstOrDefault();
                                _iconResourceProvider.ReturnIcon(new List<Node>(){ entity.Get<Node>(Engine.GetComponentIndex("IconNode"))});
                            }
                            entity.AddComponent("IconNode", staticIconNodes);
                            iconInfo1 = new List<Node>() { staticIconNodes };
                        }
                        else
                        {
                            // Only the long-icon indexes that are multiples of 100 get a node; for
                            // example, 300 is drawn and 301 is not. In that case iconInfo1 stays
                            // null and the old IconNode component is left in place.
                            if (iconIndex % 100 == 0)
                            {
                                var iconNodes = _iconResourceProvider.GetStaticIconNodes($"icon_{iconIndex}");
                                if (entity.HasComponent<bool>(Engine.GetComponentIndex("LoadSingleScene")) && entity.Get<bool>(Engine.GetComponentIndex("LoadSingleScene")))
                                {
                                    iconNodes = _iconResourceProvider.GetIconNodes($"icon_{iconIndex}").FirstOrDefault();
                                    _iconResourceProvider.ReturnIcon(new List<Node> { entity.Get<Node>(Engine.GetComponentIndex("IconNode")) });
                                }
                                entity.AddComponent("IconNode", iconNodes);

                                iconInfo1 = new List<Node>() { iconNodes };
                            }
                        }

                    }
                    else
                    {
                        var staticIconNodes = _iconResourceProvider.GetStaticIconNodes($"icon_{iconIndex}");
                        if (entity.HasComponent<bool>(Engine.GetComponentIndex("LoadSingleScene")) && entity.Get<bool>(Engine.GetComponentIndex("LoadSingleScene")))
                        {
                            staticIconNodes = _iconResourceProvider.GetIconNodes($"icon_{iconIndex}").FirstOrDefault();
                            _iconResourceProvider.ReturnIcon(new List<Node>() { entity.Get<Node>(Engine.GetComponentIndex("IconNode")) });
                        }
                        entity.AddComponent("IconNode", staticIconNodes);
                        iconInfo1 = new List<Node>() { staticIconNodes };
                    }
                }
            }
            else
            {
                // Same selection as above, for entities with no cached node. Here a
                // non-multiple-of-100 long icon is set to null explicitly.
                reelengine.pcl.src.GameComponents.ILongIconEnumerator longIconEnumerator = _iconEnumerator as reelengine.pcl.src.GameComponents.ILongIconEnumerator;
                if (longIconEnumerator != null)
                {
                    if (!longIconEnumerator.IsLong(iconIndex))
                    {
                        var iconNodes = _iconResourceProvider.GetStaticIconNodes($"icon_{iconIndex}");
                        if (entity.HasComponent<bool>(Engine.GetComponentIndex("LoadSingleScene")) && entity.Get<bool>(Engine.GetComponentIndex("LoadSingleScene")))
                        {
                            iconNodes = _iconResourceProvider.GetIconNodes($"icon_{iconIndex}").FirstOrDefault();
                            _iconResourceProvider.ReturnIcon(new List<Node>() { entity.Get<Node>(Engine.GetComponentIndex("IconNode")) });
                        }

                        entity.AddComponent("IconNode", iconNodes);
                        iconInfo1 = new List<Node>() { iconNodes };
                    }
                    else
                    {
                        if (iconIndex % 100 == 0)
                        {

                            var iconNodes = _iconResourceProvider.GetStaticIconNodes($"icon_{iconIndex}");
                            if (entity.HasComponent<bool>(Engine.GetComponentIndex("LoadSingleScene")) && entity.Get<bool>(Engine.GetComponentIndex("LoadSingleScene")))
                            {
                                iconNodes = _iconResourceProvider.GetIconNodes($"icon_{iconIndex}").FirstOrDefault();
                                _iconResourceProvider.ReturnIcon(new List<Node>() { entity.Get<Node>(Engine.GetComponentIndex("IconNode")) });
                            }
                            entity.AddComponent("IconNode", iconNodes);

                            iconInfo1 = new List<Node>() { iconNodes };
                        }
                        else
                            iconInfo1 = null;
                    }

                }
                else
                {
                    var iconNodes = _iconResourceProvider.GetStaticIconNodes($"icon_{iconIndex}");
                    if (entity.HasComponent<bool>(Engine.GetComponentIndex("LoadSingleScene")) && entity.Get<bool>(Engine.GetComponentIndex("LoadSingleScene")))
                    {
                        iconNodes = _iconResourceProvider.GetIconNodes($"icon_{iconIndex}").FirstOrDefault();
                        _iconResourceProvider.ReturnIcon(new List<Node>() { entity.Get<Node>(Engine.GetComponentIndex("IconNode")) });
                    }
                    entity.AddComponent("IconNode", iconNodes);
                    iconInfo1 = new List<Node>() { iconNodes };
                }
            }
            // The list holds a single node, so the loop body runs once.
            if (iconInfo1 != null)
            {
                foreach (var node in iconInfo1)
                {
                    var drawablePos = GetDrawablePos(entity);
                    var reelIndex = entity.Get<int>(_reelIndex);
                    var lineIndex = entity.Get<int>(_lineIndex);
                    var drawIndex = entity.Get<int>(_drawIndex);
                    var isSingleSpinning = entity.HasComponent<bool>(_singleSpinningIndex) && entity.Get<bool>(_singleSpinningIndex);
                    // An entity counts as static when it has no Speed component or when its
                    // vertical speed is zero; horizontal speed is ignored.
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
                    // A record with a null node is still added, but it keeps the default
                    // DrawOrder.
                    if (iconsInfo.Icon != null)
                    {
                        // The 0.05 offset lets a symbol sitting just above a row boundary count as
                        // that row. With a symbol height of 200, Y 390 gives floor(1.95 + 0.05) =
                        // 2, while Y 380 gives floor(1.95) = 1.
                        var hoistOffset = 0.05;

                        // Per-reel symbol sizes take precedence when configured.
                        var symbolHeight = _config.SymbolSizeByReel == null ? _config.SymbolSize.Y : _config.SymbolSizeByReel[reelIndex].Y;
                        var positionInReel = (int)System.Math.Floor((drawablePos.Y / symbolHeight) + hoistOffset);

                        // Only the presence of the top-layer component matters here, so a false
                        // value still uses the top-icon draw order.
                        if (entity.HasComponent<bool>(_topLayerIconIndex))
                        {
                            iconsInfo.DrawOrder = _iconDrawOrderCalculator.GetTopIconDrawOrder(iconsInfo.Icon, iconIndex, entity.Get<int>(_reelIndex), positionInReel);
                        }
                        else
                        {
                            iconsInfo.DrawOrder = _iconDrawOrderCalculator.GetIconDrawOrder(iconsInfo.Icon, iconIndex, entity.Get<int>(_reelIndex), positionInReel);
                        }
                    }
                    iconInfos.Add(iconsInfo);
                }
            }
            return iconInfos;
        }

    }
}
