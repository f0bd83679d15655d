/*
 * Draws icons that carry values, keeping a pool of value scenes keyed by IconValueDescription.
 * GetIconInfo uses the node already attached to an entity, or otherwise gets one from
 * GetValueNodeByIconId. That method reuses a pooled node or takes one from the scene cache and
 * registers it with the provider. Before the base update, Update returns every pooled scene that
 * no entity holds in its value-scene component to the cache, unregisters it and drops it from the
 * pool. ProcessEntity skips invisible entities and chooses between animated and static drawing.
 */
using Pulse.Entities;
using Pulse;
using ReelEngine.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using System.Collections.Generic;
using Pulse.Scene;
using Pulse.Actions;
using System;
using Pulse.Content;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game94
{
    internal class Game94IconWithValuesRenderSystem : IconWithValuesRenderSystem
    {
        /// <summary>
        /// All dependencies go straight to the base class, and null is passed as its last argument.
        /// </summary>
        public Game94IconWithValuesRenderSystem(Engine engine, reelengine.GameComponents.EntityCacheHolder entityCacheHolder, IIconsNode iconNode, IIconsNode animIconNode, SceneCache sceneCache, AbstractIconWithValuesProvider iconWithValuesProvider) : base(engine, entityCacheHolder, iconNode, animIconNode, sceneCache, iconWithValuesProvider, null)
        {
        }

        public override void Update(GameTime time)
        {
            // Keys are collected here and removed after the loop, because removing entries from
            // _usedValueNodesPool while enumerating it would break the enumeration.
            var removeItems = new List<IconValueDescription>();
            foreach (var usedscenes in _usedValueNodesPool)
            {
                // A pooled scene stays only if some entity's _iconValueSceneIndex component is
                // that same node; holding an equal description is not enough.
                if (!Entities.Array.Any(e => e.HasComponent<Node>(_iconValueSceneIndex) && e.Get<Node>(_iconValueSceneIndex) == usedscenes.Value))
                {
                    // The scene goes back to the cache under its own path before the provider
                    // forgets it, so a later GetScene for that path can reuse it.
                    _sceneCache.PutScene(usedscenes.Key.ScenePath, usedscenes.Value);
                    _iconWithValuesProvider.UnregisterValueScene(usedscenes.Value);
                    removeItems.Add(usedscenes.Key);
                }
            }
            foreach (var item in removeItems)
            {
                _usedValueNodesPool.Remove(item);
            }

            // The base update runs after pruning, so it sees only the scenes still in use.
            base.Update(time);
        }

        protected override IconsInfo GetIconInfo(Entity entity)
        {
            var valueDescription = entity.Get<IconValueDescription>(_iconValueDescriptionIndex);
            Node valueNode = null;
            // A node attached to the entity takes priority; the pool or cache is consulted only
            // when the entity has no value-scene component.
            if (entity.HasComponent<Node>(_iconValueSceneIndex))
            {
                valueNode = entity.Get<Node>(_iconValueSceneIndex);
            }
            else
            {
                valueNode = GetValueNodeByIconId(valueDescription, entity);
            }

            // IsSingleSpinning is false when the component is missing. IsStaticIcon is true when
            // there is no Speed component or its Y speed is zero.
            var ic = new IconsInfo
            {
                Icon = valueNode,
                Position = GetDrawablePos(entity),
                LineIndex = entity.Get<int>(_lineIndex),
                ReelIndex = entity.Get<int>(_reelIndex),
                DrawIndex = entity.Get<int>(_drawIndex),
                IsSingleSpinning = entity.HasComponent<bool>(Engine.GetComponentIndex("SingleSpinningIndex")) && entity.Get<bool>(Engine.GetComponentIndex("SingleSpinningIndex")),
                IsStaticIcon = !entity.HasComponent<Vector2D>(Engine.GetComponentIndex("Speed")) || entity.Get<Vector2D>(Engine.GetComponentIndex("Speed")).Y == 0
            };
            // Any icon that has a value node gets the largest Int32 draw order; with no node,
            // DrawOrder keeps its default.
            if (ic.Icon != null)
            {
                ic.DrawOrder = Int32.MaxValue;
            }
            return ic;
        }

        private Pulse.Scene.Node GetValueNodeByIconId(IconValueDescription iconValueDescription, Entity entity)
        {

            // Для скаттера на просторах Эллады добавили анимации выигрыша и большого выигрыша, для этой цели отдельная сцена для скаттера
            var drawableIndex = entity.Get<int>(_drawIndex);
            // Drawable index 12 or -12 adds "win.scene" to ScenePath, 12000 or -12000 adds
            // "bigWin.scene", and any other index keeps ScenePath unchanged; e.g. ScenePath "p/"
            // with index -12000 gives "p/bigWin.scene".
            var scenePath = drawableIndex == 12 || drawableIndex == -12 ? iconValueDescription.ScenePath + "win.scene" :
                drawableIndex == 12000 || drawableIndex == -12000 ? iconValueDescription.ScenePath + "bigWin.scene" :
                iconValueDescription.ScenePath;
            // The copy carrying the adjusted path becomes the pool key, so the plain, win and
            // bigWin scenes for the same value are pooled apart.
            var id = new IconValueDescription(scenePath, iconValueDescription.ValueTextNodeId, iconValueDescription.NumberValue, iconValueDescription.PositionOnReels, iconValueDescription.State);
            if (_usedValueNodesPool.ContainsKey(id))
            {
                return _usedValueNodesPool[id];
            }
            else
            {
                var res = _sceneCache.GetScene(id.ScenePath);
                // A null scene from the cache is returned but neither registered nor pooled, so
                // the next call asks the cache again.
                if (res != null)
                {
                    _iconWithValuesProvider.RegisterValueScene(res);
                    _usedValueNodesPool.Add(id, res);
                }

                return res;
            }
        }

        protected override void ProcessEntity(Entity entity)
        {

            var visibility = entity.Get<bool>(_visibleIndex);
            if (!visibility) return;

            // A static-animation component forces animated drawing even without an action;
            // otherwise an AbstractAction at _animationIndex decides between animated and static.
            if (entity.HasComponent<bool>(_staticAnimationIndex))
            {
                DrawAnimIcon(entity);
            }
            else if (!entity.HasComponent<AbstractAction>(_animationIndex))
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
