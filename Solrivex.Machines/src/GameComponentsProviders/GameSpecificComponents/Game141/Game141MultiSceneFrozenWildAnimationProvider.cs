/*
 * Places frozen-wild overlay entities on the reels from the special symbol groups in spin
 * responses, keeps them across spins, and takes them off again. Initialize registers two entity
 * systems and then adds actions to several game states. Stop places new "Attach" positions with a
 * freeze animation. Accelerate runs three steps in order: it removes "DeAttach" positions,
 * refreshes the counter text and may play an anticipator sound. FreeSpinsRecovery rebuilds "Place"
 * positions without animation, and the end-of-free-spins popup clears everything. The entity
 * engine and the _frozenPositions map are the shared state that ties these steps together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.ReelsEngine;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.Actions;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141
{
    using Index = Pulse.Entities.Index;
    /// <summary>
    /// Game component for the frozen-wild feature on a multi-scene reel engine; it does nothing
    /// until Initialize has been called.
    /// </summary>
    public class Game141MultiSceneFrozenWildAnimationProvider : GameComponentProvider
    {
        /// <summary>
        /// Every entity created or looked up here passes this client marker together with the
        /// configured marker.
        /// </summary>
        private const string FrozenWildClientMarker = "FrozenWildClientMarker";
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Game141MultiSceneFrozenWildAnimationProvider");

        /// <summary>
        /// Passed as the animated flag to WildAction when the Stop state is entered.
        /// </summary>
        private readonly bool _animateIcon;
        private readonly List<int> _drawableAnimationIndexes;
        /// <summary>
        /// Maps a flat cell index (reelIndex + lineIndex * ReelCount) to the group's symbol id.
        /// Entries are added when a frozen entity becomes visible, removed one by one on positional
        /// DeAttach, and cleared on remove-all or when the end-of-free-spins popup opens.
        /// </summary>
        private readonly Dictionary<int, int> _frozenPositions;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IconAnimationHelper _iconAnimationHelper;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly IIconsSoundModel _iconSoundModel;
        private readonly string _marker;
        private readonly bool _pauseBgSound;
        /// <summary>
        /// Delay before recovered entities appear, used only when WildActionOnRecovery runs
        /// animated; the time unit is whatever EmptyIntervalAction expects.
        /// </summary>
        private readonly int _preFrozenActionDuration;
        private readonly MultiSceneReelsEngine _reelEngine;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly BaseSlotSoundController _slotSoundController;
        /// <summary>
        /// These component indexes are resolved by name once in the constructor and then used for
        /// fast Get and HasComponent calls on entities.
        /// </summary>
        private readonly Index _reelIndex;
        private readonly Index _lineIndex;
        private readonly Index _iconNodeIndex;
        private readonly Index _drawIdIndex;
        private readonly Index _markerIndex;
        private readonly Index _iconWithValuesIndex;
        /// <summary>
        /// Selects every entity that carries the configured marker component; the remove-all and
        /// counter passes iterate it.
        /// </summary>
        private readonly Filter _markerFilter;
        /// <summary>
        /// Set only by EnableSound; it is true only after the anticipator sound has been started
        /// for the current spin.
        /// </summary>
        private bool _isSoundEnabled;

        /// <summary>
        /// The game engine must be a MultiSceneReelsEngine, because the as-cast yields null
        /// otherwise and the next lines dereference it. The marker argument picks both the response
        /// groups and the entity component this instance works with.
        /// </summary>
        public Game141MultiSceneFrozenWildAnimationProvider(ServiceContainer container, List<int> drawableAnimationIndexes, string marker = "FrozenWild", bool animateIcon = true, int preFrozenActionDuration = 0, string iconShowState = "anim", bool pauseBgSound = false) : base(container)
        {
            _pauseBgSound = pauseBgSound;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _drawableAnimationIndexes = drawableAnimationIndexes;
            _frozenPositions = new Dictionary<int, int>();
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            // The regular-spins sound model supplies the freeze, defreeze and anticipator sounds
            // used below.
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _slotSoundController = container.GetService<BaseSlotSoundController>();
            // The as-cast gives null if the registered icon provider is not multi-scene; the value
            // is passed on to the entity helpers unchanged.
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _preFrozenActionDuration = preFrozenActionDuration;
            _animateIcon = animateIcon;
            _marker = marker;
            _isSoundEnabled = false;

            _reelIndex = _reelEngine.EntityEngine.GetComponentIndex("ReelIndex");
            _lineIndex = _reelEngine.EntityEngine.GetComponentIndex("LineIndex");
            _drawIdIndex = _reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            _iconNodeIndex = _reelEngine.EntityEngine.GetComponentIndex("IconNode");
            _iconWithValuesIndex = _reelEngine.EntityEngine.GetComponentIndex("IconValueDescription");
            // The marker index comes from the configured marker, so two instances with different
            // markers work on separate entity sets.
            _markerIndex = _reelEngine.EntityEngine.GetComponentIndex(_marker);
            _markerFilter = _reelEngine.EntityEngine.GetFilterByIndex(_markerIndex);
        }

        private AbstractAction EnableSound(ISpinResponse response)
        {
            _isSoundEnabled = false;
            if (_gameStateMachine.CurrentResponse != null && !_gameStateMachine.CurrentResponse.IsFakeResponse)
            {
                return new FuncIntervalAction(() =>
                {
                    int count = 0;
                    if (_frozenPositions.Count > 3)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            if (_frozenPositions.ContainsKey(i * (int)_reelEngine.ReelConfig.ReelCount))
                            {
                                count++;
                            }
                        }

                        if (count < 3)
                        {
                            _isSoundEnabled = true;
                            _reelsSoundModel.AnticipatorSound(25, 0).Play("default");
                            _reelsSoundModel.AnticipatorSound(25, 0).Play("start");
                        }
                    }
                }, true);
            }

            // With no current response, or a fake one, nothing plays and the flag stays false.
            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Gets the frozen positions.
        /// </summary>
        /// <returns>The frozen positions.</returns>
        public Dictionary<int, int> GetFrozenPositions()
        {
            // Returns the live dictionary, not a copy, so callers see later changes and any edits
            // they make affect this provider.
            return _frozenPositions;
        }

        /// <summary>
        /// Checks if freeze sound is enabled.
        /// </summary>
        /// <returns>bool value indicating if sound is enabled.</returns>
        public bool isSoundEnabled() 
        {
            // Reads false from the moment the Accelerate action is built until its sound check
            // runs, and again whenever that check does not trigger.
            return _isSoundEnabled;
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public override void Initialize()
        {
            // Systems are registered before the state actions are attached, so the marker
            // components are handled by them from the first spin.
            base.Initialize();
            CreateSystems(_marker);
            AttachActionsToGameStateMachine();
        }

        /// <summary>
        /// Attaches the actions to the game state machine.
        /// </summary>
        protected virtual void AttachActionsToGameStateMachine()
        {
            // Two separate handlers: one removes every marker entity from the engine and the other
            // empties the position map, so the map and the entities stay in step.
            _gameStateMachine.EndFreeSpinsPopup.Entered += () => _reelEngine.RemoveEntitiesByFilter(_marker);
            _gameStateMachine.EndFreeSpinsPopup.Entered += () => _frozenPositions.Clear();

            // Prepends recovery placement to any existing enter action. The LazyAction builds the
            // work only when the state is entered, so it reads the response current at that
            // moment, and the ?? keeps the sequence valid when no action was set before.
            _gameStateMachine.FreeSpinsRecovery.EnterAction =
                new SequenceAction(
                    new LazyAction(() => WildActionOnRecovery(_gameStateMachine.CurrentResponse, false)),
                    _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction());


            // The pre-freeze hook and the placement run in parallel, ahead of the previous Stop
            // action.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                new LazyAction(() => new ParallelAction(PreFrozenAntion(_gameStateMachine.CurrentResponse), WildAction(_gameStateMachine.CurrentResponse, _animateIcon))),
                _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction());

            // Order matters: removals finish first, then counter text is written on the marker
            // entities that remain, then EnableSound counts the frozen positions left after
            // removal.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction(() => new SequenceAction(
                    RemoveEntitiesIfNeeded(_gameStateMachine.CurrentResponse),
                    UpdateCounters(_gameStateMachine.CurrentResponse),
                    EnableSound(_gameStateMachine.CurrentResponse))),
                _gameStateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction());
        }
        
        /// <summary>
        /// Pre frozen actions.
        /// </summary>
        /// <returns>The frozen pre action.</returns>
        /// <param name="currentResponse">Response.</param>
        protected virtual AbstractAction PreFrozenAntion(ISpinResponse currentResponse)
        {
            // Default hook adds nothing; a subclass can return an action that runs in parallel
            // with WildAction when reels stop.
            return new EmptyIntervalAction();
        }

        private void CreateSystems(string marker)
        {
            // Strips the two named components from entities that carry the marker; UpdateOrder 101
            // and 501 set where these systems run relative to others in the same engine.
            new RemoveComponentsSystem(_reelEngine.EntityEngine, marker, "AccelerationInterpolate", "BrakingCalculationInfo") { UpdateOrder = 101 }.Register();
            // Keeps the entity cache updated for entities that carry the marker, using the
            // AddAsEquitable mode.
            new UpdateEntityCacheSystem(_reelEngine.EntityEngine, _reelEngine.EntityCacheHolder, new[] { _reelEngine.EntityEngine.GetComponentIndex(marker) }, UpdateEntityCacheMode.AddAsEquitable, UpdateEntityCacheMode.AddAsEquitable) { UpdateOrder = 501 }.Register();
        }

        /// <summary>
        /// Updates the counters.
        /// </summary>
        /// <returns>The counters action.</returns>
        /// <param name="response">Response.</param>
        protected virtual AbstractAction UpdateCounters(ISpinResponse response)
        {
            // Both lists are built when the Accelerate action is created, from that response; the
            // entities themselves are read later, when the action runs.
            var symbols = GetSymbolsOnRecovery(response)?.ToList();
            var symbolsAttach = GetSymbols(response)?.ToList();

            // If there are no Place and no Attach groups, no text is touched, even when frozen
            // entities still exist.
            if ((symbols != null && symbols.Any()) || (symbolsAttach != null && symbolsAttach.Any()))
            {
                List<AbstractAction> actions = new List<AbstractAction>();

                actions.Add(new EmptyIntervalAction());

                actions.Add(new SequenceAction(
                    new FuncIntervalAction(() => {
                        // Entities are fetched when the action runs, so the set reflects removals
                        // done earlier in the Accelerate sequence; the backing array can hold null
                        // slots, which are skipped.
                        var entities = _reelEngine.EntityEngine.GetEntities(_markerFilter);
                        foreach (Entity entity in entities.Array)
                        {
                            if (entity == null)
                            {
                                continue;
                            }

                            var reelIndex = entity.Get<int>(_reelIndex);
                            var lineIndex = entity.Get<int>(_lineIndex);
                            var pos = reelIndex + lineIndex * (int)_reelEngine.ReelConfig.ReelCount;

                            // Place groups are checked before Attach groups, so a cell listed in
                            // both takes its count from the Place group.
                            if (symbols != null && symbols.Any(p => p.Positions.Contains(pos)))
                            {
                                // The label shows CollectCount minus one and is empty when that is
                                // zero. Example: CollectCount 3 gives a formatted 2, and
                                // CollectCount 1 gives "".
                                var collectCount = symbols.Where(p => p.Positions.Contains(pos)).ToList().FirstOrDefault().CollectCount.GetValueOrDefault() - 1 == 0 ? "" : NumberFormatter.FormatLongCoins1K(symbols.Where(p => p.Positions.Contains(pos)).ToList().FirstOrDefault().CollectCount.GetValueOrDefault() - 1);

                                Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider, entity);
                                Game141HelperComponent.SetTextOnEntity(_iconNodeIndex, entity, collectCount, null, "icon_txt");
                            }
                            else if (symbolsAttach != null && symbolsAttach.Any(p => p.Positions.Contains(pos)))
                            {
                                var collectCount = symbolsAttach.Where(p => p.Positions.Contains(pos)).ToList().FirstOrDefault().CollectCount.GetValueOrDefault() - 1 == 0 ? "" : NumberFormatter.FormatLongCoins1K(symbolsAttach.Where(p => p.Positions.Contains(pos)).ToList().FirstOrDefault().CollectCount.GetValueOrDefault() - 1);

                                Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider, entity);
                                Game141HelperComponent.SetTextOnEntity(_iconNodeIndex, entity, collectCount, null, "icon_txt");
                            }
                            else
                            {
                                // Frozen entities whose cell is in neither list get their label
                                // cleared.
                                Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider, entity);
                                Game141HelperComponent.SetTextOnEntity(_iconNodeIndex, entity, "", null, "icon_txt");
                            }
                        }
                    }, true)
                ));

                return new ParallelAction(actions);
            }

            return new EmptyIntervalAction();
        }
        
        /// <summary>
        /// Creates the Wild action on recovery.
        /// </summary>
        /// <returns>The action on recovery.</returns>
        /// <param name="response">Response.</param>
        protected virtual AbstractAction WildActionOnRecovery(ISpinResponse response, bool animated)
        {
            // Place groups describe frozen wilds to rebuild after a restore. A null result (the
            // response has no groups) and an empty list both return an empty action.
            var symbols = GetSymbolsOnRecovery(response)?.ToList();
            if (symbols != null && symbols.Any())
            {
                var actions = new List<AbstractAction>();
                foreach (var group in symbols)
                {
                    foreach (var pos in group.Positions)
                    {
                        var reelIndex = (int)(pos % _reelEngine.ReelConfig.ReelCount);
                        var lineIndex = (int)(pos / _reelEngine.ReelConfig.ReelCount);
                        // The drawable id is the symbol id plus 30; the remove-all path subtracts
                        // 30 to get the symbol id back.
                        var drawableAnimationIndex = group.SymbolId.GetValueOrDefault() + 30;

                        var testEntity = _reelEngine.GetEntity(reelIndex, lineIndex, drawableAnimationIndex, _marker, FrozenWildClientMarker);
                        // Cells that already have a frozen entity for this drawable are skipped,
                        // which keeps one overlay per cell and avoids adding the same map key
                        // twice.
                        if (testEntity == null)
                        {
                            var entity = _reelEngine.CreateEntity(reelIndex, lineIndex, drawableAnimationIndex, _iconResourceProvider, _marker, FrozenWildClientMarker);
                            var offset = _reelEngine.InternalConfig.ReelsOffset[reelIndex];
                            // The screen position is the symbol size times the cell index plus the
                            // per-reel offset. Example: a width of 100, reel 2 and an X offset of
                            // 10 give X = 210.
                            entity.AddComponent("Position", new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * reelIndex + offset.X, _reelEngine.ReelConfig.SymbolSize.Y * lineIndex + offset.Y));
                            actions.Add(new SequenceAction(
                                new FuncIntervalAction(() =>
                                {
                                    // Registering the entity, showing it and recording the
                                    // position all wait until the action runs, so nothing appears
                                    // and the map does not change while the action is only being
                                    // built.
                                    entity.Register();
                                    entity.AddComponent("Visible", true);
                                    _frozenPositions.Add(pos.GetValueOrDefault(), group.SymbolId.GetValueOrDefault());
                                    if (animated) _iconSoundModel.GetIconSound(drawableAnimationIndex).Play();
                                    Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider, entity);
                                    // Recovery writes the group's CollectCount (0 when null)
                                    // through the overload that also takes the cell position,
                                    // unlike the placement path, which starts from an empty label.
                                    Game141HelperComponent.SetTextOnEntity(_iconNodeIndex, entity, group.CollectCount ?? 0, _reelEngine.GetPosition(reelIndex, lineIndex), null, "icon_txt");
                                }, true)
                            ));
                        }
                    }
                }
                // All recovered cells appear together. The optional delay applies only when
                // animated, and the recovery state passes false, so it shows them at once.
                return actions.Any() ? new SequenceAction(new EmptyIntervalAction(animated ? _preFrozenActionDuration : 0), new ParallelAction(actions)) : new EmptyIntervalAction();
            }

            return new EmptyIntervalAction();
        }
        
        /// <summary>
        /// Creates the Wild action.
        /// </summary>
        /// <returns>The action.</returns>
        /// <param name="response">Response.</param>
        protected virtual AbstractAction WildAction(ISpinResponse response, bool animated)
        {
            // Attach groups are the newly frozen cells for this spin; a null list or an empty one
            // gives an empty action.
            var symbols = GetSymbols(response)?.ToList();

            if (symbols != null && symbols.Any())
            {
                var subActions = new List<AbstractAction>();
                foreach (var group in symbols)
                {
                    // flag for add once
                    var soundAdded = false;
                    foreach (var pos in group.Positions)
                    {
                        var reelIndex = (int)(pos % _reelEngine.ReelConfig.ReelCount);
                        var lineIndex = (int)(pos / _reelEngine.ReelConfig.ReelCount);
                        var drawableAnimationIndex = group.SymbolId.GetValueOrDefault() + 30;

                        var testEntity = _reelEngine.GetEntity(reelIndex, lineIndex, drawableAnimationIndex, _marker, FrozenWildClientMarker);
                        if (testEntity == null)
                        {
                            var entity = _reelEngine.CreateEntity(reelIndex, lineIndex, drawableAnimationIndex, _iconResourceProvider, _marker, FrozenWildClientMarker);
                            var offset = _reelEngine.InternalConfig.ReelsOffset[reelIndex];
                            entity.AddComponent("Position", new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * reelIndex + offset.X, _reelEngine.ReelConfig.SymbolSize.Y * lineIndex + offset.Y));
                            // Each cell runs its own sequence: show it and start the freeze
                            // animation, wait for that animation's length, switch to the
                            // freeze-frame label and stop the animation, then refresh the cache
                            // entry.
                            subActions.Add(new SequenceAction(
                                new FuncIntervalAction(()=>{
                                    entity.Register();
                                    Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider, entity);
                                    Game141HelperComponent.SetTextOnEntity(_iconNodeIndex, entity, "", null, "icon_txt"); // sets text for default frame, the text for Freeze frames will be updated by another method
                                    entity.AddComponent("Visible", true);
                                    _frozenPositions.Add(pos.GetValueOrDefault(), group.SymbolId.GetValueOrDefault());
                                    _reelEngine.StartAnimation(entity, "freeze");
                                    if (!soundAdded)
                                    {
                                        _reelsSoundModel.GetSoundInstance("freeze").Stop();
                                        _reelsSoundModel.GetSoundInstance("freeze").Play();
                                        soundAdded = true;
                                    }
                                }, true),
                                new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(entity, "freeze")),
                                new FuncIntervalAction(() => {
                                    Game141HelperComponent.SetTextOnEntity(_iconNodeIndex, entity, "2", null, "icon_txt"); // sets text for Freeze frames
                                    _reelEngine.StopAnimation(entity, "freeze");
                                    // When the option is set, background sound resumes after each
                                    // cell's freeze animation ends.
                                    if (_pauseBgSound)
                                        _slotSoundController.PlayBackgroundSound();
                                }, true),
                                new UpdateEntityCacheAction(Container, entity, UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace)
                            ));
                        }
                    }
                }
                // All new cells animate in parallel; if every cell already had an entity, the
                // result is an empty action.
                return subActions.Any() ? new ParallelAction(subActions) : new EmptyIntervalAction();
            }

            return new EmptyIntervalAction();
        }
        
        /// <summary>
        /// Creates the actions removing frozen entities.
        /// </summary>
        /// <returns>The remove actions.</returns>
        /// <param name="response">Response.</param>
        protected virtual AbstractAction RemoveEntitiesIfNeeded(ISpinResponse response)
        {
            // A DeAttach group with null Positions means remove everything, and it takes
            // precedence over positional DeAttach groups in the same response.
            var groups = GetRemoveSymbols(response)?.ToList();
            var allGroups = GetRemoveAllSymbols(response)?.ToList();

            AbstractAction removeEntitiesIfNeeded;
            
            if (allGroups != null && allGroups.Any())
            {
                var soundAdded = false;
                List<AbstractAction> actions = new List<AbstractAction>();
                actions.Add(new EmptyIntervalAction());
                // Remove-all path: each marker entity defreezes in parallel, and only after all of
                // them finish are the entities removed from the engine and the map cleared.
                var allEntities = _reelEngine.EntityEngine.GetEntities(_markerFilter);

                List<AbstractAction> subActions = new List<AbstractAction>();
                foreach (var entity in allEntities.Array)
                {
                    if (entity == null)
                    {
                        continue;
                    }

                    var reelIndex = entity.Get<int>(_reelIndex);
                    var lineIndex = entity.Get<int>(_lineIndex);
                    var drawableIndex = entity.Get<int>(_drawIdIndex);

                    // Finds the reel entity that stopped under the frozen one by matching its
                    // drawable id to the current response's ViewReels value for the cell; this
                    // lookup happens when the action is built.
                    var entityUnderFrozen = _reelEngine.GetReelStopedEntities(reelIndex, lineIndex).FirstOrDefault(e => e.Get<int>(_drawIdIndex) == _gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex]);

                    subActions.Add(new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            if (entityUnderFrozen == null)
                            {
                                // With no matching entity, only a trace is written: no id swap and
                                // no defreeze animation start, but the later steps still run.
                                Log.Trace($"Entity under frozen is empty. Reel: {reelIndex}, Line: {lineIndex}. DrawIndex: {drawableIndex}");
                            }
                            else
                            {
                                // The reel entity takes the frozen symbol id (drawable id minus
                                // 30) and loses its IconValueDescription component, so the cell
                                // keeps showing the wild once the overlay is hidden.
                                Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entityUnderFrozen, drawableIndex - 30);

                                if (entityUnderFrozen.HasComponent<IconValueDescription>(_iconWithValuesIndex))
                                    entityUnderFrozen.RemoveComponent("IconValueDescription");

                                // One flag covers every entity in remove-all, so the defreeze
                                // sound starts once for the whole pass.
                                if (!soundAdded)
                                {
                                    _reelsSoundModel.GetSoundInstance("defreeze").Stop();
                                    _reelsSoundModel.GetSoundInstance("defreeze").Play();
                                    soundAdded = true;
                                }

                                _reelEngine.StartAnimation(entity, "defreeze");
                            }
                        }, true),
                        new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(entity, "defreeze")),
                        new UpdateEntityCacheAction(Container, entity, UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace),
                        new FuncIntervalAction(() =>
                        {
                            _reelEngine.StopAnimation(entity, "defreeze");
                            entity.AddComponent("Visible", false);
                            _reelsSoundModel.GetSoundInstance("defreeze").Stop();
                        }, true),
                        new UpdateEntityCacheAction(Container, entityUnderFrozen, UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace),
                        new FuncIntervalAction(() =>
                        {
                            // Last step for the cell: the entity under the frozen overlay is
                            // written into the cache slot for that cell.
                            _reelEngine.EntityCacheHolder.ReplaceEntity(reelIndex, lineIndex, entityUnderFrozen);
                        }, true)

                    ));
                }

                actions.Add(new SequenceAction(new FuncIntervalAction(() => {
                    _reelEngine.RemoveEntitiesByFilter(_iconResourceProvider, _marker);
                    _frozenPositions.Clear();
                }, true)));

                // Runs the per-entity sequences in parallel first, then the final removal and
                // clear.
                removeEntitiesIfNeeded = new SequenceAction(new ParallelAction(subActions), new SequenceAction(actions));

            }
            else if (groups != null && groups.Any())
            {
                var actions = new List<AbstractAction>();

                var soundAdded = false;

                foreach (var group in groups)
                {
                    foreach (var pos in group.Positions)
                    {
                        var reelIndex = (int)(pos % _reelEngine.ReelConfig.ReelCount);
                        var lineIndex = (int)(pos / _reelEngine.ReelConfig.ReelCount);

                        // Positional path handles only cells this provider has recorded; DeAttach
                        // positions with no map entry are ignored.
                        if (_frozenPositions.ContainsKey(pos.GetValueOrDefault()))
                        {
                            // The stored symbol id gives back the drawable id the entity was
                            // created with.
                            var drawableAnimationIndex = _frozenPositions[pos.GetValueOrDefault()] + 30;

                            if (_reelEngine.GetEntity(reelIndex, lineIndex, drawableAnimationIndex, _marker, FrozenWildClientMarker) != null)
                            {
                                var entity = _reelEngine.GetEntity(reelIndex, lineIndex, drawableAnimationIndex, _marker, FrozenWildClientMarker);
                                // The underlying reel entity is matched the same way as in
                                // remove-all, using the current response's ViewReels.
                                var entityUnderFrozen = _reelEngine.GetReelStopedEntities(reelIndex, lineIndex).FirstOrDefault(e => e.Get<int>(_drawIdIndex) == _gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex]);

                                actions.Add(new SequenceAction(
                                    new FuncIntervalAction(() => {
                                        if (!soundAdded)
                                        {
                                            _reelsSoundModel.GetSoundInstance("defreeze").Stop();
                                            _reelsSoundModel.GetSoundInstance("defreeze").Play();
                                            soundAdded = true;
                                        }

                                        if (entityUnderFrozen == null)
                                        {
                                            Log.Trace($"Entity under frozen is empty. Reel: {reelIndex}, Line: {lineIndex}. DrawIndex: {drawableAnimationIndex}");
                                        }
                                        else
                                        {
                                            // Reads the map entry while the action runs; the key
                                            // is removed in a later step of this same sequence, so
                                            // the read comes first.
                                            Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entityUnderFrozen, _frozenPositions[pos.GetValueOrDefault()]);

                                            if (entityUnderFrozen.HasComponent<IconValueDescription>(_iconWithValuesIndex))
                                                entityUnderFrozen.RemoveComponent("IconValueDescription");

                                            _reelEngine.StartAnimation(entity, "defreeze");
                                        }
                                    }, true),
                                    new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(entity, "defreeze")),

                                    new UpdateEntityCacheAction(Container, entity, UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace),
                                    new FuncIntervalAction(() => {
                                        _reelEngine.StopAnimation(entity, "defreeze");
                                        _reelsSoundModel.GetSoundInstance("defreeze").Stop();
                                        // Unlike remove-all, each entity here is hidden,
                                        // unregistered and dropped from the map on its own, and
                                        // the rest stay frozen.
                                        entity.AddComponent("Visible", false);
                                        entity.Unregister();
                                        _frozenPositions.Remove(pos.GetValueOrDefault());
                                    }, true),

                                    new UpdateEntityCacheAction(Container, entityUnderFrozen, UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace),
                                    new FuncIntervalAction(() =>
                                    {
                                        _reelEngine.EntityCacheHolder.ReplaceEntity(reelIndex, lineIndex, entityUnderFrozen);
                                    }, true)
                                ));
                            }
                        }
                    }
                }

                // Every matched cell defreezes in parallel; if no cell matched, an empty action is
                // returned.
                removeEntitiesIfNeeded = actions.Any() ? new ParallelAction(actions) : new EmptyIntervalAction();
            }
            else
            {
                removeEntitiesIfNeeded = new EmptyIntervalAction();
            }

            return removeEntitiesIfNeeded;
        }

        /// <summary>
        /// Gets the symbols.
        /// </summary>
        /// <returns>The symbols.</returns>
        /// <param name="response">Response.</param>
        protected IEnumerable<SpecialSymbolGroup> GetSymbols(ISpinResponse response)
        {
            // Returns null when the response has no SpecialSymbolGroups, and callers test for
            // that; the filter runs only when a caller enumerates it, here through ToList.
            return response.SpecialSymbolGroups?.Where(p => p.Type == _marker && p.SubType == "Attach");
        }

        /// <summary>
        /// Gets the symbols.
        /// </summary>
        /// <returns>The symbols.</returns>
        /// <param name="response">Response.</param>
        protected IEnumerable<SpecialSymbolGroup> GetSymbolsOnRecovery(ISpinResponse response)
        {
            // Place groups are read during recovery and also supply counter values in
            // UpdateCounters.
            return response.SpecialSymbolGroups?.Where(p => p.Type == _marker && p.SubType == "Place");
        }

        /// <summary>
        /// Gets the symbols.
        /// </summary>
        /// <returns>The symbols.</returns>
        /// <param name="response">Response.</param>
        protected IEnumerable<SpecialSymbolGroup> GetRemoveSymbols(ISpinResponse response)
        {
            // Only DeAttach groups with a position list, for removing single cells.
            return response.SpecialSymbolGroups?.Where(p => p.Type == _marker && p.SubType == "DeAttach" && p.Positions != null);
        }

        /// <summary>
        /// Gets the symbols.
        /// </summary>
        /// <returns>The symbols.</returns>
        /// <param name="response">Response.</param>
        protected IEnumerable<SpecialSymbolGroup> GetRemoveAllSymbols(ISpinResponse response)
        {
            // DeAttach groups without a position list, which start a full removal.
            return response.SpecialSymbolGroups?.Where(p => p.Type == _marker && p.SubType == "DeAttach" && p.Positions == null);
        }
    }
}
