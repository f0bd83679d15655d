/*
 * Draws reel icons that carry an icon stop behaviour description. It pulls a value scene for each
 * description from a scene cache and adds it to either the static or the animated icon layer. On a
 * dirty flag it applies the description's number text and state to that scene. Nodes in use are
 * pooled by description, and each update returns to the cache and unregisters any pooled node that
 * no entity still references through IconStopbehaviorScene. Once the icon re-enters "default", the
 * entity loses its description and scene, so a later update releases the node.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.GameComponents;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors.Systems
{
    internal class IconStopbehaviorRenderSystem : BaseSystem
    {
        protected Index _posIndex;
        protected Index _reelIndex;
        protected Index _visibleIndex;
        protected Index _animationIndex;
        protected Index _speedIndex;
        protected Index _staticAnimationIndex;
        protected Index _lineIndex;
        protected Index _IconStopbehaviorDescriptionIndex;
        protected Index _IconStopbehaviorSceneIndex;
        protected Index _dirtyIconStopbehaviorIndex;
        protected Index _drawIndex;

        protected readonly IIconsNode _iconNode;
        protected readonly IIconsNode _animIconNode;
        protected SceneCache _sceneCache;
        protected readonly AbstractIconStopbehaviorProvider _IconStopbehaviorProvider;
        /// <summary>
        /// Maps each description to the scene node drawn for it, so repeated frames reuse one node
        /// per description; lookups rely on the description type's equality.
        /// </summary>
        protected readonly Dictionary<IconStopbehaviorDescription, Node> _usedValueNodesPool = new Dictionary<IconStopbehaviorDescription, Node>();
        protected Index _previousDrawIndex;

        public IconStopbehaviorRenderSystem(Engine engine, EntityCacheHolder entityCacheHolder, IIconsNode iconNode, IIconsNode animIconNode, SceneCache sceneCache, AbstractIconStopbehaviorProvider IconStopbehaviorProvider, List<string> iconScenes = null) : base(engine, entityCacheHolder)
        {
            _iconNode = iconNode;
            _animIconNode = animIconNode;
            _sceneCache = sceneCache;
            _IconStopbehaviorProvider = IconStopbehaviorProvider;

            // Each listed scene path is generated five times up front, filling the cache before
            // the first draw.
            if (iconScenes != null)
            {
                foreach (string scene in iconScenes)
                    for (int i = 0; i < 5; i++)
                        _sceneCache.GenerateScene(scene);
            }
        }

        protected override Index[] GetIndexesForFilter()
        {
            _posIndex = Engine.GetComponentIndex("Position");
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            _animationIndex = Engine.GetComponentIndex("DrawAnimation");
            _visibleIndex = Engine.GetComponentIndex("Visible");
            _speedIndex = Engine.GetComponentIndex("Speed");
            _staticAnimationIndex = Engine.GetComponentIndex("ShowStaticAnimation");
            _lineIndex = Engine.GetComponentIndex("LineIndex");
            _IconStopbehaviorDescriptionIndex = Engine.GetComponentIndex("IconStopbehaviorDescription");
            _IconStopbehaviorSceneIndex = Engine.GetComponentIndex("IconStopbehaviorScene");
            _dirtyIconStopbehaviorIndex = Engine.GetComponentIndex("DirtyIconStopbehavior");
            _drawIndex = Engine.GetComponentIndex("DrawableIndex");
            _previousDrawIndex = Engine.GetComponentIndex("PreviousDrawableIndex");
            // Only Position, ReelIndex and IconStopbehaviorDescription filter entities; the other
            // indexes are resolved here for later lookups.
            return new[] {_posIndex, _reelIndex, _IconStopbehaviorDescriptionIndex};
        }

        public override void Update(GameTime time)
        {
            var usedValues = new List<IconStopbehaviorDescription>();
            // Keys to release are gathered first and removed afterwards, because removing from a
            // Dictionary while enumerating it throws. Each pooled node is checked against every
            // entity.
            foreach (var usedscenes in _usedValueNodesPool)
            {
                if (!Entities.Array.Any(e => e.HasComponent<Node>(_IconStopbehaviorSceneIndex) && e.Get<Node>(_IconStopbehaviorSceneIndex) == usedscenes.Value))
                {
                    _sceneCache.PutScene(usedscenes.Key.ScenePath, usedscenes.Value);
                    _IconStopbehaviorProvider.UnregisterValueScene(usedscenes.Value);
                    usedValues.Add(usedscenes.Key);
                }
            }

            foreach (var values in usedValues)
                _usedValueNodesPool.Remove(values);
            base.Update(time);
        }

        protected override void ProcessEntity(Entity entity)
        {
            if (!entity.Get<bool>(_visibleIndex)) return;
            if (entity.HasComponent<bool>(_staticAnimationIndex))
                DrawAnimIcon(entity);
            else if (!entity.HasComponent<AbstractAction>(_animationIndex))
            {
                // A moving entity without an animation is skipped while its speed vector is longer
                // than 7.5. For example, speed (0, 10) has length 10 and draws nothing, while (0,
                // 5) is drawn statically.
                if (entity.HasComponent<Vector2D>(_speedIndex) && entity.Get<Vector2D>(_speedIndex).Length() > 7.5)
                    return;
                DrawStaticIcon(entity);
            }
            else
                DrawAnimIcon(entity);
        }
        
        protected void DrawStaticIcon(Entity entity)
        { 
            if (!entity.HasComponent<IconStopbehaviorDescription>(_IconStopbehaviorDescriptionIndex)) return;
            var iconInfo = GetIconInfo(entity);

            _iconNode.Add(iconInfo);
            // Removing the flag before applying means the state is applied once each time the flag
            // is set, not on every frame.
            if (entity.HasComponent<bool>(_dirtyIconStopbehaviorIndex) && entity.Get<bool>(_dirtyIconStopbehaviorIndex))
            {
                entity.RemoveComponent("DirtyIconStopbehavior");
                ApplyIconStopbehaviorState(entity, iconInfo);
            }
        }

        protected virtual void DrawAnimIcon(Entity entity)
        {
            if (!entity.HasComponent<IconStopbehaviorDescription>(_IconStopbehaviorDescriptionIndex)) return;
            var iconInfo = GetIconInfo(entity);

            _animIconNode.Add(iconInfo);
            if (entity.HasComponent<bool>(_dirtyIconStopbehaviorIndex) && entity.Get<bool>(_dirtyIconStopbehaviorIndex))
            {
                entity.RemoveComponent("DirtyIconStopbehavior");
                ApplyIconStopbehaviorState(entity, iconInfo);
            }
        }

        protected virtual void ApplyIconStopbehaviorState(Entity entity, IconsInfo iconInfo)
        {
            var valueDescription = entity.Get<IconStopbehaviorDescription>(_IconStopbehaviorDescriptionIndex);
            // Text is set only when a node id and a number are given and the text node is found;
            // the number goes through the 1K coin formatter.
            if (!string.IsNullOrEmpty(valueDescription.ValueTextNodeId) && valueDescription.NumberValue.HasValue && iconInfo.Icon != null)
            {
                var valueTextNode = iconInfo.Icon.FindById<BitmapTextNode>(valueDescription.ValueTextNodeId);
                if (valueTextNode != null)
                    valueTextNode.Text = NumberFormatter.FormatLongCoins1K(valueDescription.NumberValue.GetValueOrDefault(), false, 0);
            }
            
            if (!string.IsNullOrEmpty(valueDescription.State) && iconInfo.Icon != null && iconInfo.Icon.StateMachine != null)
            {
                // The state id must exist in the icon's state machine; its original enter action
                // is kept so the wrapper can be undone.
                var stateAction = iconInfo.Icon.StateMachine.FindStateById(valueDescription.State).EnterAction;
                // The wrapper runs the original enter action in parallel with a 50 delay, after
                // which the drawable index is negated and its old value saved. For example, 4
                // becomes -4 with PreviousDrawableIndex 4, and the saved component blocks a second
                // negation.
                iconInfo.Icon.StateMachine.FindStateById(valueDescription.State).EnterAction = new ParallelAction(new SequenceAction(new EmptyIntervalAction(50), new FuncIntervalAction(() =>
                    {
                        if (!entity.HasComponent<int>(_previousDrawIndex))
                        {
                            entity.AddComponent("PreviousDrawableIndex", entity.Get<int>(_drawIndex));
                            entity.Set(_drawIndex, -entity.Get<int>(_drawIndex));
                        }
                    }, true)), stateAction);
                // Leaving the state puts the original enter action back.
                iconInfo.Icon.StateMachine.FindStateById(valueDescription.State).Exited += () =>
                    iconInfo.Icon.StateMachine.FindStateById(valueDescription.State).EnterAction = stateAction;
                // Sending "default" first and then the state makes the icon enter the state anew.
                iconInfo.Icon.StateMachine.SendEvent(new ParamEvent<string>("default"));
                iconInfo.Icon.StateMachine.SendEvent(new ParamEvent<string>(valueDescription.State));
                // Declared as null first so the lambda can unsubscribe itself by name.
                System.Action methodOfShowing = null;
                methodOfShowing = () =>
                {
                    // The drawable index is restored only when the description is already gone.
                    // The handler then removes the scene and description, lowers the provider's
                    // AnimationCounter by one and detaches itself.
                    if (entity.HasComponent<int>(_previousDrawIndex) && !entity.HasComponent<IconStopbehaviorDescription>(_IconStopbehaviorDescriptionIndex))
                    {
                        entity.Set(_drawIndex, entity.Get<int>(_previousDrawIndex));
                        entity.RemoveComponent("PreviousDrawableIndex");
                    }
                    entity.RemoveComponent("IconStopbehaviorScene");
                    entity.RemoveComponent("IconStopbehaviorDescription");
                    _IconStopbehaviorProvider.AnimationCounter--;
                    iconInfo.Icon.StateMachine.FindStateById("default").Entered -= methodOfShowing;
                };
                iconInfo.Icon.StateMachine.FindStateById("default").Entered += methodOfShowing;
            }
            // Replacing the scene component points the entity at the node drawn now, so Update
            // sees that node as in use and keeps it pooled.
            entity.RemoveComponent("IconStopbehaviorScene");
            entity.AddComponent<Node>("IconStopbehaviorScene", iconInfo.Icon);
        }
        
        protected virtual IconsInfo GetIconInfo(Entity entity)
        {
            var valueDescription = entity.Get<IconStopbehaviorDescription>(_IconStopbehaviorDescriptionIndex);
            Node node = null;

            node = GetValueNode(valueDescription);
            // IsStaticIcon is true only for entities that have a Speed whose Y is 0; entities
            // without Speed count as not static.
            var iconInfo = new IconsInfo
            {
                Icon = node, 
                Position = GetDrawablePos(entity),
                LineIndex = entity.Get<int>(_lineIndex),
                ReelIndex = entity.Get<int>(_reelIndex),
                DrawIndex = entity.Get<int>(_drawIndex),
                IsSingleSpinning = entity.HasComponent<bool>(Engine.GetComponentIndex("SingleSpinningIndex")) &&
                                   entity.Get<bool>(Engine.GetComponentIndex("SingleSpinningIndex")),
                IsStaticIcon = entity.HasComponent<Vector2D>(Engine.GetComponentIndex("Speed")) &&
                               entity.Get<Vector2D>(Engine.GetComponentIndex("Speed")).Y == 0
            };
            // A drawn value node gets the highest possible draw order.
            if (iconInfo.Icon != null)
                iconInfo.DrawOrder = int.MaxValue;

            return iconInfo;
        }

        protected Vector2D GetDrawablePos(Entity entity)
        {
            var iconPos = entity.Get<Vector2D>(_posIndex);
            // Entities with a Speed have their position truncated toward zero, so (10.7, -3.4)
            // becomes (10, -3); others keep the exact position.
            var drawPos = entity.HasComponent<Vector2D>(_speedIndex) ? new Vector2D((int)iconPos.X, (int)iconPos.Y) : iconPos;
            return drawPos;
        }

        protected virtual Node GetValueNode(IconStopbehaviorDescription IconStopbehaviorDescription)
        {
            // A pooled node is reused for the same description. On a cache miss the null result is
            // neither registered nor pooled, so no text or state is applied for that entity.
            if (_usedValueNodesPool.ContainsKey(IconStopbehaviorDescription))
                return _usedValueNodesPool[IconStopbehaviorDescription];
            
            var valueNode = _sceneCache.GetScene(IconStopbehaviorDescription.ScenePath);
            if (valueNode != null)
            {
                _IconStopbehaviorProvider.RegisterValueScene(valueNode);
                _usedValueNodesPool.Add(IconStopbehaviorDescription, valueNode);
            }

            return valueNode;
        }
    }
}
