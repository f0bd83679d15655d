/*
 * Attaches value descriptions to reel icons and renders their value scenes. The placement system
 * runs over entities that have RelocatedFlag, Speed, ReelIndex, DrawableIndex and EnumerationIndex
 * components. It first clears any existing description from an entity that is not accelerating.
 * Then, only for drawable ids 12, 13, -12 and -13, it attaches a description taken from the
 * provider by reel and position, or a fake description from Game99IconWithValuesProvider. Every
 * attachment also sets DirtyIconValue, which the update and render systems react to. The render
 * system builds the value scene for each described entity, adding "win.scene" to the path for
 * those same ids. Before each update it returns scenes that no entity uses anymore to the scene
 * cache.
 */
using Pulse.Entities;
using Pulse;
using Pulse.Actions;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using ReelEngine.EntityComponents;
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using reelengine.GameComponents;
using reelengine.pcl.src.GameComponents;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
    using Index = Pulse.Entities.Index;
    /// <summary>
    /// Reassigns value descriptions on filtered reel entities every time it processes them.
    /// </summary>
    internal class Game99IconWithValuesPlacementSystem : BaseSystem
    {
        private readonly AbstractIconWithValuesProvider _iconWithValuesProvider;
        private Index _reelIndex;
        private Index _posInReelIndex;
        private Index _drawableIdIndex;
        private Index _enumerationIndex;
        private Index _iconValueDescriptionIndex;
        private Index _relocatedFlagIndex;
        private Index _speedFlagIndex;
        private Index _accelerationFlagIndex;

        public Game99IconWithValuesPlacementSystem(Engine engine, EntityCacheHolder entityCacheHolder, AbstractIconWithValuesProvider iconWithValuesProvider)
            : base(engine, entityCacheHolder)
        {
            _iconWithValuesProvider = iconWithValuesProvider;
        }

        /// <summary>
        /// Indexes that are outside the filter, such as PositionInReel, IconValueDescription and
        /// AccelerationInterpolate, may be missing on an entity. ProcessEntity therefore checks
        /// them with HasComponent before reading them.
        /// </summary>
        protected override Index[] GetIndexesForFilter()
        {
            _relocatedFlagIndex = Engine.GetComponentIndex("RelocatedFlag");
            _speedFlagIndex = Engine.GetComponentIndex("Speed");
            _accelerationFlagIndex = Engine.GetComponentIndex("AccelerationInterpolate");
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            _posInReelIndex = Engine.GetComponentIndex("PositionInReel");
            _drawableIdIndex = Engine.GetComponentIndex("DrawableIndex");
            _enumerationIndex = Engine.GetComponentIndex("EnumerationIndex");

            _iconValueDescriptionIndex = Engine.GetComponentIndex("IconValueDescription");
            
            return new[]
            {
                _relocatedFlagIndex,
                _speedFlagIndex,
                _reelIndex,
                _drawableIdIndex,
                _enumerationIndex
            };
        }

        protected override void ProcessEntity(Entity entity)
        {
            if (entity.HasComponent<IconValueDescription>(_iconValueDescriptionIndex))
            {
                // если включено ускорение исправлять ничего не нужно. Оно исправится само определением спидфлага
                if (entity.HasComponent<SpeedInterpolation>(_accelerationFlagIndex))
                {
                    return;
                }

                // Processing continues after this reset, so a matching icon can get a new
                // description in the same call.
                entity.RemoveComponent("IconValueDescription");
                entity.RemoveComponent("IconValueScene");
                // добавляем компонент, что бы системы IconWithValuesUpdateSystem IconWithValuesRenderSystem отработали
                // а выше удалили компонент IconValueDescription, что бы остальные системы не отработали лишний раз
                entity.AddComponent("DirtyIconValue", true);
            }

            // Entities with any other drawable id stop here and keep no description after the
            // reset above.
            if (
                entity.Get<int>(_drawableIdIndex) != 12
                && entity.Get<int>(_drawableIdIndex) != 13
                && entity.Get<int>(_drawableIdIndex) != -12
                && entity.Get<int>(_drawableIdIndex) != -13

            ) return;
            
            
            var reel = entity.Get<int>(_reelIndex);

            // если иконка не летит
            if (entity.HasComponent<int>(_posInReelIndex))
            {
                var pos = entity.Get<int>(_posInReelIndex);
                // A real description for this reel and position is used first. The fake one is
                // only a fallback.
                var iconValueDescription = _iconWithValuesProvider.GetValueDescription(reel, pos);
                if (iconValueDescription != null)
                {
                    entity.AddComponent("IconValueDescription", iconValueDescription);
                    entity.AddComponent("DirtyIconValue", true);
                }
                else
                {
                    // The fallback needs the provider to be a Game99IconWithValuesProvider.
                    var fakeValueDescription = (_iconWithValuesProvider as Game99IconWithValuesProvider).GetFakeValueDescription(reel, pos);
                    if (fakeValueDescription != null)
                    {
                        entity.AddComponent("IconValueDescription", fakeValueDescription);
                        entity.AddComponent("DirtyIconValue", true);
                    }
                }
               
            }
            else // останавливаем спины. На финалке перед окончанием отбивки иконки ставятся пустыми, Posinreel = null 
            // но спид полностью отлажен и isFirstInteger
            {
         
                if (entity.HasComponent<Vector2D>(_speedFlagIndex))
                {
                    // An entity with no position is still given a fake description if it has
                    // Speed, with -1 passed as the position.
                    var iconValueDescription = (_iconWithValuesProvider as Game99IconWithValuesProvider).GetFakeValueDescription(reel, -1);
                    if (iconValueDescription != null)
                    {
                        entity.AddComponent("IconValueDescription", iconValueDescription);
                        entity.AddComponent("DirtyIconValue", true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Passes null as the base class's last constructor argument.
    /// </summary>
    internal class Game99IconWithValuesRenderSystem : IconWithValuesRenderSystem
    {
        public Game99IconWithValuesRenderSystem(Engine engine, EntityCacheHolder entityCacheHolder, IIconsNode iconNode, IIconsNode animIconNode, SceneCache sceneCache, AbstractIconWithValuesProvider iconWithValuesProvider)
            : base(engine, entityCacheHolder, iconNode, animIconNode, sceneCache, iconWithValuesProvider, null)
        {
        }

        /// <summary>
        /// Scenes are collected first and removed afterwards because the pool dictionary cannot
        /// change while it is being enumerated. Each pooled scene that no entity's IconValueScene
        /// refers to is returned to the cache under its description's path and unregistered from
        /// the provider.
        /// </summary>
        public override void Update(GameTime time)
        {
            var iconvalueDesriptionToRemove = new List<IconValueDescription>();
            foreach (var usedscenes in _usedValueNodesPool)
            {
                if (!Entities.Array.Any(e => e.HasComponent<Node>(_iconValueSceneIndex) && e.Get<Node>(_iconValueSceneIndex) == usedscenes.Value))
                {
                    _sceneCache.PutScene(usedscenes.Key.ScenePath, usedscenes.Value);
                    _iconWithValuesProvider.UnregisterValueScene(usedscenes.Value);
                    iconvalueDesriptionToRemove.Add(usedscenes.Key);
                }
            }
            foreach (var key in iconvalueDesriptionToRemove)
            {
                _usedValueNodesPool.Remove(key);
            }
            base.Update(time);
        }

        protected override IconsInfo GetIconInfo(Entity entity)
        {
            var iconValueDescription = entity.Get<IconValueDescription>(_iconValueDescriptionIndex);
            Node valueScene = null;
            // A scene already on the entity is preferred over a lookup in the pool or the cache.
            if (entity.HasComponent<Node>(_iconValueSceneIndex))
            {
                valueScene = entity.Get<Node>(_iconValueSceneIndex);
            }
            else 
            {
                valueScene = GetValueNodeByIconId(iconValueDescription, entity);
            }
            
            // An icon counts as static when it has no Speed component or when its vertical speed
            // is 0.
            var iconInfo = new IconsInfo
            {
                Icon = valueScene,
                Position = GetDrawablePos(entity),
                LineIndex = entity.Get<int>(_lineIndex),
                ReelIndex = entity.Get<int>(_reelIndex),
                DrawIndex = entity.Get<int>(_drawIndex),
                IsSingleSpinning = entity.HasComponent<bool>(Engine.GetComponentIndex("SingleSpinningIndex")) && entity.Get<bool>(Engine.GetComponentIndex("SingleSpinningIndex")),
                IsStaticIcon = !(entity.HasComponent<Vector2D>(Engine.GetComponentIndex("Speed"))) || entity.Get<Vector2D>(Engine.GetComponentIndex("Speed")).Y == 0f,
            };

            if (iconInfo.Icon != null)
            {
                // Only entities that resolved a value scene get the largest possible DrawOrder. A
                // null scene keeps the default.
                iconInfo.DrawOrder = int.MaxValue;
            }

            return iconInfo;

        }

        private Node GetValueNodeByIconId(IconValueDescription iconValueDescription, Entity entity)
        {
            var iconId = entity.Get<int>(_drawIndex);
            // Drawable ids 12, 13, -12 and -13 load "win.scene" appended to the description's
            // ScenePath. All other ids use the path as it is. For example, a path "x/" becomes
            // "x/win.scene".
            var additionalPath = iconId == 12 || iconId == 13 || iconId == -12 || iconId == -13
                        ? iconValueDescription.ScenePath + "win.scene"
                        : iconValueDescription.ScenePath;
            // A new description with the adjusted path is the pool key. Whether this lookup reuses
            // a node depends on how IconValueDescription defines equality.
            var iconValueDesriptionWithDefaultPath = new IconValueDescription(
                additionalPath,
                iconValueDescription.ValueTextNodeId,
                iconValueDescription.NumberValue,
                iconValueDescription.PositionOnReels,
                iconValueDescription.State
            );
            if (_usedValueNodesPool.ContainsKey(iconValueDesriptionWithDefaultPath))
            {
                return _usedValueNodesPool[iconValueDesriptionWithDefaultPath];
            }
            var node = _sceneCache.GetScene(iconValueDesriptionWithDefaultPath.ScenePath);

            // A scene that is not found is neither registered nor pooled, and null is returned to
            // the caller.
            if (node != null)
            {
                _iconWithValuesProvider.RegisterValueScene(node);
                _usedValueNodesPool.Add(iconValueDesriptionWithDefaultPath, node);
            }

            return node;
        }


        protected override void ProcessEntity(Entity entity) 
        {
            // Entities marked invisible are skipped.
            if (!entity.Get<bool>(_visibleIndex)) return;

            // Both the static-animation flag and an animation action lead to DrawAnimIcon. Only
            // entities with neither flag are drawn as static icons.
            if (entity.HasComponent<bool>(_staticAnimationIndex)) // ставим статическую анимационную иконку
            {
                DrawAnimIcon(entity);
            }
            else if (!entity.HasComponent<AbstractAction>(_animationIndex))
            {
                DrawStaticIcon(entity);
            }else
            {
                DrawAnimIcon(entity);
            }
        }
    }
}
