/*
 * Draws reel icons that carry a value description, pairing each description with a pooled scene
 * node taken from the scene cache. ProcessEntity routes visible entities to the animated or the
 * static icon node, and GetIconInfo builds the draw data with the value node on top. The
 * DirtyIconValue flag set at placement triggers a one-time write of the number text and state into
 * that node, which is then recorded on the entity as IconValueScene. Update returns pooled nodes
 * to the cache once no entity's IconValueScene points at them.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using Solrivex.Common.Util;
#region I10N
using Solrivex.Common.Services;
#endregion
using Pulse;
using reelengine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems
{
    class IconWithValuesRenderSystem : BaseSystem
    {
        protected Index _posIndex;
        protected Index _reelIndex;
        protected Index _visibleIndex;
        protected Index _animationIndex;
        protected Index _speedIndex;
        protected Index _staticAnimationIndex;
        protected Index _lineIndex;
        protected Index _iconValueDescriptionIndex;
        protected Index _iconValueSceneIndex;
        protected Index _dirtyIconValueIndex;
        protected Index _drawIndex;

        protected readonly IIconsNode _iconNode;
        protected readonly IIconsNode _animIconNode;
        protected SceneCache _sceneCache; //It should be used always from AoI
        protected readonly AbstractIconWithValuesProvider _iconWithValuesProvider;
        /// <summary>
        /// Maps each description to the node drawn for it. Lookups depend on IconValueDescription's
        /// equality, and an entry stays until Update finds no entity referencing its node.
        /// </summary>
        protected readonly Dictionary<IconValueDescription, Node> _usedValueNodesPool = new Dictionary<IconValueDescription, Node>();

        /// <param name="engine"></param>
        /// <param name="entityCacheHolder"></param>
        /// <param name="iconNode"></param>
        /// <param name="animIconNode"></param>
        /// <param name="sceneCache">should always be used from AoI</param>
        /// <param name="iconWithValuesProvider"></param>
        /// <param name="iconScenes"></param>
        public IconWithValuesRenderSystem(
            Engine engine,
            EntityCacheHolder entityCacheHolder,
            IIconsNode iconNode,
            IIconsNode animIconNode,
            SceneCache sceneCache,
            AbstractIconWithValuesProvider iconWithValuesProvider,
            List<string> iconScenes = null)
            : base(engine, entityCacheHolder)
        {
            _iconNode = iconNode;
            _animIconNode = animIconNode;
            _sceneCache = sceneCache;
            _iconWithValuesProvider = iconWithValuesProvider;

            if (iconScenes != null)
            {
                foreach (var scene in iconScenes)
                {
                    // Pre-creates ten instances of each listed scene in the cache. With two scene
                    // paths, that is twenty GenerateScene calls.
                    for (var i = 0; i < 10; i++)
                    {
                        _sceneCache.GenerateScene(scene);
                    }
                }
            }
        }

        /// <summary>
        /// Only position, reel and value description are filtered on. Visibility, line and drawable
        /// index are read in ProcessEntity and GetIconInfo without a presence check, so entities
        /// reaching those reads must carry them.
        /// </summary>
        protected override Index[] GetIndexesForFilter()
        {
            _posIndex = Engine.GetComponentIndex("Position");
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            _animationIndex = Engine.GetComponentIndex("DrawAnimation");
            _visibleIndex = Engine.GetComponentIndex("Visible");
            _speedIndex = Engine.GetComponentIndex("Speed");
            _staticAnimationIndex = Engine.GetComponentIndex("ShowStaticAnimation");
            _lineIndex = Engine.GetComponentIndex("LineIndex");
            _iconValueDescriptionIndex = Engine.GetComponentIndex("IconValueDescription");
            _iconValueSceneIndex = Engine.GetComponentIndex("IconValueScene");
            _dirtyIconValueIndex = Engine.GetComponentIndex("DirtyIconValue");
            _drawIndex = Engine.GetComponentIndex("DrawableIndex");
            return new[] { _posIndex, _reelIndex, _iconValueDescriptionIndex };
        }
        public override void Update(GameTime time)
        {
            // This is a hack to clear unused value nodes from the pool.
            var toRemove = new List<IconValueDescription>();

            // A pooled node counts as in use only if some entity's IconValueScene component is
            // that exact node. Otherwise it goes back to the cache under its description's scene
            // path and is unregistered from the provider.
            foreach (var usedscenes in _usedValueNodesPool.ToList())
            {
                if (!Entities.Array.Any(e => e.HasComponent<Node>(_iconValueSceneIndex) && e.Get<Node>(_iconValueSceneIndex) == usedscenes.Value))
                {
                    _sceneCache.PutScene(usedscenes.Key.ScenePath, usedscenes.Value);
                    _iconWithValuesProvider.UnregisterValueScene(usedscenes.Value);
                    toRemove.Add(usedscenes.Key);
                }
            }

            // Removals are collected during the scan and applied afterwards, so the pool is not
            // changed while its entries are being examined.
            foreach (var iconValueDescription in toRemove)
            {
                _usedValueNodesPool.Remove(iconValueDescription);
            }

            // Cleanup runs before the base update, so nodes released here can be handed out again
            // by GetValueNode in this same frame.
            base.Update(time);
        }

        protected override void ProcessEntity(Entity entity)
        {
            if (!entity.Get<bool>(_visibleIndex))
            {
                return;
            }

            // Entities flagged ShowStaticAnimation or carrying a DrawAnimation action go to the
            // animated icon node. The win-line provider in this document sets ShowStaticAnimation
            // after an icon's win animation finishes.
            if (entity.HasComponent<bool>(_staticAnimationIndex))
            {
                DrawAnimIcon(entity);
            }
            else if (entity.HasComponent<AbstractAction>(_animationIndex))
            {
                DrawAnimIcon(entity);
            }
            else
            {
                // Static icons whose speed length exceeds 7.5 are not drawn. A speed of (0, 8) has
                // length 8 and skips the draw, while (0, 5) draws.
                if (entity.HasComponent<Vector2D>(_speedIndex) && entity.Get<Vector2D>(_speedIndex).Length() > 7.5f)
                    return;

                DrawStaticIcon(entity);
            }
        }
        
        protected void DrawStaticIcon(Entity entity)
        {
            if (entity.HasComponent<IconValueDescription>(_iconValueDescriptionIndex))
            {
                var iconInfo = GetIconInfo(entity);

                _iconNode.Add(iconInfo);
                // The flag is removed before state is applied, so the text and state-machine
                // events are sent once per placement rather than every frame.
                if (entity.HasComponent<bool>(_dirtyIconValueIndex) && entity.Get<bool>(_dirtyIconValueIndex))
                {
                    entity.RemoveComponent("DirtyIconValue");
                    ApplyIconValueState(entity, iconInfo);
                }
            }
        }

        /// <summary>
        /// Required objects: icon and a component "icon value numeric representation",
        /// which knows where to find the virtual labels.        
        /// </summary>
        /// <param name="entity"></param>
        protected virtual void DrawAnimIcon(Entity entity)
        {
            if (entity.HasComponent<IconValueDescription>(_iconValueDescriptionIndex))
            {
                var iconInfo = GetIconInfo(entity);
                _animIconNode.Add(iconInfo);

                if (entity.HasComponent<bool>(_dirtyIconValueIndex) && entity.Get<bool>(_dirtyIconValueIndex))
                {
                    entity.RemoveComponent("DirtyIconValue");
                    ApplyIconValueState(entity, iconInfo);
                }
            }
        }

        /// <summary>
        /// Number text is written only when a text node id, a number and a node all exist. State is
        /// sent only when a state name and a state machine exist.
        /// </summary>
        protected virtual void ApplyIconValueState(Entity entity, IconsInfo iconInfo)
        {
            var icv = entity.Get<IconValueDescription>(_iconValueDescriptionIndex);

            // BitmapTextNode
            if (!string.IsNullOrEmpty(icv.ValueTextNodeId) && icv.NumberValue.HasValue && iconInfo.Icon != null)
            {
                var bmpTextNode = iconInfo.Icon.FindById<BitmapTextNode>(icv.ValueTextNodeId);
                if (bmpTextNode != null)
                {
                    bmpTextNode.Text = NumberFormatter.FormatLongCoins1K(icv.NumberValue.GetValueOrDefault());
                }
            }

            // StateMachine
            if (!string.IsNullOrEmpty(icv.State) && iconInfo.Icon != null && iconInfo.Icon.StateMachine != null)
            {
                // Sending default first means the target state is always entered from default, not
                // from whatever state the node was left in.
                iconInfo.Icon.StateMachine.SendEvent(new ParamEvent<string>("default"));
                iconInfo.Icon.StateMachine.SendEvent(new ParamEvent<string>(icv.State));
            }

            // Storing the node as IconValueScene is what keeps it in the pool during Update. Any
            // earlier value is removed before the new one is added.
            entity.RemoveComponent("IconValueScene");
            entity.AddComponent("IconValueScene", iconInfo.Icon);
        }

        /// <summary>
        /// The value node comes from the pool, so repeated frames reuse the same node for the same
        /// description.
        /// </summary>
        protected virtual IconsInfo GetIconInfo(Entity entity)
        {            
            var iconValueDescription = entity.Get<IconValueDescription>(_iconValueDescriptionIndex);
            Node iconNode = null;
            iconNode = GetValueNode(iconValueDescription);            

            // IsSingleSpinning needs the flag present and true. IsStaticIcon needs a Speed
            // component with zero vertical speed, so an entity without Speed counts as not static.
            var iconInfo = new IconsInfo
            {
                Icon = iconNode,
                Position = GetDrawablePos(entity),
                LineIndex = entity.Get<int>(_lineIndex),
                ReelIndex = entity.Get<int>(_reelIndex),
                DrawIndex = entity.Get<int>(_drawIndex),
                IsSingleSpinning = entity.HasComponent<bool>(Engine.GetComponentIndex("SingleSpinningIndex")) && entity.Get<bool>(Engine.GetComponentIndex("SingleSpinningIndex")),
                IsStaticIcon = entity.HasComponent<Vector2D>(Engine.GetComponentIndex("Speed")) && entity.Get<Vector2D>(Engine.GetComponentIndex("Speed")).Y == 0
            };

            if (iconInfo.Icon != null)
            {
                // DrawOrder is set only when a node was found; with no node the default order is
                // kept.
                iconInfo.DrawOrder = int.MaxValue; //always draw on top
            }

            return iconInfo;
        }
                
        /// <summary>
        /// Entities with a Speed component get coordinates truncated toward zero, so (10.7, 3.2)
        /// becomes (10, 3). Entities without Speed keep the exact position.
        /// </summary>
        protected Vector2D GetDrawablePos(Entity entity)
        {
            var pos = entity.Get<Vector2D>(_posIndex);
            return entity.HasComponent<Vector2D>(_speedIndex)
                ? new Vector2D((int) pos.X, (int) pos.Y)
                : pos;
        }
                
        /// <summary>
        /// Returns the pooled node for a known description; otherwise it takes a node from the
        /// cache, registers it with the provider and pools it. A null from the cache is returned
        /// without pooling, so the next call tries the cache again.
        /// </summary>
        protected virtual Node GetValueNode(IconValueDescription iconValueDescription)
        {           
            if (_usedValueNodesPool.ContainsKey(iconValueDescription))
            {
                return _usedValueNodesPool[iconValueDescription];
            }

            var valueNode = _sceneCache.GetScene(iconValueDescription.ScenePath);
            if (valueNode != null)
            {
                _iconWithValuesProvider.RegisterValueScene(valueNode);
                _usedValueNodesPool.Add(iconValueDescription, valueNode);
            }
            return valueNode;
        }
    }
}
