/*
 * Drives a slot machine's reels by wrapping an entity engine. Callers ask for acceleration, stops,
 * moves and animations, which are handed to a command system, and the registered systems then run
 * each frame in their set update order. Two bit masks hold one bit per reel, one for reels still
 * accelerating and one for reels still spinning. A per-reel, per-line grid of stable flags records
 * which cells have landed. Callbacks from the acceleration, braking and after-braking systems
 * clear these bits and flags and raise the engine's public events, so callers learn when reels and
 * the whole slot have accelerated, changed direction or stopped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.GameComponents;
using ReelEngine.NetAPI;
using Pulse.Actions;
using reelengine.pcl;
using RE = reelengine.pcl.src.GameComponents;

namespace ReelEngine.GameComponents
{
    public class ReelsEngine: RE.IReelsSlotGameEngine
    {
        /// <summary>
        /// Used only in CreateEntites to choose the starting enumeration offset for the initial
        /// entities.
        /// </summary>
        protected readonly System.Random vo = new System.Random();
        protected readonly GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ISlotGame _slotGame;
        protected readonly IIconsNode _staticIconsNode;
        protected readonly IIconsNode _animIconsNode;
        protected readonly IIconModel _iconModel;
        protected IReelsConfig _reelsConfig;
        protected readonly IIconEnumerator _iconsEnumerator;
        protected readonly IReelSoundModel _regularSpinSoundModel;
        protected InternalReelsConfig _internalConfig;
        protected readonly IIconDrawOrderCalculator _iconDrawOrderCalculator;
        protected readonly Boolean _useSounds;

        protected AfterBrakingSystem _afterBraking;

        protected readonly Pulse.Entities.Engine _entityEngine;
        public Pulse.Entities.Engine EntityEngine { get { return _entityEngine; } }

        /// <summary>
        /// Holds one bit per reel, set when the reel is asked to accelerate and cleared in
        /// OnReelAccelerated. Zero means every requested reel has reached speed, and the SlotStoped
        /// handler added in the constructor also resets it to zero.
        /// </summary>
        private Int32 _reelAccelerateMask;

        /// <summary>
        /// When stop mask = 0, slot is stoped (each bit shows whether the corresponding reel is spinning or not)
        /// </summary>
        private Int32 _reelStopMask;
        public event Action SlotAccelerated;
        public event Action<Int32> ReelAccelerated;
        public event Action<Int32> ReelStoped;
        public event Action<Int32> ReelDirectionChanged;
        public event Action<Int32, Int32> EntityDirectionChanged;
        public event Action<Int32, Int32> EntityStoped;

        public List<Int32> SkipStopSounOnReels { get; set; }

        /// <summary>
        /// Each bit of the stop mask is cleared only in OnEntityStopped, once every line of that
        /// reel is stable, so this turns true just after the last reel lands.
        /// </summary>
        public Boolean IsSlotStoped { get { return _reelStopMask == 0; } }
        public Boolean IsReelStoped (Int32 reel)
        {
            // Example: with mask 0b0101 and reel 1, the test of bit 0b0010 gives zero, so reel 1
            // counts as stopped while reels 0 and 2 are still spinning.
            return (_reelStopMask & (1 << reel)) == 0;
        }

        public Boolean IsEntityStoped (Int32 reel, Int32 line)
        {
            // Does a linear search of the pairs collected by OnEntityStopped. The list is cleared
            // whenever a reel or entity is accelerated, so the answer only covers the current
            // spin.
            return _entityStopped.Any(e => e.Item1 == reel && e.Item2 == line);
        } 

        public Boolean IsEntityDirectionChanged(Int32 reel, Int32 line)
        {
            // Looks up the pairs collected by OnEntityDirectionChange. The list is cleared under
            // the same conditions as the stopped list.
            return _entityDirectionChanged.Any(e => e.Item1 == reel && e.Item2 == line);
        }

        /// <summary>
        /// A set bit means the reel was accelerated and not all of its lines have yet reported a
        /// direction change. The bit is cleared once the per-reel counter reaches the line count.
        /// </summary>
        private Int32 _directionChangeMask;
        public Boolean IsReelDirectionChanged(Int32 reel)
        {
            // Returns true when the bit is clear. That covers a reel whose lines have all changed
            // direction, and also a reel that has not been accelerated since the mask was last
            // cleared.
            return (_directionChangeMask & (1 << reel)) == 0;
        }

        /// <summary>
        /// AccelerateReel skips any reel listed here, so its masks and stable flags stay as they
        /// were.
        /// </summary>
        public List<Int32> FrozenReels { get; set; }

        public event Action<Int32> ReelBraking;

        public event Action SlotStoped;

        /// <summary>
        /// This is a per-reel count of entities that changed direction. The constructor replaces it
        /// with ReelCount zeros, and it is reset to zero for a reel when that reel is accelerated.
        /// </summary>
        private List<Int32> _directionChangedReels = new List<int>();
        private List<Tuple<Int32, Int32>> _entityDirectionChanged = new List<Tuple<int, int>>();
        private List<Tuple<Int32, Int32>> _entityStopped = new List<Tuple<int, int>>();
        protected List<Int32> _stoppedReels = new List<Int32>();

        /// <summary>
        /// Holds one list per reel with one flag per visible line. A flag is true once that cell
        /// has landed, and a reel counts as stopped only when all of its flags are true.
        /// </summary>
        protected List<List<Boolean>> StablePositions { get; private set; }

        public reelengine.GameComponents.EntityCacheHolder EntityCacheHolder { get; private set; }

        protected MovementSystem MovementSystem;
        protected BrakingSystem BrakingSystem;
        protected AnimationSystem Animation;
        protected PortalSystem Portal;
        protected PlacementSystem Placement;
        protected RenderSystem Render;
        protected reelengine.pcl.src.EntitySystems.CheckIconSystem CheckIcon;
        protected AccelerationSystem AccelerationSystem;
        protected BeforeBrakingSystem BeforeBrakingSystem;
        protected CommandSystem CommandSystem;
        protected RenderSystem RenderSystem;
        public AfterBrakingSystem AfterBrakingSystem;

        /// <summary>
        /// Counts AccelerateEntity calls per reel, so the reel-wide masks are set once for every
        /// full set of lines.
        /// </summary>
        private readonly Int32[] _acceleratedLineCount;

        protected readonly ServiceContainer _container; 
        protected Dictionary<Int32, Int32> _iconsLimits;
        protected List<Int32> _animatedIcons; 
        protected String _animName;
        public List<Int32> AnimatedIconsOnPlacment => _animatedIcons;
        public String AnimNameOnPlacment => _animName;

        private ReelEngine.Utils.IconAnimationHelper _iconAnimationHelper;

        public reelengine.pcl.src.Utils.IIconAnimationHelper AnimationHelper
        {
            get
            {
                return IconAnimationHelper;
            }
        }

        /// <summary>
        /// Created lazily on first access and then reused. The position and reel/line conversions
        /// and the animation lookups all go through this single instance.
        /// </summary>
        public ReelEngine.Utils.IconAnimationHelper IconAnimationHelper
        {
            get
            {
                if (_iconAnimationHelper == null)
                {
                    _iconAnimationHelper = new ReelEngine.Utils.IconAnimationHelper(_container, this);
                }
                return _iconAnimationHelper;
            }
        }

        /// <summary>
        /// When false, Update skips the entity engine entirely, so no system runs and no events
        /// fire.
        /// </summary>
        public Boolean Active = true;

        public ReelsEngine(ServiceContainer container,
            Pulse.Entities.Engine entityEngine,
            IIconsNode staticIconsNode,
            IIconsNode animIconsNode, 
            IIconModel iconModel, 
            IReelsConfig reelsConfig,
            IIconEnumerator iconsEnumerator,
            Boolean useSounds,
            Dictionary<Int32, Int32> iconsLimits = null,
            List<Int32> animatedIcons = null,
            String animName = "")
        {
            _iconsLimits = iconsLimits;
            _animatedIcons = animatedIcons;
            _animName = animName;

            // Each event gets an empty handler so the engine can raise it without a null check.
            // Because these handlers are anonymous, they can never be unsubscribed.
            SlotAccelerated += () => { };
            ReelAccelerated += (i) => { };
            ReelStoped += (i) => { };
            ReelDirectionChanged += (i) => { };
            EntityDirectionChanged += (i, j) => { };
            EntityStoped += (i, j) => { };
            ReelBraking += (i) => { };
            // Finishing a spin clears the acceleration mask, so IsSlotAccelerated reads true again
            // between spins.
            SlotStoped += () => { _reelAccelerateMask = 0; };

            _container = container;
            _staticIconsNode = staticIconsNode;
            _animIconsNode = animIconsNode;
            _iconModel = iconModel;
            _reelsConfig = reelsConfig;
            _iconsEnumerator = iconsEnumerator;
            _entityEngine = entityEngine;
            // The internal config must exist before the entity cache, the systems and the entities
            // are built, since all of them read its counts, offsets and Fps.
            _internalConfig = CreateInternalReelsConfig(reelsConfig);
            _useSounds = useSounds;
            // Both the cache and the line counters are sized from the reel count given at
            // construction. UpdateReelsConfig later rebuilds only the systems, so these keep their
            // original size.
            EntityCacheHolder = new EntityCacheHolder((Int32)reelsConfig.ReelCount);
            _acceleratedLineCount = new Int32[(Int32)reelsConfig.ReelCount];

            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _iconDrawOrderCalculator = container.GetService<IIconDrawOrderCalculator>();
            _slotGame = container.GetService<ISlotGame>();

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // Entering the Accelerate state empties the stopped-reel list, so the stop sound can
            // play again for every reel in the new spin.
            _gameStateMachine.Accelerate.Entered += OnSlotAccelerated;

            var iconsEnumeratorProvider = container.GetService<IIconsEnumeratorProvider>();
            var initialReelsProvider = container.GetService<IInitialReelsProvider>();
            var cfg = container.GetService<IGameConfigProvider>().GameConfig;
            var rsp = container.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
            var initialReels = initialReelsProvider.GetInitialReels(_reelsConfig.ReelCount, _reelsConfig.LineCount, _internalConfig);

            // The initial and spun reel strips are handed to the provider's enumerator before the
            // systems and entities are created.
            iconsEnumeratorProvider.IconEnumerator.SetInitialReels(initialReels);
            iconsEnumeratorProvider.IconEnumerator.SetSpinedReels(initialReelsProvider.GetSpinedReels(cfg.StaticConfig.SpinedReels));

            // Systems are built before entities, and both need EntityCacheHolder, which was
            // created above.
            CreateSystems();
            CreateEntites();

            FrozenReels = new List<Int32>();
            // Every flag starts as true, so the freshly built slot counts as stable until its
            // first acceleration.
            StablePositions = new List<List<Boolean>>((Int32)ReelConfig.ReelCount);
            for (Int32 i = 0; i < (Int32)ReelConfig.ReelCount; i++)
            {
                List<Boolean> tmp = new List<Boolean>((Int32)ReelConfig.LineCount);
                tmp.AddRange(Enumerable.Range(0,(Int32)ReelConfig.LineCount).Select(e => true).ToList());
                StablePositions.Add(tmp);
            }
            _directionChangedReels = Enumerable.Repeat(0, (Int32)ReelConfig.ReelCount).ToList();
            _entityDirectionChanged = new List<Tuple<Int32, Int32>>();
            _entityStopped = new List<Tuple<Int32, Int32>>();
        }

        /// <summary>
        /// Speeds are given per second and converted to per frame. Example: startSpeed (0, 1200) at
        /// 60 Fps becomes (0, 20) per frame.
        /// </summary>
        public void AccelerateReel(Int32 reel, Vector2D startSpeed, Vector2D endSpeed, Single acelerationTime, params String[] exceptMarkers)
        {
            if (!FrozenReels.Contains(reel))
            {
                // Marks every line of the reel as unstable. OnEntityStopped must then see every
                // line land before the reel's stop bit is cleared.
                StablePositions[reel] = StablePositions[reel].Select(p => false).ToList();
                _reelAccelerateMask |= (1 << reel);
                _reelStopMask |= (1 << reel);
                _directionChangeMask |= (1 << reel);
                _directionChangedReels[reel] = 0;
                // Clearing these lists drops the per-entity records of every reel, not only this
                // one.
                _entityDirectionChanged.Clear();
                _entityStopped.Clear();
                Vector2D st = CalculateSpeed(startSpeed);
                Vector2D en = CalculateSpeed(endSpeed);
                CommandSystem.AccelerateReel(reel, st, en, acelerationTime, exceptMarkers);
            }
            
        }

        /// <summary>
        /// Called by AccelerationSystem when a reel reaches speed. SlotAccelerated is raised after
        /// ReelAccelerated, and only when this was the last accelerating bit.
        /// </summary>
        public virtual void OnReelAccelerated(Int32 reel)
        {
            _reelAccelerateMask &= ~(1 << reel);
            ReelAccelerated(reel);
            if (IsSlotAccelerated) SlotAccelerated();
        }

        public Boolean IsSlotAccelerated
        {
            get { return _reelAccelerateMask == 0; }
        }

        /// <summary>
        /// Only the speeds are converted here. None of the masks or stable flags change, so the
        /// stop tracking is not reset for this reel.
        /// </summary>
        public void AccelerateSingleSpinningReel(Int32 reel, Vector2D startSpeed, Vector2D endSpeed, Single acelerationTime, List<Int32> lines)
        {
            Vector2D st = CalculateSpeed(startSpeed);
            Vector2D en = CalculateSpeed(endSpeed);
            CommandSystem.AccelerateSingleSpinningReel(reel, st, en, acelerationTime, lines);
        }

        public void UpdateReelEntitiesLineIndex(Int32 reel, Int32 offset)
        {
            CommandSystem.UpdateReelEntitiesLineIndex(reel, offset);
        }

        public void MoveReel(Int32 reel, Vector2D toPosition, Int32 duration)
        {
            CommandSystem.MoveReel(reel, toPosition, duration);
        }

        public void StopEntity(Int32 reel, Int32 line)
        {
            CommandSystem.StopEntity(reel, line);
        }

        public void AccelerateSpinningEntity(Int32 reel, Int32 line, Vector2D startSpeed, Vector2D endSpeed, Single time)
        {
            _entityDirectionChanged.Clear();
            _entityStopped.Clear();
            // Computes end speed × msInFrame / 1000, which equals endSpeed / Fps, the same
            // per-frame conversion as CalculateSpeed. Example: 600 per second at 60 Fps gives 10.
            // startSpeed is passed through unconverted.
            Single msInFrame = 1000f / InternalConfig.Fps;
            // Only the stop bit is set; the line's stable flag is left unchanged.
            _reelStopMask |= (1 << reel);
            Vector2D en = new Vector2D(endSpeed.X / 1000f * msInFrame, endSpeed.Y / 1000f * msInFrame);
            CommandSystem.AccelerateSpinningEntity(reel, line, startSpeed, en, time);
        }

        public void AccelerateEntity(Int32 reel, Int32 line, Vector2D startSpeed, Vector2D endSpeed, Single time)
        {
            // The reel-level masks are set on every LineCount-th call for the reel; the count
            // then starts again.
            if (_acceleratedLineCount != null && ++_acceleratedLineCount[reel] >= _reelsConfig.LineCount)
            {
                _acceleratedLineCount[reel] = 0;
                _reelAccelerateMask |= 1 << reel;
                _reelStopMask |= 1 << reel;
                _directionChangeMask |= (1 << reel);
                _directionChangedReels[reel] = 0;
                _entityDirectionChanged.Clear();
                _entityStopped.Clear();
            }

            // Only lines inside the visible range are marked unstable. Lines outside it have no
            // slot in StablePositions.
            if (line >= 0 && line < ReelConfig.LineCount)
            {
                StablePositions[reel][line] = false;
            }

            Single msInFrame = 1000f / InternalConfig.Fps;
            // Converts the end speed to per frame just as AccelerateSpinningEntity does, while
            // startSpeed is again forwarded as given.
            Vector2D en = new Vector2D(endSpeed.X / 1000f * msInFrame, endSpeed.Y / 1000f * msInFrame);
            CommandSystem.AccelerateEntity(reel, line, startSpeed, en, time);
        }

        public List<Int32> GetAnimationIconIds(Int32 position)
        {
            // The entity list comes from the helper, and each entity is mapped to its
            // DrawableIndex component value, which is the icon id.
            var entities = IconAnimationHelper.GetEntities(position);
            var drawIndex = EntityEngine.GetComponentIndex("DrawableIndex");
            return entities.Select(e => e.Get<Int32>(drawIndex)).ToList();
        }

        public List<Int32> GetSoundIconIds(Int32 position)
        {
            var entities = IconAnimationHelper.GetSoundEntities(position);
            var drawIndex = EntityEngine.GetComponentIndex("DrawableIndex");
            return entities.Select(e => e.Get<Int32>(drawIndex)).ToList();
        }

        /// <summary>
        /// Turns a per-second speed into a per-frame step by dividing both axes by Fps.
        /// </summary>
        protected Vector2D CalculateSpeed(Vector2D speed)
        {
            return new Vector2D(speed.X / _internalConfig.Fps, speed.Y / _internalConfig.Fps);
        }

        public void StopReel(Int32 reel, IEnumerable<Int32> winTapes)
        {
            // The win tapes are given to the enumerator before the stop command is issued, so
            // braking uses this reel's result strips.
            IconsEnumerator.SetWinTapes(reel, winTapes);
            CommandSystem.StopReel(reel);
        }

        /// <summary>
        /// Scans every entity that has a ReelIndex and changes only those on the given reel. A
        /// value of true adds the DisableBlureIconIndex marker component and false removes it.
        /// </summary>
        public void DisableBlureIconsOnReel(Int32 reel, Boolean useStaticIcons = true)
        {
            Index reelIndex = EntityEngine.GetComponentIndex("ReelIndex");
            
            Entity[] entities = EntityEngine.GetEntities(EntityEngine.GetFilterByIndex(EntityEngine.GetComponentIndex("ReelIndex"))).Array;
            for (Int32 i = 0; i < entities.Length; i++)
            {
                if (entities[i].Get<Int32>(reelIndex) == reel)
                {
                    if (useStaticIcons)
                    {
                        entities[i].AddComponent<Boolean>("DisableBlureIconIndex", true);
                    }
                    else
                    {
                        entities[i].RemoveComponent("DisableBlureIconIndex");
                    }
                }
            }
        }

        /// <summary>
        /// These overloads supply the icon model's animated icons as the icon lookup, while the
        /// other overloads accept a custom lookup function.
        /// </summary>
        public virtual void StartAnimation(Entity entity, String animation)
        {
            CommandSystem.StartAnimation(entity, animation, _iconModel.GetAnimIcon);
        }

        public virtual void StartAnimation(Entity entity, String animation, Func<Int32, List<Node>> getIconsFunc)
        {
            CommandSystem.StartAnimation(entity, animation, getIconsFunc);
        }

        public virtual void StopAnimation(Entity entity, String animation)
        {
            CommandSystem.StopAnimation(entity, animation, _iconModel.GetAnimIcon);
        }

        public virtual void StopAnimation(Entity entity, String animation, Func<Int32, List<Node>> getIconsFunc)
        {
            CommandSystem.StopAnimation(entity, animation, getIconsFunc);
        }

        /// <summary>
        /// Returns null unless the whole slot has stopped and both indices are below the internal
        /// counts. GetReelStopedEntities skips the stop check.
        /// </summary>
        public virtual List<Entity> GetStopedEntities(Int32 reelIndex, Int32 lineIndex, Boolean topLayerOnly = true)
        {
            if (_reelStopMask == 0 && reelIndex < InternalConfig.ReelCount && lineIndex < InternalConfig.LineCount)
                return EntityCacheHolder.GetAnimationEntities(reelIndex, lineIndex, topLayerOnly);
            return null;
        }

        public virtual List<Entity> GetReelStopedEntities(Int32 reelIndex, Int32 lineIndex, Boolean topLayerOnly = true)
        {
            if (reelIndex < InternalConfig.ReelCount && lineIndex < InternalConfig.LineCount)
                return EntityCacheHolder.GetAnimationEntities(reelIndex, lineIndex, topLayerOnly);
            return null;
        }

        /// <summary>
        /// Converts a flat position to reel and line through the animation helper, then applies the
        /// same bounds check as the overload above.
        /// </summary>
        public virtual List<Entity> GetReelStopedEntities(Int32 pos, Boolean topLayerOnly = true)
        {
            var reel = GetReelByPosition(pos);
            var line = GetLineByPosition(pos);
            return GetReelStopedEntities(reel, line, topLayerOnly);
        }

        public void HideEntity(Entity entity)
        {
            // Visibility is just the Visible component flag on the entity, which is set to false
            // here and to true by ShowEntity.
            var vidx = EntityEngine.GetComponentIndex("Visible");
            entity.Set(vidx, false);
        }

        public void ShowEntity(Entity entity)
        {
            var vidx = EntityEngine.GetComponentIndex("Visible");
            entity.Set(vidx, true);
        }

        /// <summary>
        /// Like GetStopedEntities, this gives results only when every reel has stopped, and it
        /// always asks for the top layer only.
        /// </summary>
        public virtual List<Entity> GetAnimationEntities(Int32 reel, Int32 line)
        {
            if (_reelStopMask == 0 && reel < InternalConfig.ReelCount && line < InternalConfig.LineCount)
                return EntityCacheHolder.GetAnimationEntities(reel, line, true);
            return null;
        }

        /// <summary>
        /// Follows the same rules as GetAnimationEntities but reads the sound entities from the
        /// cache.
        /// </summary>
        public virtual List<Entity> GetSoundEntities(Int32 reel, Int32 line)
        {
            if (_reelStopMask == 0 && reel < InternalConfig.ReelCount && line < InternalConfig.LineCount)
                return EntityCacheHolder.GetSoundEntities(reel, line, true);
            return null;
        }

        protected virtual void CreateEntites()
        {
            var cfg = _container.GetService<IGameConfigProvider>().GameConfig;

            // Uses the shortest spun reel strip as the upper bound, or ReelCount × LineCount when
            // no strips are configured.
            var maxIconIndex = cfg.StaticConfig.SpinedReels.Any() ? cfg.StaticConfig.SpinedReels.Min(arg => arg.Length) : (Int32)InternalConfig.ReelCount * (Int32)InternalConfig.LineCount;
            // Next(min, max) excludes max and returns min when they are equal. Example: LineCount
            // 5 and shortest strip 30 give a value from 5 to 29.
            Int32 random = vo.Next((Int32)InternalConfig.LineCount, Math.Max(maxIconIndex, (Int32)InternalConfig.LineCount));

            for (Int32 i = 0; i < InternalConfig.ReelCount; i++)
            {
                var reelOffset = InternalConfig.ReelsOffset[i];

                for (Int32 j = 0; j < (Int32)InternalConfig.LineCount; j++)
                {
                    Entity entity = new Entity(EntityEngine);
                    // Row j is shifted up by the configured extra lines, so the first rows get
                    // negative line indices and sit above the visible area.
                    Int32 lineIndex = j - (Int32)_internalConfig.AdditionalUpLines;

                    // The X position is rounded up to a whole pixel while Y is left fractional. Y
                    // can be negative for the extra rows above the reel.
                    entity.AddComponent("Position", new Vector2D(
                        (Single) Math.Ceiling(i * InternalConfig.SymbolSize.X + reelOffset.X),
                        lineIndex * InternalConfig.SymbolSize.Y + reelOffset.Y));

                    // Because random is at least LineCount and j is below it, idx counts down from
                    // random − 1 to random − LineCount and never goes below zero. Example: random
                    // 5 and 5 lines give 4, 3, 2, 1, 0.
                    UInt32 idx = (UInt32) (random - j - 1);
                    Int32 drwIdx = _iconsEnumerator.GetInitial(i, (UInt32) j);
                    entity.AddComponent("DrawableIndex", drwIdx);
                    entity.AddComponent("ReelIndex", i);
                    entity.AddComponent("LineIndex", lineIndex);
                    entity.AddComponent("EnumerationIndex", idx);
                  
                    entity.AddComponent("Visible", true);
                    entity.AddComponent("SingleSpinningIndex", false);

                    entity.Register();

                    // Only entities on visible lines are cached, so the cache lookups never return
                    // the extra rows.
                    if (lineIndex >= 0 && lineIndex < _reelsConfig.LineCount)
                    {
                        EntityCacheHolder.AddEntity(i, lineIndex, false, entity);
                    }
                    
                }
            }

            // This separate entity holds an empty action set under ProcessAnimation, which gives
            // animation actions a shared place to be queued.
            Entity processAnimationEntity = new Entity(EntityEngine);
            processAnimationEntity.AddComponent("ProcessAnimation", new SetArray<AbstractAction>());
            processAnimationEntity.Register();
        }

        /// <summary>
        /// The UpdateOrder values, not the order of registration, decide the order in which systems
        /// run each frame.
        /// </summary>
        protected virtual void CreateSystems()
        {
            Animation = new AnimationSystem(EntityEngine);
            BrakingSystem = new BrakingSystem(EntityEngine, EntityCacheHolder, PlayStopReelSound);
            AccelerationSystem = new AccelerationSystem(EntityEngine, EntityCacheHolder, InternalConfig);
            MovementSystem = new MovementSystem(EntityEngine, EntityCacheHolder);
            Portal = new PortalSystem(EntityEngine, EntityCacheHolder, InternalConfig);
            Placement = new PlacementSystem(EntityEngine, EntityCacheHolder, IconsEnumerator, InternalConfig);
            Render = new RenderSystem(EntityEngine, EntityCacheHolder, _iconModel, _staticIconsNode, _animIconsNode, _iconDrawOrderCalculator);
            CommandSystem = new CommandSystem(EntityEngine, InternalConfig, _slotGame);
            BeforeBrakingSystem = new BeforeBrakingSystem(EntityEngine, EntityCacheHolder, InternalConfig, IconsEnumerator);
            CheckIcon = new reelengine.pcl.src.EntitySystems.CheckIconSystem(EntityEngine, EntityCacheHolder, IconsEnumerator, InternalConfig);
            AfterBrakingSystem = new AfterBrakingSystem(EntityEngine, EntityCacheHolder, InternalConfig, IconsEnumerator);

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

            AccelerationSystem.ReelAccelerated += OnReelAccelerated;
            // BrakingSystem's ReelStoped is routed to ReelBraking. The engine's own ReelStoped
            // comes later from OnEntityStopped, once every line is stable.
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

        /// <summary>
        /// Undoes CreateSystems by detaching the engine's handlers and unregistering all eleven
        /// systems. Entities and the cache stay in place.
        /// </summary>
        protected virtual void RemoveSystems()
        {
            AccelerationSystem.ReelAccelerated -= OnReelAccelerated;
            BrakingSystem.ReelStoped -= OnReelBraking;
            BrakingSystem.DirectionChange -= OnEntityDirectionChange;
            AfterBrakingSystem.EntityStopped -= OnEntityStopped;

            CommandSystem.Unregister();
            AccelerationSystem.Unregister();
            BeforeBrakingSystem.Unregister();
            CheckIcon.Unregister();
            BrakingSystem.Unregister();
            AfterBrakingSystem.Unregister();
            MovementSystem.Unregister();
            Portal.Unregister();
            Placement.Unregister();
            Render.Unregister();
            Animation.Unregister();
        }

        public InternalReelsConfig InternalConfig
        {
            get { return _internalConfig; }
        }

        public IIconsNode StaticIconsNode
        {
            get { return _staticIconsNode; }
        }
				
        public IIconsNode AnimIconsNode
        {
            get { return _animIconsNode; }
        }
        
        public IIconEnumerator IconsEnumerator
        {
            get { return _iconsEnumerator; }
        }

        public IReelsConfig ReelConfig
        {
            get { return _reelsConfig; }
        }

        public IIconModel IconModel
        {
            get { return _iconModel; }
        }

        protected virtual InternalReelsConfig CreateInternalReelsConfig(IReelsConfig config)
        {
            return new InternalReelsConfig(config);
        }

        /// <summary>
        /// Swaps the configs and rebuilds the systems with the new internal config. Entities,
        /// EntityCacheHolder, StablePositions and the line counters keep the sizes from
        /// construction.
        /// </summary>
        public virtual void UpdateReelsConfig(IReelsConfig config)
        {
            this._reelsConfig = config;
            this._internalConfig = new InternalReelsConfig(_reelsConfig);

            this.RemoveSystems();
            this.CreateSystems();
        }

        public void Update(GameTime time)
        {
            if (Active) EntityEngine.Update(time);
        }

        protected virtual void OnReelBraking(Int32 reel)
        {
            if (ReelBraking != null)
            {
                ReelBraking(reel);
            }
        }

        /// <summary>
        /// Raised by BrakingSystem for each entity. ReelDirectionChanged fires, and the reel's bit
        /// clears, only when the count exactly equals the line count, so it happens once per spin.
        /// EntityDirectionChanged is raised afterward, even for that last entity.
        /// </summary>
        protected void OnEntityDirectionChange(Int32 reel, Int32 line)
        {
            _directionChangedReels[reel]++;
            _entityDirectionChanged.Add(new Tuple<int, int>(reel, line));
            if (_directionChangedReels[reel] == InternalConfig.LineCount)
            {
                ReelDirectionChanged(reel);
                _directionChangeMask &= ~(1 << reel);
            }
            EntityDirectionChanged(reel, line);
        }

        /// <summary>
        /// position holds the reel at index 0 and the line at index 1. Lines outside the visible
        /// range are ignored. Events are raised in order: entity, then reel, then slot.
        /// </summary>
        public virtual void OnEntityStopped(List<Int32> position)
        {
            if(position[1] >= 0 && position[1] < ReelConfig.LineCount)
            {
                StablePositions[position[0]][position[1]] = true;

                _entityStopped.Add(new Tuple<int, int>(position[0], position[1]));

                EntityStoped(position[0], position[1]);

                // A reel counts as stopped only when every visible line has reported. A reel with
                // some lines never accelerated stays stopped until they are marked unstable again.
                if (StablePositions[position[0]].All(p => p == true))
                {
                    _reelStopMask &= ~(1 << position[0]);

                    ReelStoped(position[0]);

                    if (_reelStopMask == 0)
                    {
                        SlotStoped();
                    }
                }
            }
        }

        /// <summary>
        /// Passed to BrakingSystem as its callback. The sound plays once per reel per spin,
        /// skipping listed reels and doing nothing when sounds are off.
        /// </summary>
        protected virtual void PlayStopReelSound(Int32 reel)
        {
            if (SkipStopSounOnReels != null && SkipStopSounOnReels.Contains(reel))
            {
                return;
            }

            lock (_stoppedReels)
            {
                if (_useSounds)
                {
                    if (!_stoppedReels.Contains(reel))
                    {
                        _stoppedReels.Add(reel);

                        // Stopping before playing restarts the shared stop sound when reels land
                        // close together.
                        _regularSpinSoundModel.StopReelSound.Stop();
                        _regularSpinSoundModel.StopReelSound.Play();
                    }
                }
            }
        }

        private void OnSlotAccelerated()
        {
            // A new list is assigned rather than cleared, so each spin starts with no reels
            // recorded.
            _stoppedReels = new List<Int32>();

        }

        private static void OverrideReels(Int32[][] init, List<List<Int32>> over, Int32 offset)
        {
            for (Int32 i = 0; i < over.Count; i++)
            {
                List<Int32> innerList = over[i];
                if (i < init.Length)
                {
                    for (Int32 j = 0; j < innerList.Count; j++)
                    {
                        if (j < init[i].Length)
                        {
                            Int32 el = innerList[j];
                            init[i][j + offset] = el;
                            if (j == 0 && el > 100 && el % 100 != 0)
                            {
                                for (Int32 k = j - 1; (k + offset) > 0 || k % 100 == 0; k--)
                                {
                                    el--;
                                    init[i][k + offset] = el;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// All three conversions between flat positions and reel/line pairs are delegated to the
        /// lazily created animation helper.
        /// </summary>
        public Int32 GetReelByPosition(Int32 pos)
        {
            return IconAnimationHelper.GetReelIndex(pos);
        }

        public Int32 GetLineByPosition(Int32 pos)
        {
            return IconAnimationHelper.GetLineIndex(pos);
        }

        public Int32 GetPosition(Int32 reel, Int32 line)
        {
            return IconAnimationHelper.GetPosition(reel, line);
        }
    }
}
