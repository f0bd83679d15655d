/*
 * Drives the reel-nudge and sticky-wild animations of a slot game by building Pulse action trees
 * that callers run, while changing reel view data, entity components and the reel entity cache.
 * NudgeReel finds the special symbol group whose first position matches a reel, rewrites that
 * reel's view symbols, slides the reel by CalculateDestinationPosition and re-caches the landed
 * entities. Each nudge runs on that reel's own ActionActivator, so IsAllNudgesFinished can poll
 * for completion. CreateStickyWild, MoveStickyWild and RemoveStickyWild share
 * _currentStickyMovingWilds, keyed by flat reel position, and the MarkerForWilds component that
 * tags the overlay wild entities. A wild must be created at a position before it can be moved from
 * there, and RemoveStickyWild stamps each tagged wild's id and value onto the reel icon beneath it
 * before deleting all tagged entities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game121;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160
{
    /// <summary>
    /// Reuses the base provider's reel state, markers, root node, interpolation system and sound
    /// model. It turns the base moving-wild action into a no-op and adds reel nudges and overlay
    /// sticky wilds.
    /// </summary>
    internal class Game160MovingWildAnimationProvider : Game132MovingWildAnimationProvider
    {
        /// <summary>
        /// Frame duration passed to MoveReel for each nudge slide; it is 30 unless the constructor
        /// is given another value.
        /// </summary>
        private readonly int _duration;
        private readonly Node _gameNode;
        /// <summary>
        /// Overlay wild entities by flat reel position. Entries are added when a wild is created,
        /// rekeyed by MoveStickyWild and cleared by RemoveStickyWild.
        /// </summary>
        private readonly Dictionary<int, Entity> _currentStickyMovingWilds;
        private readonly Index _drawIdIndex;
        /// <summary>
        /// Component index of "Position", read by MoveStickyWild as the start point of a wild's
        /// slide.
        /// </summary>
        private readonly Index _positionIndex;
        /// <summary>
        /// Obtained with an as-cast, so it is null when the registered icon provider is not
        /// multi-scene. It is passed to every entity creation and id replacement below.
        /// </summary>
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        /// <summary>
        /// One activator per reel, indexed by reel number, so nudges on different reels run
        /// independently and each can be checked for completion.
        /// </summary>
        private readonly List<ActionActivator> _reelNudgeActivators;

        protected MultiSceneReelsEngine _reelsEngine { get; private set; }

        /// <summary>
        /// Component name put on every overlay wild. It keeps those wilds out of the original-icon
        /// lookup in CreateStickyWild, and RemoveStickyWild uses it as the filter to find and
        /// delete them.
        /// </summary>
        private readonly string MarkerForWilds = "StikyMovingWildMarker";

        /// <summary>
        /// Maps a jackpot index to a state-name prefix. CreateStickyWild appends "_red", so index 3
        /// sends "mega_red". An index outside 0 to 4 makes the indexer throw KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<double, string> _jpMapping = new Dictionary<double, string>()
        {
            { 0, "mini"},
            { 1, "minor"},
            { 2, "major"},
            { 3, "mega"},
            { 4, "grand"}
        };

        public Game160MovingWildAnimationProvider(ServiceContainer container, List<string> marker, string movingWildSoundName, int duration = 30)
            : base(container, marker, movingWildSoundName)
        {
            _duration = duration;
            _gameNode =container.GetService<ISlotGame>().GameNode;
            _currentStickyMovingWilds = new Dictionary<int, Entity>();
            // Hard cast: construction throws InvalidCastException if the game engine is not a
            // MultiSceneReelsEngine.
            _reelsEngine = (MultiSceneReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _positionIndex = _reelsEngine.EntityEngine.GetComponentIndex("Position");
            _drawIdIndex = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            _reelNudgeActivators = new List<ActionActivator>();
            // The list is sized from ReelCount, so NudgeReel's reel argument must lie between 0
            // and ReelCount-1.
            for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                _reelNudgeActivators.Add(new ActionActivator(_gameNode.Game));
            }

            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;

        }
        /// <summary>
        /// Each call replaces the action on this reel's activator. A null ReelsState does nothing,
        /// and a null group list returns before the activator is touched. When no group matches, or
        /// PositionShouldChange refuses, the activator still runs a zero-length action, so the reel
        /// reads as finished once it completes.
        /// </summary>
        public void NudgeReel(int reel)
        {
            if (_reelsStateProvider.ReelsState != null)
            {
                List<AbstractAction> sequenceNudgeActions = new List<AbstractAction>();
                // This zero-length first element keeps the parallel action non-empty when no nudge
                // is added.
                sequenceNudgeActions.Add(new EmptyIntervalAction(0));
                var symbolsGroup = _reelsStateProvider.ReelsState.SpecialSymbolGroups;
                var viewReels = _reelsStateProvider.ReelsState.ViewReels;
                // Only groups whose Type is in the base marker list take part. A null
                // SpecialSymbolGroups yields null here and ends the call.
                var markerGroups = symbolsGroup?.Where(p => _marker.Contains(p.Type)).ToList();
                if (markerGroups == null)
                {
                    return;
                } 
                // A reel is nudged only by the group that starts on it, matched through
                // FirstPosition.
                var symbolGroup = markerGroups.FirstOrDefault(x => x.FirstPosition == reel);
                _gameNode.FindById<Node>("fade_static_icons").StateMachine.SendEvent(new ParamEvent<string>("default"));
                if (symbolGroup != null && markerGroups.Any())
                {
                    if (PositionShouldChange(symbolGroup))
                    {
                        // The reel that actually moves comes from the group's first position, or 0
                        // if there is none. It can differ from the reel argument, which still
                        // selects the activator, the sound node and the final cache rewrite.
                        var reelIndex = symbolGroup.Positions.FirstOrDefault() ?? 0;
                        var symbolId = symbolGroup.SymbolId ?? 0;
                        // Every view cell of the nudged reel is overwritten with the group's
                        // symbol id at once, before any animation runs.
                        for (int i = 0; i < _reelsStateProvider.ReelsState.ViewReels[reelIndex].Count; i++)
                        {
                            _reelsStateProvider.ReelsState.ViewReels[reelIndex][i] = symbolId;
                        }
                        var actionList1 = new List<AbstractAction>();
                        var actionList2 = new List<AbstractAction>();
                        // Fixed reference captured by the deferred lambdas below.
                        SpecialSymbolGroup closureSymbol = symbolGroup;
                        actionList1.Add(new FuncIntervalAction(() =>
                        {
                            var nudgeReel = _root.FindById($"nudge_reel_{reelIndex}");
                            if (nudgeReel != null)
                            {
                                nudgeReel.StateMachine.SendEvent(new ParamEvent<string>("start_nudge"));
                            }
                        }));
                        // This reel's win tapes are set to drawable id 2, the same id
                        // HideScatterIcon gives to off-screen icons.
                        actionList1.Add(new FuncIntervalAction(() => _reelsEngine.IconsEnumerator.SetWinTapes(reelIndex, new List<int>() { 2, 2, 2 } )));
                        // HideScatterIcon is called on both sides of MoveReel, so the off-screen
                        // cells are reset again after the move has started.
                        actionList1.Add(new FuncIntervalAction(() => HideScatterIcon(reelIndex, closureSymbol)));
                        // CalculateDestinationPosition runs here, when the action executes, not
                        // when it is built. It also rewrites the drawable id of the cells that
                        // slide into view.
                        actionList1.Add(new FuncIntervalAction(() => _reelsEngine.MoveReel(reelIndex, CalculateDestinationPosition(closureSymbol), _duration)));
                        actionList1.Add(new FuncIntervalAction(() => HideScatterIcon(reelIndex, closureSymbol)));

                        // Waits until the shared position interpolation system is idle, which
                        // covers the reel slide and any other interpolation running then.
                        actionList1.Add(new ConditionAction(() => !_positionInterpolateSystem.IsActive()));
                        actionList1.Add(new FuncIntervalAction(() =>
                        {
                            var entities = new List<Entity>();
                            // Walks every cached line, including lines above the view. With
                            // AdditionalUpLines 1 and LineCount 5, i runs from -1 to 3.
                            for (int i = (int)-_reelEngine.InternalConfig.AdditionalUpLines; i < (int)(_reelEngine.InternalConfig.LineCount - _reelEngine.InternalConfig.AdditionalUpLines); ++i)
                            {
                                var entity = _reelEngine.EntityCacheHolder.GetAnimationEntities(reelIndex, i).FirstOrDefault();
                                entities.Add(entity);
                                // The first pass writes the first animation entity back into its
                                // own line slot through the base engine's cache.
                                UpdateEntityCache(reelIndex, i, entity);
                            }
                            foreach (var item in entities)
                            {
                                // The second pass files each entity again under the line index
                                // stored on the entity itself, on the reel passed to NudgeReel.
                                var lineIndex = item.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("LineIndex"));
                                _reelsEngine.EntityCacheHolder.ClearPosition(reel, lineIndex);
                                _reelsEngine.EntityCacheHolder.ReplaceEntity(reel, lineIndex, new[] { item });
                            }
                        }));


                        // The nudge node is reset to "default" and then sent "anim" only when a
                        // sound name was set. Otherwise this branch is a zero-length placeholder.
                        if (_movingWildSoundName != null)
                        {
                            actionList2.Add(
                                new FuncIntervalAction(() =>
                                {
                                    _root.FindById("nudge_reel_" + reel).StateMachine.SendEvent(new ParamEvent<string>("default"));
                                    _root.FindById("nudge_reel_" + reel).StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                }));
                        }
                        else
                        {
                            actionList2.Add(new EmptyIntervalAction(0));
                        }

                        // The slide sequence and the nudge-node trigger run side by side.
                        sequenceNudgeActions.Add(new ParallelAction(new SequenceAction(actionList1),new SequenceAction(actionList2)));
                    }
                }
                _reelNudgeActivators[reel].Action = new ParallelAction(sequenceNudgeActions);
                _reelNudgeActivators[reel].Start();
                // Done clears the action, which is what IsAllNudgesFinished polls. A reel counts
                // as busy from Start until then.
                _reelNudgeActivators[reel].Action.Done += () => { _reelNudgeActivators[reel].Action = null; };
            }
        }

        /// <summary>
        /// Replaces one cell of the base engine's entity cache with a single entity.
        /// </summary>
        private void UpdateEntityCache(int reel, int line, Entity entity)
        {
            _reelEngine.EntityCacheHolder.ReplaceEntity(reel, line, new[] { entity});
        }

        /// <summary>
        /// True once every reel's activator has had its action cleared by the Done handler set in
        /// NudgeReel.
        /// </summary>
        public bool IsAllNudgesFinished()
        {
            return _reelNudgeActivators.All(x => x.Action == null);
        }

        /// <summary>
        /// Replaces the base moving-wild action with a zero-length no-op. Wild motion here goes
        /// through NudgeReel and the sticky-wild methods instead.
        /// </summary>
        protected override AbstractAction BuildMovingWildAction()
        {
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Resets the icons just outside the view on the side the reel will bring in, removing
        /// their value label and setting drawable id 2. Only entities with an IconNode change, and
        /// empty cells are skipped.
        /// </summary>
        private void HideScatterIcon(int reelIndex, SpecialSymbolGroup symbolGroup)
        {
            var nudgeuped = symbolGroup.Type == "nudgeUp";
            if (nudgeuped)
            {
                for (int i = (int)_reelsEngine.ReelConfig.LineCount; i < _reelsEngine.ReelConfig.LineCount + (symbolGroup.CollectCount ?? 0); i++)
                {
                    var entity = _reelsEngine.GetReelStopedEntities(reelIndex, i).FirstOrDefault();

                    if (entity == null)
                    {
                        continue;
                    } 

                    var iconNode = entity.HasComponent<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"));
                    if (iconNode)
                    {
                        var isValue = entity.HasComponent<MultiSceneIconValueDescription>(_reelsEngine.EntityEngine.GetComponentIndex("IconValue"));
                        if (isValue)
                        {
                            entity.RemoveComponent("IconValue");
                        }
                        entity.Set(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 2);
                    }
                }
            }
            else
            {
                // Other groups cover lines above the view, so CollectCount 2 gives lines -2 and
                // -1. The expression parses as (0 - CollectCount) ?? 0, which is still 0 when
                // CollectCount is null, so no line is visited.
                for (int i = 0 - symbolGroup.CollectCount??0; i < 0; i++)
                {
                    var entity = _reelsEngine.GetReelStopedEntities(reelIndex, i).FirstOrDefault();
                    if (entity == null)
                    {
                        continue;
                    } 

                    var iconNode = entity.HasComponent<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"));
                    if (iconNode)
                    {
                        var isValue = entity.HasComponent<MultiSceneIconValueDescription>(_reelsEngine.EntityEngine.GetComponentIndex("IconValue"));
                        if (isValue)
                        {
                            entity.RemoveComponent("IconValue");
                        }
                        entity.Set(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 2);
                    }
                }
            }
        }

        protected override Vector2D CalculateDestinationPosition(SpecialSymbolGroup symbolGroup)
        {
            var reelIndex = symbolGroup.Positions.FirstOrDefault()??0;
            var positionsMove = symbolGroup.CollectCount??0;
            var nudgeUp = symbolGroup.Type == "nudgeUp" ? -1 : 1;
            for (int i = 1; i <= positionsMove; i++)
            {
                int line = 1 - nudgeUp - i * nudgeUp;
                var item = _reelsEngine.GetReelStopedEntities(reelIndex, line).FirstOrDefault();
                item.RemoveComponent("DrawableIndex");
                item.AddComponent("DrawableIndex", symbolGroup.SymbolId??0);
            }
            return new Vector2D(0, nudgeUp * positionsMove * _reelsEngine.ReelConfig.SymbolSize.Y);
        }

        /// <summary>
        /// The entity is built hidden and added to the map at once, so a second call for the same
        /// position returns an empty action. The wild becomes visible only when the returned action
        /// runs. jackpotIndex is read only for wild id 12 when state is not "Credit".
        /// </summary>
        public AbstractAction CreateStickyWild(int position, double iconValue, int wildId, string state, double jackpotIndex)
        {
            var actionList = new List<AbstractAction>();
            int stickyPosition = position;
            if (_currentStickyMovingWilds.ContainsKey(stickyPosition))
                return new EmptyIntervalAction(0);
            var reel = _reelsEngine.GetReelByPosition(stickyPosition);
            var line = _reelsEngine.GetLineByPosition(stickyPosition);

            // The reel icon under the cell, skipping any overlay wild already tagged with
            // MarkerForWilds.
            var originalEntity = _reelsEngine.GetReelStopedEntities(reel, line, false)
                .FirstOrDefault(arg => !arg.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex(MarkerForWilds)));

            var newEntity = _reelsEngine.CreateEntity(reel, line, wildId, _iconResourceProvider, new[] { MarkerForWilds});

            var reelsOffset = _reelsEngine.InternalConfig.ReelsOffset[reel];
            newEntity.AddComponent("Position", new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * reel + reelsOffset.X,
                _reelsEngine.ReelConfig.SymbolSize.Y * line + reelsOffset.Y));
            newEntity.AddComponent("IconValue", new MultiSceneIconValueDescription("icon_txt", iconValue, stickyPosition));
            newEntity.AddComponent("Visible", false);
            _currentStickyMovingWilds.Add(stickyPosition, newEntity);

            actionList.Add(new FuncIntervalAction(() =>
            {
                if (originalEntity != null )
                {
                    // The icon beneath is switched to drawable id 21, its icon is rebuilt, and the
                    // cell's cache slot holds only that entity. MoveStickyWild checks for this
                    // same id 21 before disabling an icon.
                    Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, originalEntity, 21);
                    Game141HelperComponent.AddIconToEntity(_reelsEngine, _iconResourceProvider, originalEntity);
                    _reelsEngine.EntityCacheHolder.ClearPosition(reel, line);
                    _reelsEngine.EntityCacheHolder.ReplaceEntity(reel, line, new[] { originalEntity });
                }
                newEntity.Register();
                // The wild's label shows the value formatted by NumberFormatter.FormatLongCoins1K.
                Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"), newEntity, NumberFormatter.FormatLongCoins1K(iconValue), null, "icon_txt");
                newEntity.AddComponent("Visible", true);

                // For wild id 12, the icon's "prize_wild" node gets "credits_red" when state is
                // "Credit", and otherwise the jackpot name plus "_red". RemoveStickyWild reads
                // these states back later; other ids go to "default_2".
                if (wildId == 12)
                {
                    newEntity.AddComponent("LoadSingleScene", false);
                    var iconNode = newEntity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                    var prizeWild = iconNode.FindById("prize_wild");
                    _reelsEngine.SwitchIconToState(newEntity, "default");
                    if (state == "Credit")
                    {
                        prizeWild.StateMachine.SendEvent(new ParamEvent<string>("credits_red"));
                    }
                    else
                    {
                        prizeWild.StateMachine.SendEvent(new ParamEvent<string>(_jpMapping[jackpotIndex] + "_red"));
                    }
                }
                else
                    _reelsEngine.SwitchIconToState(newEntity, "default_2");
            }));


            if (actionList.Count == 0)
                return new EmptyIntervalAction(0);

            return new SequenceAction(actionList);
        }

        /// <summary>
        /// Moves tracked wilds from initialPos[i] to newPosition[i] and returns one parallel
        /// action, followed by a restart of the "moving" sound. newPosition needs at least as many
        /// entries as initialPos. Positions missing from the map, or mapped to null, are skipped.
        /// </summary>
        public AbstractAction MoveStickyWild(IList<int> initialPos, IList<int> newPosition)
        {
            if (initialPos == null || newPosition == null || _currentStickyMovingWilds == null)
                return new EmptyIntervalAction(0);

            var soundStartAction = new FuncIntervalAction(() =>
            {
                _reelSoundsModel.GetSoundInstance("moving")?.Stop();
                _reelSoundsModel.GetSoundInstance("moving")?.Play();
            });

            var actionList = new List<AbstractAction>();
            var played = false;
            var played1 = false;
            for (int i = 0; i < initialPos.Count; i++)
            {
                var actionList2 = new List<AbstractAction>();
                var initPos = initialPos[i];
                var newPos = newPosition[i];
                if (!_currentStickyMovingWilds.ContainsKey(initPos))
                {
                    continue;
                }

                var entity = _currentStickyMovingWilds[initPos];
                if (entity == null) continue;
                // The old key is removed when the action is built, and the new key is written when
                // it runs. So a chain such as 1 to 2 and 2 to 3 frees both keys before either is
                // written again.
                _currentStickyMovingWilds.Remove(initPos);
                var newLine = _reelsEngine.GetLineByPosition(newPos);
                var newReel = _reelsEngine.GetReelByPosition(newPos);
                var newOffset = _reelsEngine.InternalConfig.ReelsOffset[newReel];
                int duration =  40;
                
                actionList2.Add(new FuncIntervalAction(() =>
                {
                    // Any entry already at the target key is dropped so the moving wild takes it
                    // over.
                    if (_currentStickyMovingWilds.ContainsKey(newPos))
                    {
                        _currentStickyMovingWilds.Remove(newPos);
                    }

                    _currentStickyMovingWilds.Add(newPos, entity);
                    var oldPosition = entity.Get<Vector2D>(_positionIndex);
                    // X is rounded up with Math.Ceiling. Y uses the same cell formula as
                    // CreateStickyWild.
                    var targetPosition = new Vector2D((float)Math.Ceiling(_reelsEngine.ReelConfig.SymbolSize.X * newReel + newOffset.X),
                        _reelsEngine.ReelConfig.SymbolSize.Y * newLine + newOffset.Y);
                    var interpolateAction = new InterpolateIntervalAction<Vector2D>
                    {
                        Duration = duration,
                        StartValue = oldPosition,
                        EndValue = targetPosition,
                        InterpolateFunction = Vector2D.LinearInterpolation,
                        TimeFunction = f => f * f / (2.0f * (f * f - f) + 1.0f)
                    };
                    interpolateAction.Begin();
                    // TopLayerIcon stays set through the slide and the activation, and is removed
                    // in the last step.
                    entity.AddComponent("TopLayerIcon", true);
                    entity.AddComponent("PositionInterpolate", interpolateAction);
                }));

                // The flag is captured before it is set to true, so only the first moved wild's
                // sequence restarts the "moving" sound. The same pattern below limits the
                // "activate" sound to the first wild.
                var movingPlayed = played;
                actionList2.Add(new FuncIntervalAction(() =>
                {
                    if (!movingPlayed)
                    {
                        _reelSoundsModel.GetSoundInstance("moving")?.Stop();
                        _reelSoundsModel.GetSoundInstance("moving")?.Play();
                    }
                }));
                played = true;

                // Waits for the shared interpolation system to go idle, so a wild activates only
                // after every slide running at that time has ended.
                actionList2.Add(new ConditionAction(() => !_positionInterpolateSystem.IsActive()));

                actionList2.Add(new FuncIntervalAction(() =>
                {
                    var drawId = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                    // This is the reel icon under the landing cell, found as the first entity
                    // whose drawable id differs from the wild's. A null result skips the disable
                    // step.
                    var reelStopedEntities = _reelEngine.EntityCacheHolder.GetAnimationEntities(newReel, newLine)
                        .FirstOrDefault(arg => arg.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) !=
                                               drawId);
                    var animatedDrawId = reelStopedEntities?.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

                    // Wild id 12 plays "activate_2", and all others play "activate".
                    if (drawId == 12)
                        _reelsEngine.StartAnimation(entity, "activate_2");
                    else
                        _reelsEngine.StartAnimation(entity, "activate");

                    // The icon below is disabled unless it already has drawable id 21.
                    if (reelStopedEntities != null && animatedDrawId != 21)
                        _reelsEngine.SwitchIconToState(reelStopedEntities, "disable");
                }));

                var activatePlayed = played1;
                actionList2.Add(
                    new FuncIntervalAction(() =>
                    {
                        if (!activatePlayed)
                        {
                            _reelSoundsModel.GetSoundInstance("activate")?.Stop();
                            _reelSoundsModel.GetSoundInstance("activate")?.Play();
                        }
                    }));
                played1 = true;

                // The pause length comes from the "activate" animation, even when "activate_2" was
                // started.
                actionList2.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "activate")));
                
                // After the pause, the icon beneath is switched to id 21 and rebuilt. The wild's
                // reel, line and position-in-reel components are pointed at its new cell, which
                // RemoveStickyWild later reads.
                actionList2.Add(new FuncIntervalAction(() =>
                {
                    var drawId = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                    var reelStopedEntities = _reelEngine.EntityCacheHolder.GetAnimationEntities(newReel, newLine)
                        .FirstOrDefault(arg => arg.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) !=
                                               drawId);
                    if (reelStopedEntities != null)
                    {
                        Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, reelStopedEntities, 21);
                        Game141HelperComponent.AddIconToEntity(_reelsEngine, _iconResourceProvider, reelStopedEntities);
                    }

                    _reelsEngine.StopAnimation(entity, "activate");
                    if (drawId == 12)
                        _reelsEngine.SwitchIconToState(entity, "default_2");
                    entity.RemoveComponent("TopLayerIcon");
                    entity.AddComponent("ReelIndex", newReel);
                    entity.AddComponent("LineIndex", newLine);
                    entity.AddComponent("PositionInReel", newLine);

                }));
                actionList.Add(new SequenceAction(actionList2));

            }

            if (actionList.Count == 0)
                return new EmptyIntervalAction(0);
            // The sound restart runs only after every wild move has finished.
            return new SequenceAction(new ParallelAction(actionList), soundStartAction);
        }

        /// <summary>
        /// Returns one action that merges each tagged overlay wild into the reel icon under it,
        /// then deletes all tagged entities and clears the map. It reads ReelIndex, LineIndex,
        /// DrawableIndex and IconValue from each wild.
        /// </summary>
        public AbstractAction RemoveStickyWild()
        {
            var actionList = new List<AbstractAction>();
            actionList.Add(new FuncIntervalAction(() =>
            {
                var index = _reelsEngine.EntityEngine.GetComponentIndex(MarkerForWilds);
                var filter = _reelsEngine.EntityEngine.GetFilterByIndex(index);
                var reelStopedEntities = _reelsEngine.EntityEngine.GetEntities(filter)?.Array?.ToList();
                if (reelStopedEntities != null)
                {
                    foreach (var item in reelStopedEntities)
                    {

                        var reel = item.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("ReelIndex"));
                        var line = item.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("LineIndex"));
                        var drawId = item.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                        var iconValue = item.Get<MultiSceneIconValueDescription>(_reelsEngine.EntityEngine.GetComponentIndex("IconValue"));
                        // Only this copy's number value is used, for the label text below.
                        var newIconValue = new MultiSceneIconValueDescription(iconValue.ValueTextNodeId, iconValue.NumberValue ,_reelsEngine.GetPosition(reel, line), iconValue.State);
                        var reelStopedEntitiesr = _reelEngine.EntityCacheHolder.GetAnimationEntities(reel, line)
                            .FirstOrDefault(arg => arg.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) !=
                                                   drawId);
                        if (reelStopedEntitiesr != null)
                        {
                            // A wild with id 12 passes on an id chosen from its "prize_wild"
                            // state: credits_red 14, mini_red 15, minor_red 16, major_red 17,
                            // mega_red 18, grand_red 19. If several states are active, the last
                            // one checked wins. If none is active, id 12 is kept.
                            if (drawId == 12)
                            {
                                var nodeIcon = item.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"));
                                if(nodeIcon.FindById("prize_wild").StateMachine.AnyActiveState("credits_red"))
                                    drawId = 14;

                                if(nodeIcon.FindById("prize_wild").StateMachine.AnyActiveState("mini_red"))
                                    drawId = 15;

                                if(nodeIcon.FindById("prize_wild").StateMachine.AnyActiveState("minor_red"))
                                    drawId = 16;

                                if(nodeIcon.FindById("prize_wild").StateMachine.AnyActiveState("major_red"))
                                    drawId = 17;

                                if (nodeIcon.FindById("prize_wild").StateMachine.AnyActiveState("mega_red"))
                                    drawId = 18;

                                if(nodeIcon.FindById("prize_wild").StateMachine.AnyActiveState("grand_red"))
                                    drawId = 19;

                            }

                            // The icon beneath gets an empty draw animation and takes the wild's
                            // drawable id. Its icon is rebuilt, and every "icon_txt" text node
                            // shows the wild's value. The wild first loses its draw, icon node,
                            // update and value components.
                            reelStopedEntitiesr.AddComponent<AbstractAction>("DrawAnimation", new EmptyIntervalAction(0));
                            item.RemoveComponent("DrawAnimation");
                            item.RemoveComponent("IconNode");
                            item.RemoveComponent("NeedUpdate");
                            item.RemoveComponent("IconValue");
                            Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, reelStopedEntitiesr, drawId);
                            Game141HelperComponent.AddIconToEntity(_reelsEngine, _iconResourceProvider, reelStopedEntitiesr);
                            var res = reelStopedEntitiesr.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                                .FindAllById<BitmapTextNode>("icon_txt");
                            if (res != null && res.Any())
                            {
                                foreach (var node in res)
                                {
                                    node.Text = NumberFormatter.FormatLongCoins1K(newIconValue.NumberValue??0);
                                }
                            }
                            continue;
                        }

                    }
                }
                // Removes every entity tagged with MarkerForWilds. A wild with no differing icon
                // beneath it is deleted without passing on its id or value.
                _reelsEngine.RemoveEntitiesByFilter(_iconResourceProvider, MarkerForWilds);
                _currentStickyMovingWilds.Clear();
            }));

            if (actionList.Count == 0)
                return new EmptyIntervalAction(0);

            return new ParallelAction(actionList);
        }
    }
}
