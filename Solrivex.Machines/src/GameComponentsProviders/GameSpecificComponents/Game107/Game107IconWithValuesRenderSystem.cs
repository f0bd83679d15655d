/*
 * Draws value-carrying icons for game 107, and only for draw indexes 13, 14 and -13. Value scenes
 * are taken from a scene cache and registered with the value provider. They are kept in
 * _usedValueNodesPool, keyed by a description whose scene path depends on the draw index. Each
 * Update returns to the cache, and unregisters, every pooled scene that no entity holds any more,
 * then runs the base update. After an icon's value text and state are applied, its scene is stored
 * on the entity as IconValueScene, so later passes reuse it instead of looking it up again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponents;



using reelengine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game107
{
    internal class Game107IconWithValuesRenderSystem : IconWithValuesRenderSystem
    {
        public Game107IconWithValuesRenderSystem(Engine engine, EntityCacheHolder entityCacheHolder, IIconsNode iconNode, IIconsNode animIconNode, SceneCache sceneCache, AbstractIconWithValuesProvider iconWithValuesProvider, List<string> iconScenes = null) : base(engine, entityCacheHolder, iconNode, animIconNode, sceneCache, iconWithValuesProvider, iconScenes)
        {
        }

        public override void Update(GameTime time)
        {
            // Keys are gathered first and removed in a second loop, because removing entries from
            // a dictionary while looping over it with foreach throws.
            List<IconValueDescription> keysToRemove = new List<IconValueDescription>();

            foreach (var usedScenes in _usedValueNodesPool)
            {
                // Each pooled scene is checked against every entity's IconValueScene component. A
                // scene that no entity holds is returned to the cache under its description's
                // path.
                if(!Entities.Array.Any(e=>e.HasComponent<Node>(_iconValueSceneIndex) && e.Get<Node>(_iconValueSceneIndex) == usedScenes.Value))
                {
                    _sceneCache.PutScene(usedScenes.Key.ScenePath, usedScenes.Value);
                    _iconWithValuesProvider.UnregisterValueScene(usedScenes.Value);
                    keysToRemove.Add(usedScenes.Key);
                }
            }

            foreach (var key in keysToRemove)
            {
                _usedValueNodesPool.Remove(key);
            }

            base.Update(time);
        }

        protected override void ApplyIconValueState(Entity entity, IconsInfo iconInfo)
        {
            var iconValueDescription = entity.Get<IconValueDescription>(_iconValueDescriptionIndex);
            // Text is set only when the description names a text node and has a number. Every text
            // node with that id in the icon gets the same formatted value.
            if (!string.IsNullOrEmpty(iconValueDescription.ValueTextNodeId) && iconValueDescription.NumberValue != null && iconInfo.Icon != null)
            {
                List<BitmapTextNode> textNodes = iconInfo.Icon.FindAllById<BitmapTextNode>(iconValueDescription.ValueTextNodeId);
                if (textNodes != null && textNodes.Any())
                {
                    foreach (var node in textNodes)
                    {
                        node.Text = NumberFormatter.FormatLongCoins1K(iconValueDescription.NumberValue.GetValueOrDefault(), false);
                    }
                }
            }

            if (!string.IsNullOrEmpty(iconValueDescription.State) && iconInfo.Icon != null && iconInfo.Icon.StateMachine != null)
            {
                // A draw index of 0 or below is treated as 13. For example, -13 sends the event
                // "State_13", where State is the description's state.
                int drawIndex = entity.Get<int>(_drawIndex) > 0 ? entity.Get<int>(_drawIndex) : 13;
                // For draw index 14 no "default" event is sent first, so only "State_14" reaches
                // the state machine. Every other index resets to "default" and then sends State
                // plus "_" plus the index.
                switch (drawIndex)
                {
                    case 14:
                        break;
                    default:
                        iconInfo.Icon.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        break;
                }

                iconInfo.Icon.StateMachine.SendEvent(new ParamEvent<string>(iconValueDescription.State + "_" + drawIndex));
            }

            // Replaces any earlier IconValueScene component with the node just drawn. GetIconInfo
            // then takes it from the entity on the next pass.
            entity.RemoveComponent("IconValueScene");
            entity.AddComponent("IconValueScene", iconInfo.Icon);
        }

        protected override IconsInfo GetIconInfo(Entity entity)
        {
            var iconValueDescription = entity.Get<IconValueDescription>(_iconValueDescriptionIndex);
            Node valueNode = null;
            // A scene already attached to the entity is used before the pool or cache is
            // consulted.
            if (entity.HasComponent<Node>(_iconValueSceneIndex))
            {
                valueNode = entity.Get<Node>(_iconValueSceneIndex);
            }
            else
            {
                valueNode = GetValueNodeByIconId(iconValueDescription, entity);
            }

            // An icon counts as static when it has no Speed component or its vertical speed is
            // zero. It counts as single-spinning only when that component exists and is true.
            IconsInfo icInfo = new IconsInfo()
            {
                Icon = valueNode,
                Position = GetDrawablePos(entity),
                LineIndex = entity.Get<int>(_lineIndex),
                ReelIndex = entity.Get<int>(_reelIndex),
                DrawIndex = entity.Get<int>(_drawIndex),
                IsSingleSpinning = entity.HasComponent<bool>(Engine.GetComponentIndex("SingleSpinningIndex")) && entity.Get<bool>(Engine.GetComponentIndex("SingleSpinningIndex")),
                IsStaticIcon = !entity.HasComponent<Vector2D>(Engine.GetComponentIndex("Speed")) || entity.Get<Vector2D>(Engine.GetComponentIndex("Speed")).Y == 0
            };
            // A found value node gets the highest possible draw order.
            if (icInfo.Icon != null)
            {
                icInfo.DrawOrder = int.MaxValue;
            }
            return icInfo;
        }

        private Node GetValueNodeByIconId(IconValueDescription iconValueDescription, Entity entity)
        {
            string path = null;
            var drawIndex = entity.Get<int>(_drawIndex);
            // Draw indexes 13, 14 and -13 use the description's ScenePath with "win.scene"
            // appended, so ScenePath serves as a prefix there. All other indexes use ScenePath as
            // it is.
            switch (drawIndex)
            {
                case 13:
                case 14:
                case -13:
                    path = iconValueDescription.ScenePath + "win.scene";
                    break;
                default:
                    path = iconValueDescription.ScenePath;
                    break;
            }

            // The pool key is a copy of the description with the chosen path. The same description
            // therefore keys the win scene and the plain scene separately.
            IconValueDescription newValueDescription = new IconValueDescription(path, iconValueDescription.ValueTextNodeId, iconValueDescription.NumberValue, iconValueDescription.PositionOnReels, iconValueDescription.State);
            if (_usedValueNodesPool.ContainsKey(newValueDescription))
            {
                return _usedValueNodesPool[newValueDescription];
            }

            Node scene = _sceneCache.GetScene(newValueDescription.ScenePath);
            // A scene is registered and pooled only when the cache returns one. Otherwise null is
            // returned and nothing is pooled.
            if (scene != null)
            {
                _iconWithValuesProvider.RegisterValueScene(scene);
                _usedValueNodesPool.Add(newValueDescription, scene);
            }

            return scene;
        }

        protected override void ProcessEntity(Entity entity)
        {
            if (!entity.Get<bool>(_visibleIndex))
                return;

            // Entities whose draw index is not 13, 14 or -13 are skipped.
            if (entity.Get<int>(_drawIndex) != 13 &&
                entity.Get<int>(_drawIndex) != 14 &&
                entity.Get<int>(_drawIndex) != -13)
            {
                return;
            }

            // Unlike the static-icon case, an entity with the static-animation flag is drawn with
            // DrawAnimIcon.
            if (entity.HasComponent<bool>(_staticAnimationIndex))
            {
                DrawAnimIcon(entity);
            }
            else if (!entity.HasComponent<Pulse.Actions.AbstractAction>(_animationIndex))
            {
                DrawStaticIcon(entity);
            }
            else
            {
                DrawAnimIcon(entity);
            }
        }
    }
}
