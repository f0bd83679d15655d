/*
 * Extends the reel engine so that each icon entity can carry its own scene node, taken from a
 * multi-scene icon resource provider. CreateSystems builds the entity systems, gives each one an
 * update order, subscribes the engine's reel event handlers and then registers every system.
 * CreateEntites fills the provider's per-icon node pools and lays out one entity per reel and row.
 * The animation methods switch an entity that has an IconNode component onto a node fetched from
 * the provider, and mark it with a LoadSingleScene or UnloadSingleScene flag. Entities without
 * that component go through the plain CommandSystem calls.
 */
using System;
using Pulse;
using System.Collections.Generic;
using Pulse.Scene;
using ReelEngine.EntitySystems;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using ReelEngine.GameConfig;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using System.Linq;
using Pulse.Actions;
using reelengine.pcl.src.EntitySystems;
using Pulse.Events;
using reelengine.pcl.src.GameComponents;


namespace ReelEngine.GameComponents
{
    public class MultiSceneReelsEngine : ReelsEngine
    {
        /// <summary>
        /// Filled lazily by the IconResourceProvider getter below rather than in the constructor.
        /// </summary>
        protected IMultiSceneIconResourceProvider _iconResourceProvider;
        protected Index _iconNodeIndex;
        protected Index _drawIndex;

        protected IMultiSceneIconResourceProvider IconResourceProvider 
        { 
            get
            {
                // The `as` cast yields null when the registered IIconResourceProvider is not
                // multi-scene, so the lookup is retried on every access until it succeeds.
                if (_iconResourceProvider == null)
                {
                    _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
                }

                return _iconResourceProvider;
            }
        }
            
        public MultiSceneReelsEngine(ServiceContainer container,
            Engine entityEngine,
            IIconsNode staticIconsNode,
            IIconsNode animIconsNode,
            IIconModel iconModel,
            IReelsConfig reelsConfig,
            IIconEnumerator iconsEnumerator, 
            bool useSounds,
            Dictionary<int, int> iconsLimits = null,
            List<int> animatedIcons = null,
            string animName = "") : base(container, entityEngine, staticIconsNode, animIconsNode, iconModel, reelsConfig, iconsEnumerator, useSounds, iconsLimits, animatedIcons, animName)
        {
            // Component indices are resolved once here so the animation methods can test and set
            // these components without looking them up by name each call.
            _iconNodeIndex = EntityEngine.GetComponentIndex("IconNode");
            _drawIndex = EntityEngine.GetComponentIndex("DrawableIndex");
        }
        
        protected override void CreateSystems()
        {
            // Only the render system receives this container-level reels config; every other
            // system is built from InternalConfig.
            var config = _container.GetService<IReelsConfigProvider>().ReelsConfig;
            Animation = new AnimationSystem(EntityEngine);
            BrakingSystem = new BrakingSystem(EntityEngine, EntityCacheHolder, PlayStopReelSound);
            AccelerationSystem = new AccelerationSystem(EntityEngine, EntityCacheHolder, InternalConfig);
            MovementSystem = new MovementSystem(EntityEngine, EntityCacheHolder);
            Portal = new PortalSystem(EntityEngine, EntityCacheHolder, InternalConfig);
            // Placement and render both work through the multi-scene IconResourceProvider, so the
            // provider must be registered before systems are created.
            Placement = new MultiScenePlacementSystem(EntityEngine, IconResourceProvider, EntityCacheHolder, IconsEnumerator, InternalConfig, _animatedIcons, _animName);
            Render = new MultiSceneRenderSystem(EntityEngine, EntityCacheHolder, IconResourceProvider, _iconModel, _staticIconsNode, _animIconsNode, _iconDrawOrderCalculator, IconsEnumerator, config);
            CommandSystem = new CommandSystem(EntityEngine, InternalConfig, _slotGame);
            BeforeBrakingSystem = new BeforeBrakingSystem(EntityEngine, EntityCacheHolder, InternalConfig, IconsEnumerator);
            
            CheckIcon = new CheckIconSystem(EntityEngine, EntityCacheHolder, IconsEnumerator, InternalConfig);
            AfterBrakingSystem = new AfterBrakingSystem(EntityEngine, EntityCacheHolder, InternalConfig, IconsEnumerator);
            
            // These constants set the order in which the systems run relative to one another on
            // each update.
            CommandSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.CommandSystemUpdateOrder;
            AccelerationSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.AccelerationSystemUpdateOrder;
            BeforeBrakingSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.BeforeBrakingSystemUpdateOrder;
            CheckIcon.UpdateOrder = ReelsEngineSystemUpdateOrders.CheckIconUpdateOrder;
            BrakingSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.BrakingSystemUpdateOrder;
            AfterBrakingSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.AfterBrakingUpdateOrder;
            MovementSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.MovementSystemUpdateOrder;
            Portal.UpdateOrder = ReelsEngineSystemUpdateOrders.PortalUpdateOrder;
            Placement.UpdateOrder = ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder;
            Render.UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder;
            Animation.UpdateOrder = ReelsEngineSystemUpdateOrders.AnimationUpdateOrder;

            // Handlers are attached before any system is registered, so no acceleration, braking
            // or stop event can be raised without a listener.
            AccelerationSystem.ReelAccelerated += OnReelAccelerated;
            BrakingSystem.ReelStoped += OnReelBraking;
            BrakingSystem.DirectionChange += OnEntityDirectionChange;
            AfterBrakingSystem.EntityStopped += OnEntityStopped;

            CommandSystem.Register();
            AccelerationSystem.Register();
            BeforeBrakingSystem.Register();
            CheckIcon.Register();
            BrakingSystem.Register();
            AfterBrakingSystem.Register();
            MovementSystem.Register();
            Portal.Register();
            Placement.Register();
            Render.Register();
            Animation.Register();
        }
        
        protected override void CreateEntites()
        {
            var config = _container.GetService<IGameConfigProvider>().GameConfig;
            // With spun reel strips configured, this is the shortest strip length minus one:
            // strips of 30 and 25 give 24. Without any strips it falls back to ReelCount *
            // LineCount.
            int indexOfFirst = (int)(config.StaticConfig.SpinedReels.Any() ? (uint)(config.StaticConfig.SpinedReels.Min(arg => arg.Length) - 1) : InternalConfig.ReelCount * InternalConfig.LineCount);
            // Math.Max keeps the second argument no smaller than LineCount, so the pair passed to
            // vo.Next is never inverted.
            int maxIndex = vo.Next((int)InternalConfig.LineCount, Math.Max(indexOfFirst, (int)InternalConfig.LineCount));

            // For every static icon id, a node pool named "icon_<id>" is prepared. An entry in
            // _iconsLimits overrides the default size.
            for (int iconPrototype = IconModel.MinStaticIconId; iconPrototype <= IconModel.MaxStaticIconId; iconPrototype++)
            {
                if (_iconsLimits != null && _iconsLimits.ContainsKey(iconPrototype))
                {
                    IconResourceProvider.CheckAndCreate("icon_" + iconPrototype, _iconsLimits[iconPrototype]);
                }
                else
                {
                    // Icons without an entry in _iconsLimits get a pool size of 5.
                    IconResourceProvider.CheckAndCreate("icon_" + iconPrototype, 5);
                }
            }

            for (int reelIndex = 0; reelIndex < InternalConfig.ReelCount; reelIndex++)
            {
                var offset = InternalConfig.ReelsOffset[reelIndex];
                for (int rowIndex = 0; rowIndex < InternalConfig.LineCount; rowIndex++)
                {
                    Entity icon = new Entity(EntityEngine);
                    // Rows above the visible area get negative line indices. With
                    // AdditionalUpLines = 1 and five rows, lineIndex runs from -1 to 3, so the
                    // first row sits one symbol height above the reel offset.
                    int lineIndex = (int)(rowIndex - _internalConfig.AdditionalUpLines);
                    // X is rounded up to a whole pixel while Y is not. For example, reel 2 with a
                    // symbol width of 150 and an offset X of 10.5 gives ceil(310.5) = 311.
                    icon.AddComponent("Position",
                        new Vector2D((float)Math.Ceiling(reelIndex * InternalConfig.SymbolSize.X + offset.X),
                            lineIndex * InternalConfig.SymbolSize.Y + offset.Y));
                    // Counts down from maxIndex - 1 as rows go down. With maxIndex = 20, row 0
                    // gets 19 and row 4 gets 15.
                    uint enumerationIndex = (uint)(maxIndex - rowIndex - 1);
                    // The enumerator's initial icon id chooses both the static node pool key
                    // ("icon_" + id) and the DrawableIndex that later animation lookups reuse.
                    var index = IconsEnumerator.GetInitial(reelIndex, (uint)rowIndex);
                    var icnNode = IconResourceProvider.GetStaticIconNodes("icon_" + index);
                    icon.AddComponent("IconNode", icnNode);
                    icon.AddComponent("DrawableIndex", index);
                    icon.AddComponent("ReelIndex", reelIndex);
                    icon.AddComponent("LineIndex", lineIndex);
                    icon.AddComponent("EnumerationIndex", enumerationIndex);
                    icon.AddComponent("Visible", true);
                    icon.AddComponent("SingleSpinningIndex", false);
                    icon.Register();
                    // The cache is keyed by reel and lineIndex (not rowIndex), so cached positions
                    // include the negative rows above the visible area.
                    EntityCacheHolder.AddEntity(reelIndex, lineIndex, false, icon);
                    
                }
            }

            // A single standalone entity holds the ProcessAnimation action set, separate from the
            // icon grid.
            var processAnimationEntity = new Entity(EntityEngine);
            processAnimationEntity.AddComponent("ProcessAnimation", new SetArray<AbstractAction>());
            processAnimationEntity.Register();
        }

        /// <summary>
        /// Only for an entity with an IconNode: after the single-icon command, the first call
        /// fetches a node for its DrawableIndex, installs it, plays the animation on it and sets
        /// LoadSingleScene. Later calls only send the animation event to the node already
        /// installed.
        /// </summary>
        public override void StartAnimation(Entity entity, string animation)
        {
            if (entity.HasComponent<Node>(_iconNodeIndex))
            {
                CommandSystem.StartAnimationInSingleIcon(entity, animation, _iconModel.GetAnimIcon);
                // LoadSingleScene marks that the entity already holds its own node, so a second
                // start does not fetch another one from the provider.
                if (!entity.HasComponent<bool>(EntityEngine.GetComponentIndex("LoadSingleScene")))
                {
                    // All three branches (long icon, regular icon, non-long enumerator) carry out
                    // the same fetch, set, send and flag steps, so long icons are treated no
                    // differently here.
                    if (IconsEnumerator is ILongIconEnumerator longIconEnumerator)
                    {
                        if (longIconEnumerator.IsLong(entity.Get<int>(_drawIndex)))
                        {
                            Node child = IconResourceProvider.GetIconNodes("icon_" + entity.Get<int>(_drawIndex))?.FirstOrDefault();
                            // When the provider has no node for this icon, the method leaves
                            // without setting LoadSingleScene, so the next call tries the fetch
                            // again.
                            if (child == null)
                            {
                                return;
                            }

                            entity.Set(_iconNodeIndex, child);
                            child.StateMachine.SendEvent(new ParamEvent<string>(animation));
                            // The flag is added only after the node is installed and the event is
                            // sent.
                            entity.AddComponent("LoadSingleScene", true);
                        }
                        else
                        {
                            Node child = IconResourceProvider.GetIconNodes("icon_" + entity.Get<int>(_drawIndex))?.FirstOrDefault();
                            if (child == null)
                            {
                                return;
                            }

                            entity.Set(_iconNodeIndex, child);
                            child.StateMachine.SendEvent(new ParamEvent<string>(animation));
                            entity.AddComponent("LoadSingleScene", true);
                        }
                    }
                    else
                    {
                        Node child = IconResourceProvider.GetIconNodes("icon_" + entity.Get<int>(_drawIndex))?.FirstOrDefault();
                        if (child == null)
                        {
                            return;
                        }

                        entity.Set(_iconNodeIndex, child);
                        child.StateMachine.SendEvent(new ParamEvent<string>(animation));
                        entity.AddComponent("LoadSingleScene", true);
                    }
                }
                else
                {
                    // A node is already installed, so only the state event is sent to it.
                    entity.Get<Node>(_iconNodeIndex).StateMachine.SendEvent(new ParamEvent<string>(animation));
                }
            }
            else
            {
                // An entity without an IconNode component is animated by CommandSystem, using the
                // icon model's animated icon lookup.
                CommandSystem.StartAnimation(entity, animation, _iconModel.GetAnimIcon);
            }
        }

        /// <summary>
        /// Follows the same steps as the overload above, except that the caller's getIconsFunc
        /// replaces _iconModel.GetAnimIcon in both CommandSystem calls.
        /// </summary>
        public override void StartAnimation(Entity entity, string animation, Func<int, List<Node>> getIconsFunc)
        {
            if (entity.HasComponent<Node>(_iconNodeIndex))
            {
                CommandSystem.StartAnimationInSingleIcon(entity, animation, getIconsFunc);
                if (!entity.HasComponent<bool>(EntityEngine.GetComponentIndex("LoadSingleScene")))
                {
                    if (IconsEnumerator is ILongIconEnumerator longIconEnumerator)
                    {
                        if (longIconEnumerator.IsLong(entity.Get<int>(_drawIndex)))
                        {
                            Node child = IconResourceProvider.GetIconNodes("icon_" + entity.Get<int>(_drawIndex))?.FirstOrDefault();
                            if (child == null)
                            {
                                return;
                            }

                            entity.Set(_iconNodeIndex, child);
                            child.StateMachine.SendEvent(new ParamEvent<string>(animation));
                            entity.AddComponent("LoadSingleScene", true);
                        }
                        else
                        {
                            Node child = IconResourceProvider.GetIconNodes("icon_" + entity.Get<int>(_drawIndex))?.FirstOrDefault();
                            if (child == null)
                            {
                                return;
                            }

                            entity.Set(_iconNodeIndex, child);
                            child.StateMachine.SendEvent(new ParamEvent<string>(animation));
                            entity.AddComponent("LoadSingleScene", true);
                        }
                    }
                    else
                    {
                        Node child = IconResourceProvider.GetIconNodes("icon_" + entity.Get<int>(_drawIndex))?.FirstOrDefault();
                        if (child == null)
                        {
                            return;
                        }

                        entity.Set(_iconNodeIndex, child);
                        child.StateMachine.SendEvent(new ParamEvent<string>(animation));
                        entity.AddComponent("LoadSingleScene", true);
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
        /// For an entity with an IconNode, sets UnloadSingleScene, stops the single-icon animation
        /// and returns the current node to its "default" state. LoadSingleScene is not removed
        /// here.
        /// </summary>
        public override void StopAnimation(Entity entity, string animation)
        {
            if (entity.HasComponent<Node>(_iconNodeIndex))
            {
                // The flag is added before CommandSystem is called, so it is already present while
                // the stop command runs.
                entity.AddComponent("UnloadSingleScene", true);
                CommandSystem.StopAnimationInSingleIcon(entity, animation, _iconModel.GetAnimIcon);
                // The "default" event goes to whichever node is installed at this point, which may
                // be the one fetched by StartAnimation.
                entity.Get<Node>(_iconNodeIndex).StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
            else
            {
                CommandSystem.StopAnimation(entity, animation, _iconModel.GetAnimIcon);
            }
        }

        public override void StopAnimation(Entity entity, string animation, Func<int, List<Node>> getIconsFunc)
        {
            if (entity.HasComponent<Node>(_iconNodeIndex))
            {
                entity.AddComponent("UnloadSingleScene", true);
                CommandSystem.StopAnimationInSingleIcon(entity, animation, getIconsFunc);
                // The "default" event is sent after the stop command, as in the overload above.
                entity.Get<Node>(_iconNodeIndex).StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
            else
            {
                // An entity without an IconNode is stopped through CommandSystem using the
                // supplied getIconsFunc.
                CommandSystem.StopAnimation(entity, animation, getIconsFunc);
            }
        }

        /// <summary>
        /// Stops any single-icon animation, then moves the icon's node into the given state,
        /// fetching and installing a node first if LoadSingleScene is not set yet. Entities without
        /// an IconNode are left unchanged, because this method has no CommandSystem fallback.
        /// </summary>
        public virtual void SwitchIconToState(Entity entity, string animation)
        {
            if (entity.HasComponent<Node>(_iconNodeIndex))
            {
                CommandSystem.StopAnimationInSingleIcon(entity, animation, _iconModel.GetAnimIcon);
                if (!entity.HasComponent<bool>(EntityEngine.GetComponentIndex("LoadSingleScene")))
                {
                    Node child = IconResourceProvider.GetIconNodes("icon_" + entity.Get<int>(_drawIndex))?.FirstOrDefault();
                    // If no node is available, the method returns without setting the flag, as in
                    // StartAnimation.
                    if (child == null)
                    {
                        return;
                    }

                    entity.Set(_iconNodeIndex, child);
                    child.StateMachine.SendEvent(new ParamEvent<string>(animation));
                    entity.AddComponent("LoadSingleScene", true);
                }
                else
                {
                    entity.Get<Node>(_iconNodeIndex).StateMachine.SendEvent(new ParamEvent<string>(animation));
                }
            }
        }

        /// <summary>
        /// Does the same as StopAnimation with the animation name fixed to "anim" and the icon
        /// model's lookup. Entities without an IconNode are ignored.
        /// </summary>
        public void SwitchIconToDefault(Entity entity)
        {
            if (entity.HasComponent<Node>(_iconNodeIndex))
            {
                entity.AddComponent("UnloadSingleScene", true);
                CommandSystem.StopAnimationInSingleIcon(entity, "anim", _iconModel.GetAnimIcon);
                entity.Get<Node>(_iconNodeIndex).StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

    }
}
