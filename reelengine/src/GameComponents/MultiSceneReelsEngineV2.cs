/*
 * Builds and runs a slot reels engine on top of an entity engine. CreateSystems builds the
 * per-frame systems (several in V2 variants), gives each an UpdateOrder from
 * ReelsEngineSystemUpdateOrders, hooks their events to handlers and registers them. CreateEntites
 * makes the icon resources and one entity per reel cell, each holding a scene node and its draw,
 * reel, line and enumeration indexes, and stores each one in EntityCacheHolder by reel and line.
 * Animation calls split on whether an entity has an IconNode component: such entities get their
 * own node from IconResourceProvider and are driven through its state machine, with
 * LoadSingleScene and UnloadSingleScene flags marking the swap, while other entities are handled
 * only by CommandSystem's plain animation calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using reelengine.pcl.GameComponents;
using reelengine.pcl.src.EntitySystems;
using reelengine.pcl.src.GameComponents;
using ReelEngine.EntitySystems;
using ReelEngine.EntityComponents;
using ReelEngine.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using Engine = Pulse.Entities.Engine;

namespace ReelEngine.GameComponents
{
    /// <summary>
    /// Reels engine that swaps in the V2 internal config, portal, pre-braking and icon-check
    /// systems, and can drive icons that carry their own scene node (IconNode) as well as plain
    /// animated icons.
    /// </summary>
    public class MultiSceneReelsEngineV2 : MultiSceneReelsEngine
    {
        public MultiSceneReelsEngineV2(ServiceContainer container, Engine entityEngine, IIconsNode staticIconsNode, IIconsNode animIconsNode, IIconModel iconModel, IReelsConfig reelsConfig, IIconEnumerator iconsEnumerator, bool useSounds, Dictionary<int, int> iconsLimits = null, List<int> animatedIcons = null, string animName = "") : base(container, entityEngine, staticIconsNode, animIconsNode, iconModel, reelsConfig, iconsEnumerator, useSounds, iconsLimits, animatedIcons, animName)
        {
        }

        /// <summary>
        /// Returns the V2 internal config in place of the base one, so the V2 rules come from the
        /// object built here.
        /// </summary>
        protected override InternalReelsConfig CreateInternalReelsConfig(IReelsConfig config)
        {
            return new InternalReelsConfigV2(config);
        }

        protected override void CreateSystems()
        {
            // The icon-values service is shared by the placement and render systems, and the reels
            // config from the provider is passed to the render system.
            var systems = _container.GetService<IIconValuesSystems>();
            var reelConfig = _container.GetService<IReelsConfigProvider>().ReelsConfig;
            Animation = new AnimationSystem(EntityEngine);
            BrakingSystem = new BrakingSystem(EntityEngine, EntityCacheHolder, PlayStopReelSound);
            AccelerationSystem = new AccelerationSystem(EntityEngine, EntityCacheHolder, InternalConfig);
            MovementSystem = new MovementSystem(EntityEngine, EntityCacheHolder);
            Portal = new PortalSystemV2(EntityEngine, EntityCacheHolder, InternalConfig);
            Placement = new MultiScenePlacementSystem(EntityEngine, IconResourceProvider, EntityCacheHolder, IconsEnumerator, InternalConfig, _animatedIcons, _animName, systems);
            Render = new MultiSceneRenderSystem(EntityEngine, EntityCacheHolder, IconResourceProvider, _iconModel, _staticIconsNode, _animIconsNode, _iconDrawOrderCalculator, IconsEnumerator, reelConfig, systems);
            CommandSystem = new CommandSystem(EntityEngine, InternalConfig, _slotGame);
            BeforeBrakingSystem = new BeforeBrakingSystemV2(EntityEngine, EntityCacheHolder, InternalConfig, IconsEnumerator);
            CheckIcon = new CheckIconSystemV2(EntityEngine, EntityCacheHolder, IconsEnumerator, InternalConfig);
            _afterBraking = new AfterBrakingSystem(EntityEngine, EntityCacheHolder, InternalConfig, IconsEnumerator);

            //Порядок обновления важен, не менять

            CommandSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.CommandSystemUpdateOrder;
            // Each system's UpdateOrder is set before any Register call, and the values rise in
            // the same order the systems are listed and registered, from CommandSystem at 100 to
            // Animation at 10000.
            AccelerationSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.AccelerationSystemUpdateOrder;
            BeforeBrakingSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.BeforeBrakingSystemUpdateOrder;
            CheckIcon.UpdateOrder = ReelsEngineSystemUpdateOrders.CheckIconUpdateOrder;
		    BrakingSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.BrakingSystemUpdateOrder; 
            _afterBraking.UpdateOrder = ReelsEngineSystemUpdateOrders.AfterBrakingUpdateOrder;
            MovementSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.MovementSystemUpdateOrder;
            Portal.UpdateOrder = ReelsEngineSystemUpdateOrders.PortalUpdateOrder;
            Placement.UpdateOrder = ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder;
            Render.UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder;
            Animation.UpdateOrder = ReelsEngineSystemUpdateOrders.AnimationUpdateOrder;

            // Events are hooked up before the systems are registered: reel acceleration, reel
            // stop, direction change and a single entity stopping after braking are all sent to
            // handlers of this engine.
            AccelerationSystem.ReelAccelerated += OnReelAccelerated;
            BrakingSystem.ReelStoped += OnReelBraking;
            BrakingSystem.DirectionChange += OnEntityDirectionChange;
            _afterBraking.EntityStopped += OnEntityStopped;

            // Systems are registered in the same order as their UpdateOrder values.
            CommandSystem.Register();
            AccelerationSystem.Register();
            BeforeBrakingSystem.Register();
            CheckIcon.Register();
            BrakingSystem.Register();	
            _afterBraking.Register();
            MovementSystem.Register();
            Portal.Register();
            Placement.Register();
            Render.Register();
            Animation.Register();
        }

        /// <summary>
        /// Произвольное перемещение одного барабана
        /// </summary>
        /// <param name="entity">Сущность барабана</param>
        /// <param name="toPosition">Новая позиция</param>
        /// <param name="duration">Время перемещения</param>
        public virtual void MoveSingleEntityTo(Entity entity, Vector2D toPosition, int duration)
        {
            // Only hands the move to CommandSystem; this engine does not change the entity here.
            CommandSystem.MoveSingleEntity(entity, toPosition, duration);
        }

        protected override void CreateEntites()
        {
            // For spined reels the stack size is the shortest spined reel length minus one
            // (lengths 11 and 14 give 10); with none, it is ReelCount × LineCount, for example 5 ×
            // 3 = 15.
            var gameConfig = _container.GetService<IGameConfigProvider>().GameConfig;
            // Для спайна min - 1 (10), для простых MST - общее количество
	    	int spinedMaxIconStack = (gameConfig.StaticConfig.SpinedReels.Any() ?
                gameConfig.StaticConfig.SpinedReels.Min(arg => arg.Length) - 1 :
                (int) (InternalConfig.ReelCount * InternalConfig.LineCount));

            // краевые иконки не считаются скрытыми, т.к. дополнительные сверху , но снизу до этих нет
            var startVisibleIndex = vo.Next((int) InternalConfig.LineCount, Math.Max(spinedMaxIconStack, (int) InternalConfig.LineCount));

            // Sets up resources for every static icon id from MinStaticIconId to MaxStaticIconId
            // inclusive, passing the value from _iconsLimits for that id or 5 when there is no
            // entry.
            for (int i = IconModel.MinStaticIconId; i <= IconModel.MaxStaticIconId; i++)
            {
                if (_iconsLimits != null && _iconsLimits.ContainsKey(i))
                {
                    IconResourceProvider.CheckAndCreate($"icon_{i}", _iconsLimits[i]);
                    continue;
                }

                IconResourceProvider.CheckAndCreate($"icon_{i}", 5);
            }

            // Builds LineCount entities per reel; they include the extra rows above the visible
            // area, which get negative line indexes.
            for (uint reelIndex = 0; reelIndex < InternalConfig.ReelCount; reelIndex++)
            {
                var reelOffset = InternalConfig.ReelsOffset[reelIndex];

                // The index i goes from 0 to LineCount - 1; lineIndex shifts it by
                // AdditionalUpLines, so with one extra up line i = 0 becomes line -1, one symbol
                // height above the reel offset.
                for (uint i = 0; i < InternalConfig.LineCount; i++)
                {
                    var entity = new Entity(EntityEngine);

                    //Смещение позиции (0,0) графической сущности должна соответствовать верхняя левая точка сущности из конфига

                    int lineIndex = (int) i - (int) _internalConfig.AdditionalUpLines;

                    // X is reelIndex × symbol width + offset X rounded up; Y is lineIndex × symbol
                    // height + offset Y. With width 200 and offset X 10.5, reel 2 gets X = 411.
                    var symbolSizeByReel = InternalConfig.SymbolSizeByReel[(int) reelIndex];
                    entity.AddComponent(ComponentNames.Position,
                        new Vector2D((int) Math.Ceiling(reelIndex * symbolSizeByReel.X + reelOffset.X),
                            lineIndex * symbolSizeByReel.Y + reelOffset.Y));

                    //адекватный инит
                    uint enumIndex = (uint) (startVisibleIndex - i - 1);
                    // The first icon id comes from the enumerator's initial layout for this reel
                    // and row. enumIndex counts down from startVisibleIndex - 1 as i grows: with
                    // startVisibleIndex 7, rows 0 and 1 get 6 and 5.
                    var iconIndex = _iconsEnumerator.GetInitial((int) reelIndex, i);

                    // The static node for this icon id becomes the entity's IconNode, so every
                    // reel entity built here takes the single-node path in the animation methods
                    // below.
                    Node drawable = IconResourceProvider.GetStaticIconNodes($"icon_{iconIndex}");

                    entity.AddComponent(ComponentNames.IconNode, drawable);
                    entity.AddComponent(ComponentNames.DrawableIndex, iconIndex);
                    entity.AddComponent(ComponentNames.ReelIndex, (int) reelIndex); // indexes of engines starts from 0
                    entity.AddComponent(ComponentNames.LineIndex, lineIndex);
                    entity.AddComponent(ComponentNames.EnumerationIndex, enumIndex);
                    entity.AddComponent(ComponentNames.Visible, true);
                    entity.AddComponent(ComponentNames.SingleSpinningIndex, false);
                    entity.Register();

                    // Cache key is reel index and the shifted line index, so lookups by line have
                    // to use the same offset values.
                    EntityCacheHolder.AddEntity((int)reelIndex, lineIndex, false, entity);
                }
            }

            // A separate entity holding an empty set of actions under ProcessAnimation; it is
            // registered with the engine but, unlike the cell entities, not added to
            // EntityCacheHolder.
            var animEntity = new Entity(EntityEngine);
            animEntity.AddComponent(ComponentNames.ProcessAnimation, new SetArray<AbstractAction>());
            animEntity.Register();
        }

        // Метод запускает анимацию для сущности, пробрасывает iconModel.GetAnimIcon для получения иконки WMI1, учитывается SDR или MST
        public override void StartAnimation(Entity entity, string animation)
        {
            // Entities with an IconNode are told to animate through CommandSystem. The first time,
            // they also get their node replaced by the first node IconResourceProvider has for
            // icon_{drawIndex}, that node gets the animation event, and the LoadSingleScene flag
            // is set. Later calls only send the event to the node already stored.
            if (entity.HasComponent<Node>(_iconNodeIndex))
            {
                CommandSystem.StartAnimationInSingleIcon(entity, animation, _iconModel.GetAnimIcon);
                if (!entity.HasComponent<bool>(EntityEngine.GetComponentIndex("LoadSingleScene")))
                {
                    // Both results of IsLong, and the non-long-enumerator case, do the same steps:
                    // fetch, store, send the event, set the flag.
                    if (IconsEnumerator is ILongIconEnumerator enumerator)
                    {
                        if (enumerator.IsLong(entity.Get<int>(_drawIndex)))
                        {
                            var newNode = IconResourceProvider.GetIconNodes($"icon_{entity.Get<int>(_drawIndex)}").FirstOrDefault();
                            entity.Set(_iconNodeIndex, newNode);
                            newNode.StateMachine.SendEvent(new ParamEvent<string>(animation));
                            entity.AddComponent<bool>("LoadSingleScene", true);
                        }
                        else
                        {
                            var newNode = IconResourceProvider.GetIconNodes($"icon_{entity.Get<int>(_drawIndex)}").FirstOrDefault();
                            entity.Set(_iconNodeIndex, newNode);
                            newNode.StateMachine.SendEvent(new ParamEvent<string>(animation));
                            entity.AddComponent<bool>("LoadSingleScene", true);
                        }
                    }
                    else
                    {
                        var newNode = IconResourceProvider.GetIconNodes($"icon_{entity.Get<int>(_drawIndex)}").FirstOrDefault();
                        entity.Set(_iconNodeIndex, newNode);
                        newNode.StateMachine.SendEvent(new ParamEvent<string>(animation));
                        entity.AddComponent<bool>("LoadSingleScene", true);
                    }
                }
                else
                {
                    // The flag is already set, so the stored node is reused and no new node is
                    // fetched.
                    entity.Get<Node>(_iconNodeIndex).StateMachine.SendEvent(new ParamEvent<string>(animation));
                }
            }
            else
            {
                // Entities without an IconNode go only through CommandSystem, with the icon model
                // as the source of animation icons.
                CommandSystem.StartAnimation(entity, animation, _iconModel.GetAnimIcon);
            }
        }

        public override void SwitchIconToState(Entity entity, string animation)
        {
            // Entities without an IconNode are left unchanged; this method has no plain-icon
            // branch.
            if (entity.HasComponent<Node>(_iconNodeIndex))
            {
                CommandSystem.StopAnimationInSingleIcon(entity, animation, _iconModel.GetAnimIcon);
                if (!entity.HasComponent<bool>(EntityEngine.GetComponentIndex("LoadSingleScene")))
                {
                    // If no node exists for this icon, the method returns before the flag is set,
                    // so a later call fetches the node again.
                    var node = IconResourceProvider.GetIconNodes($"icon_{entity.Get<int>(_drawIndex)}")?.FirstOrDefault();
                    if (node == null) return;
                    entity.Set(_iconNodeIndex, node);
                    node.StateMachine.SendEvent(new ParamEvent<string>(animation));
                    entity.AddComponent<bool>("LoadSingleScene", true);
                }
                else
                {
                    entity.Get<Node>(_iconNodeIndex).StateMachine.SendEvent(new ParamEvent<string>(animation));
                }
            }
        }

        public override void StartAnimation(Entity entity, string animation, Func<int, List<Node>> getIconsFunc)
        {
            // Same flow as the other StartAnimation overload, except that CommandSystem gets the
            // caller's getIconsFunc; the node swap itself still looks up icon_{drawIndex} in
            // IconResourceProvider.
            if (entity.HasComponent<Node>(_iconNodeIndex))
            {
                CommandSystem.StartAnimationInSingleIcon(entity, animation, getIconsFunc);
                if (!entity.HasComponent<bool>(EntityEngine.GetComponentIndex("LoadSingleScene")))
                {
                    if (IconsEnumerator is ILongIconEnumerator enumerator)
                    {
                        if (enumerator.IsLong(entity.Get<int>(_drawIndex)))
                        {
                            var newNode = IconResourceProvider.GetIconNodes($"icon_{entity.Get<int>(_drawIndex)}").FirstOrDefault();
                            entity.Set(_iconNodeIndex, newNode);
                            newNode.StateMachine.SendEvent(new ParamEvent<string>(animation));
                            entity.AddComponent<bool>("LoadSingleScene", true);
                        }
                        else
                        {
                            var newNode = IconResourceProvider.GetIconNodes($"icon_{entity.Get<int>(_drawIndex)}").FirstOrDefault();
                            entity.Set(_iconNodeIndex, newNode);
                            newNode.StateMachine.SendEvent(new ParamEvent<string>(animation));
                            entity.AddComponent<bool>("LoadSingleScene", true);
                        }
                    }
                    else
                    {
                        var newNode = IconResourceProvider.GetIconNodes($"icon_{entity.Get<int>(_drawIndex)}").FirstOrDefault();
                        entity.Set(_iconNodeIndex, newNode);
                        newNode.StateMachine.SendEvent(new ParamEvent<string>(animation));
                        entity.AddComponent<bool>("LoadSingleScene", true);
                    }
                }
                else
                {
                    entity.Get<Node>(_iconNodeIndex).StateMachine.SendEvent(new ParamEvent<string>(animation));
                }
            }
            else
            {
                CommandSystem.StartAnimation(entity, animation, getIconsFunc);
            }
        }

        /// <summary>
        /// Maps a flat position to reel and line and returns the scene node of each stopped entity
        /// there; entities without IconNode are not filtered out.
        /// </summary>
        public virtual IEnumerable<Node> GetReelStopedIcons(int pos, bool topLayerOnly = true)
        {
            var reelIndex = GetReelByPosition(pos);
            var lineIndex = GetLineByPosition(pos);

            // Select is lazy, so each entity's node is read only when the caller enumerates the
            // result.
            return GetReelStopedEntities(reelIndex, lineIndex, topLayerOnly).Select(entity => entity.Get<Node>(_iconNodeIndex));
        }

        public override void StopAnimation(Entity entity, string animation)
        {
            if (entity.HasComponent<Node>(_iconNodeIndex))
            {
                // Marks the entity with UnloadSingleScene, stops its single-icon animation in
                // CommandSystem, then sends "default" to the node currently stored.
                // LoadSingleScene is not removed here.
                entity.AddComponent<bool>("UnloadSingleScene", true);
                CommandSystem.StopAnimationInSingleIcon(entity, animation, _iconModel.GetAnimIcon);
                entity.Get<Node>(_iconNodeIndex).StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
            else
            {
                CommandSystem.StopAnimation(entity, animation, _iconModel.GetAnimIcon);
            }
        }

        public override void StopAnimation(Entity entity, string animation, Func<int, List<Node>> getIconsFunc)
        {
            // The IconNode branch passes the icon model's getter to CommandSystem; only the
            // plain-icon branch uses the getIconsFunc supplied by the caller.
            if (entity.HasComponent<Node>(_iconNodeIndex))
            {
                entity.AddComponent<bool>("UnloadSingleScene", true);
                CommandSystem.StopAnimationInSingleIcon(entity, animation, _iconModel.GetAnimIcon);
                entity.Get<Node>(_iconNodeIndex).StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
            else
            {
                CommandSystem.StopAnimation(entity, animation, getIconsFunc);
            }
        }
    }
}
