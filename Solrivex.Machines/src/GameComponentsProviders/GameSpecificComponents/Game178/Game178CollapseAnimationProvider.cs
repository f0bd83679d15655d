/*
 * Builds and installs the animation sequence that runs each time the game state machine enters its
 * collapse state. It waits for the lightning feature, prepares hidden entities, and plays the bang
 * step: win animations, bang sound, per-icon collapse animations and removal of winning icons.
 * Then surviving icons in each affected reel fall by the number of cleared cells below them, and
 * new icons drop in per reel with staggered delays. The steps share the reels engine's entity
 * cache, its hidden entity lists and the response's win lines, so their order in the constructor's
 * sequence matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.Common.CollapseReelEngine;
using Solrivex.Machines.Slots.Config;
using Solrivex.Machines.Slots.FreeFallReelsEngine;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game162;
using Solrivex.Machines.Slots.ReelsEngine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178
{
    class Game178CollapseAnimationProvider : GameComponentProvider
    {
        readonly IIconEnumerator _iconEnumerator;
        readonly IReelSoundModel _reelSoundModel;
        readonly CollapsingGameConfig _gameConfig;
        readonly CollapseReelsEngineV2 _reelsEngine;
        readonly IconAnimationHelper _iconAnimationHelper;
        readonly bool _playBangSound;
        readonly bool _playCollapseSound;
        /// <summary>
        /// Unlike the other services, this field is not readonly; its fast-spins flag is read once
        /// per bang position while the bang action is built.
        /// </summary>
        GameTimeAccelerationProvider _fastSpinsProvider;
        readonly bool _useWinTexts;
        /// <summary>
        /// Stays null unless the constructor gets useWinTexts set to true, and BuildBangAction
        /// checks for that null before adding win texts.
        /// </summary>
        readonly Game162PayItemController _payItemController;

        readonly Game178AnticipationProvider _anticipationProvider;
        readonly Game178LightningFeatureProvider _lightningFeatureProvider;
        readonly IThorFeatureProvider _thorFeatureProvider;
        readonly IFallDelayLogicProvider _fallDelayLogicProvider;

        public Game178CollapseAnimationProvider(ServiceContainer container, bool playBangSound, bool playCollapseSound, bool useWinTexts = false)
            : base(container)
        {
            _playBangSound = playBangSound;
            _playCollapseSound = playCollapseSound;
            _useWinTexts = useWinTexts;

            // Kept as a local only; the lambdas in the collapse sequence capture it and read
            // CurrentResponse when they run, not at construction.
            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _anticipationProvider = container.GetService<Game178AnticipationProvider>();
            _reelSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            // Direct casts, so a registered config or engine of another type throws
            // InvalidCastException when the provider is created.
            _gameConfig = (CollapsingGameConfig)container.GetService<IGameConfigProvider>().GameConfig;
            _reelsEngine = (CollapseReelsEngineV2)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            _iconAnimationHelper = _reelsEngine.IconAnimationHelper;
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
            _fallDelayLogicProvider = container.GetService<IFallDelayLogicProvider>();
            _lightningFeatureProvider = container.GetService<Game178LightningFeatureProvider>();
            _thorFeatureProvider = container.GetService<IThorFeatureProvider>();

            if (_useWinTexts)
            {
                _payItemController = container.GetService<Game162PayItemController>();
            }

            // The bang and collapse steps are LazyActions, so they are built from the response
            // current at that moment. Bang must come before collapse because CollapseAction
            // overwrites response.WinLines with the current round's lines. Falling icons get the
            // IgnoreAnimatedIcons marker, which ResetIgnoreAnimatedIconsMarker clears afterwards.
            gameStateMachine.CollapseState.EnterAction = new SequenceAction(
                // Wait till all icons is played
                new ConditionIntervalAction(() => _lightningFeatureProvider.AllPlayed).WithDuration(-1),
                // Prepare to collapse - free unused animated icons entities
                new FuncIntervalAction(() =>
                {
                    (_reelsEngine as FreeFallReelsEngineWithFollowEntitites)?.ToCollapse();
                }, true),
                // Prepare to collapse - get hidden icons entities and store them
                new FuncIntervalAction(_reelsEngine.InitHiddenEntities, true),
                // Collapse current bang
                new LazyAction(() => BuildBangAction(
                    gameStateMachine.CurrentResponse.WinLines,
                    GetNewIcons(gameStateMachine.CurrentResponse) // get current bang and new icons positions
                )),
                // Falling down icons
                new LazyAction(()=> CollapseAction(gameStateMachine.CurrentResponse)),
                // Reset removed entities markers
                new FuncIntervalAction(ResetIgnoreAnimatedIconsMarker, true),
                // Wait for slot to collapse
                new ConditionIntervalAction(_reelsEngine.SlotCollapsed).WithDuration(-1),
                // Increment collapsing counter
                new FuncIntervalAction(() =>
                {
                    (gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup)
                        .CollapsingCounter++;
                }, true),
                // Stop anticipation
                new LazyAction(() => _anticipationProvider.StopAnticipation())
            );
        }

        /// <summary>
        /// Groups the bang positions by reel and makes one instant step per reel that lost at least
        /// one icon. The steps run in reel order, and each one shifts that reel's surviving icons
        /// down.
        /// </summary>
        AbstractAction FallCurrentAction(List<int> bangPositions)
        {
            var actions = new List<AbstractAction>();

            for (int reel = 0; reel < _reelsEngine.ReelConfig.ReelCount; reel ++)
            {
                // If current reel contains at least one current bang icon
                if (bangPositions.Any(p => _reelsEngine.GetReelByPosition(p) == reel))
                {
                    // Fall down icons in current reel
                    var positions = bangPositions.Where(p => _reelsEngine.GetReelByPosition(p) == reel).ToList();

                    // Using copy, reel will be changed in foreach cycle
                    var reelCopy = reel;

                    // The closure captures reelCopy and this reel's own positions list, so each
                    // step works on its own reel when it runs later.
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        FallDownCurrentReels(reelCopy, positions);
                    }, true));
                }
            }

            return new SequenceAction(actions);
        }

        /// <summary>
        /// For each reel that receives new icons, the lightning feature's action for that reel runs
        /// first, then the fall. The per-reel sequences are combined by ToParallelWithIntervals
        /// using the reel delays from the fall-delay provider.
        /// </summary>
        AbstractAction FallNewAction(List<int> newPositions, List<int> newReels)
        {
            var fallDelays = _fallDelayLogicProvider.GetReelFallDelay();

            var actions = new List<AbstractAction>();

            for (int reel = 0; reel < _reelsEngine.ReelConfig.ReelCount; reel ++)
            {
                // If current reel contains at least one new bang icon
                if (newPositions.Any(p => _reelsEngine.GetReelByPosition(p) == reel))
                {
                    // Fall down icons in current reel
                    var positions = newPositions.Where(p => _reelsEngine.GetReelByPosition(p) == reel).ToList();
                    // newReels runs parallel to newPositions, and this keeps the entries whose
                    // index belongs to one of this reel's positions. Example: newPositions [2,7,3]
                    // and newReels [a,b,c], where 2 and 7 are on this reel, give positions [2,7]
                    // and reels [a,b]. IndexOf finds the first match, so a repeated position maps
                    // to its first entry.
                    var reels = newReels.Where((r, index) => positions.Any(p => newPositions.IndexOf(p) == index))
                        .ToList();
                    // Using copy, reel will be changed in foreach cycle
                    var reelCopy = reel;

                    actions.Add(new SequenceAction(_lightningFeatureProvider.GetActionForReel(positions, reels),
                        new FuncIntervalAction(() =>
                        {
                            FallDownNewReels(reelCopy, positions, reels);
                        }, true)));
                }
            }

            return actions.ToParallelWithIntervals(fallDelays);
        }

        /// <summary>
        /// Returns a zero-length action when the response carries no InternalCollapsingSpecGroup.
        /// Otherwise it returns, in sequence: mark the bang reels as spun, drop the current icons,
        /// run anticipation, drop the new icons alongside the collapse sound, run the Thor
        /// put-down, then wait RoundFallingStartDelay.
        /// </summary>
        AbstractAction CollapseAction(ISpinResponse response)
        {
            var additionalData = response.AdditionalData as InternalCollapsingSpecGroup;

            if (additionalData != null)
            {
                var actions = new List<AbstractAction>();

                // Helper lists with all positions
                List<int> bangPositions = response.WinLines.Count > 0
                    ? response.WinLines.GetPositions()
                    : additionalData.CurrentRound.WinLines?.GetPositions() ?? new List<int>();
                var newPositions = additionalData.CurrentRound.Positions;
                var newReels = GetNewIcons(response);
                var bangReels = bangPositions.Select(position => _reelsEngine.GetReelByPosition(position)).Distinct()
                    .ToList();

                // bangPositions has already been taken from the old value. From here on, the
                // response holds the current round's lines, or an empty list.
                response.WinLines = additionalData.CurrentRound.WinLines ?? new List<Line>();

                // A zero-length placeholder, so the parallel step below still works when the
                // collapse sound is off.
                AbstractAction collapseSound = new EmptyIntervalAction(0);

                if (_playCollapseSound)
                {
                    collapseSound = new PlaySoundAction(_reelSoundModel.GetSoundInstance("collapse"));
                }

                // Current icons falling
                var fallCurrentAction = FallCurrentAction(bangPositions);

                // Anticipation action
                var anticipation = new LazyAction(() => _anticipationProvider.Anticipation(newPositions, bangPositions));

                // New icons falling
                var fallNewAction = FallNewAction(newPositions, newReels);

                // Reset marks
                actions.Add(new FuncIntervalAction(() =>
                {
                    (_reelsEngine as FreeFallReelsEngineWithFollowEntitites)?.MarkReelsSpinned(bangReels);
                }, true));

                // Parallel fall down with collapse sound
                actions.Add(new SequenceAction(fallCurrentAction,
                    anticipation,
                    new ParallelAction(fallNewAction, collapseSound),
                    new FuncIntervalAction(() => _thorFeatureProvider.ActivatePutDownIfNeeded(newReels), true)
                ));

                // Wait during cascade
                actions.Add(new EmptyIntervalAction(_gameConfig.RegularSpinCollapsingConfig.CollapsingParameters.RoundFallingStartDelay));

                return new SequenceAction(actions);
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Returns three parallel groups run in sequence. First come the "anim" win animations, win
        /// sound and win texts. Next come the bang sound, each position's "collapse" animation and
        /// the hammer raise. Last, each position's old entities are removed. Every animation runs
        /// alongside an empty interval of its longest duration, so the group lasts that long.
        /// </summary>
        AbstractAction BuildBangAction(List<Line> winLines, List<int> newIcons)
        {
            var positions = winLines.GetPositions();
            var sequenceActions = new List<AbstractAction>();
            var parallelActions = new List<AbstractAction>();

            int durationCollapse = 0;
            var animationsActions = new List<AbstractAction>();

            // Add sounds
            if (_playBangSound)
            {
                var winLineActionProvider = Container.GetService<IWinLineActionProvider>();
                // CreateActions fills the provider's sound action properties from the first win
                // line. FirstOrDefault passes null when there are no lines. The regular sound is
                // preferred, and the wild sound is used only when the regular one is null.
                winLineActionProvider.CreateActions(winLines.FirstOrDefault(), "anim");

                var soundAction = winLineActionProvider.WinLineRegularSoundAction ??
                                  winLineActionProvider.WinLineWildSoundAction;

                // Stopping before playing makes a bang that is still playing start again from the
                // beginning.
                var sounds = new SequenceAction(new StopSoundAction(_reelSoundModel.GetSoundInstance("bang")),
                    new PlaySoundAction(_reelSoundModel.GetSoundInstance("bang")));

                sequenceActions.Add(sounds);

                if (soundAction != null)
                    animationsActions.Add(soundAction);
            }

            int durationAnim = 0;

            var bangNotUpdatedActions = new List<AbstractAction>();
            foreach (var position in positions)
            {
                var closurePosition = position;
                // Overwritten on each pass, so after the loop it holds the last position's
                // collapse duration. The hammer delay is half of it with integer division: 801
                // gives 400, and no positions give 0.
                durationCollapse = _iconAnimationHelper.GetMaxAnimDuration(closurePosition, "collapse");
                durationAnim = _iconAnimationHelper.GetMaxAnimDuration(closurePosition, "anim");

                animationsActions.Add(new ParallelAction(
                    new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnIcon(closurePosition, "anim", true), false),
                    new EmptyIntervalAction(durationAnim)
                ));

                sequenceActions.Add(new ParallelAction(
                    new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnIcon(closurePosition, "collapse", true), false),
                    new EmptyIntervalAction(durationCollapse)
                ));

                // Skip icon animations in fast spins mode
                if (_fastSpinsProvider.IsFastSpinsEnabled)
                {
                    animationsActions = new List<AbstractAction>();
                }

                // Remove old icons entities from model
                bangNotUpdatedActions.Add(new FuncIntervalAction(() => {

                    var lineIndex = _iconAnimationHelper.GetLineIndex(closurePosition);
                    var reelIndex = _iconAnimationHelper.GetReelIndex(closurePosition);

                    // Animations
                    var entities = _reelsEngine.EntityCacheHolder.GetAnimationEntities(reelIndex, lineIndex, false);
                    entities.ForEach(entity =>
                    {
                        _reelsEngine.HideAnimEntity(entity);
                        entity.RemoveComponent("IgnoreAnimatedIcons");
                        entity.RemoveComponent("AccelerationInterpolate");
                    });

                    //Sounds
                    entities = _reelsEngine.EntityCacheHolder.GetSoundEntities(reelIndex, lineIndex, false);
                    entities.ForEach(entity =>
                    {
                        _reelsEngine.HideSoundEntity(entity);
                        entity.RemoveComponent("IgnoreAnimatedIcons");
                        entity.RemoveComponent("AccelerationInterpolate");
                    });

                    // Entities collection
                    entities = _iconAnimationHelper.GetEntities(closurePosition);
                    entities.ForEach(e =>
                    {
                        _reelsEngine.EntityCacheHolder.RemoveEntity(reelIndex, lineIndex, e);
                        _iconAnimationHelper.StopAnimOnEntity(e, "collapse", true);
                    });
                }, true));
            }

            // Add win texts
            if (_payItemController != null)
            {
                animationsActions.Add(_payItemController.EndFreeSpinsPopupSlotActions());
            }

            // The hammer raise starts halfway through the last collapse animation and runs
            // alongside the other collapse animations.
            sequenceActions.Add(new SequenceAction(new EmptyIntervalAction(durationCollapse/2),
                _thorFeatureProvider.RaiseHammerIfNeeded(newIcons))
                );

            var animations = new SequenceAction(new ParallelAction(animationsActions), new ParallelAction(sequenceActions), new ParallelAction(bangNotUpdatedActions));

            return animations;
        }

        /// <summary>
        /// For each new position, takes the last hidden animation entity and the last hidden sound
        /// entity of the reel and drops them into that position's line. The newReels value is used
        /// as the draw index. The hidden lists must hold at least as many entities as there are
        /// positions, or Last throws InvalidOperationException.
        /// </summary>
        void FallDownNewReels(int reel, List<int> positions, List<int> newReels)
        {
            for (var index = 0; index < positions.Count; index++)
            {
                var position = positions[index];
                var lineIndex = _iconAnimationHelper.GetLineIndex(position);
                var reelIndex = newReels[index];

                var entityAnimation = _reelsEngine.HiddenAnimationEntities[reel].Last();
                _reelsEngine.HiddenAnimationEntities[reel].Remove(entityAnimation);

                var entitySound = _reelsEngine.HiddenSoundEntities[reel].Last();
                _reelsEngine.HiddenSoundEntities[reel].Remove(entitySound);

                 FallDownEntity(entityAnimation, reel, lineIndex, reelIndex);
                // When one entity serves as both animation and sound, it is moved only once.
                if (!entitySound.Equals(entityAnimation))
                {
                    FallDownEntity(entitySound, reel, lineIndex, reelIndex);
                }
            }
        }

        /// <summary>
        /// Sets the entity's DrawableIndex and records it in the icon enumerator for the cell. It
        /// then caches the entity at the target reel and line and starts its move there, using the
        /// collapse spin speed, the acceleration duration and the reel's collapse stop easing.
        /// </summary>
        void FallDownEntity(Entity entity, int reel, int line, int drawIndex)
        {
            entity.Set(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"), drawIndex);
            _iconEnumerator.SetWinIndex(reel, line, drawIndex);

            _reelsEngine.EntityCacheHolder.AddEntity(reel, line, false, entity);
            _reelsEngine.MoveEntityTo(entity, line,
                new Vector2D(0, _gameConfig.RegularSpinConfig.CollapseSpinSpeed), _gameConfig.RegularSpinConfig.AccelerationDuration,
                _reelsEngine.ReelConfig.GetCollapseStopEasing(reel));
        }

        void FallDownCurrentReels(int reel, List<int> bangPositions)
        {
            var counter = 0;
            var lineCount = (int)_reelsEngine.ReelConfig.LineCount - 1;
            for (var lineIndex = lineCount; lineIndex >= 0; lineIndex--)
            {
                // Positions are laid out line by line, so position = line × ReelCount + reel.
                var pos = (int)(lineIndex*_reelsEngine.ReelConfig.ReelCount) + reel;
                if (bangPositions.Contains(pos))
                {
                    counter++;
                }
                else if (counter > 0)
                {
                    // Union combines the cell's animation and sound entities, and an entity that
                    // appears in both is handled once.
                    var entities = _reelsEngine.EntityCacheHolder.GetAnimationEntities(reel, lineIndex, false)
                        .Union(_reelsEngine.EntityCacheHolder.GetSoundEntities(reel, lineIndex, false));

                    var closureCounter = counter;
                    entities.ForEach(
                        (entity =>
                        {
                            // The falling icon keeps its current draw index; only its line
                            // changes.
                            var drawIndex = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                            // Marks the entity while it falls. The collapse sequence clears the
                            // marker through ResetIgnoreAnimatedIconsMarker.
                            entity.AddComponent("IgnoreAnimatedIcons", true);
                            FallDownEntity(entity, reel, lineIndex + closureCounter, drawIndex);
                        }));

                    // Moves the helper's entities for this cell from the old line's cache slot to
                    // the new one, matching the line the entities are falling to.
                    entities = _iconAnimationHelper.GetEntities(pos);
                    entities.ForEach(entity =>
                    {
                        _reelsEngine.EntityCacheHolder.RemoveEntity(reel, lineIndex, entity);
                        _reelsEngine.EntityCacheHolder.ReplaceEntity(reel, lineIndex + closureCounter, entity);
                    });
                }
            }
        }

        /// <summary>
        /// Returns an empty list when the response carries no InternalCollapsingSpecGroup, so
        /// callers can loop over the result without a null check.
        /// </summary>
        List<int> GetNewIcons(ISpinResponse response)
        {
            var additionalData = response.AdditionalData as InternalCollapsingSpecGroup;
            return additionalData != null
                ? additionalData.CurrentRound.NewReels
                : new List<int>();
        }

        /// <summary>
        /// Clears the IgnoreAnimatedIcons marker from every entity the engine's filter by that name
        /// returns. In the collapse sequence this runs after the collapse step has been built and
        /// before waiting for the slot to collapse.
        /// </summary>
        void ResetIgnoreAnimatedIconsMarker()
        {
            var engine = _reelsEngine.EntityEngine;
            var filter = engine.GetFilterByName("IgnoreAnimatedIcons");
            var entities = engine.GetEntities(filter);
            entities.Array.ForEach(entity =>
            {
                entity.RemoveComponent("IgnoreAnimatedIcons");
            });
        }
    }
}
