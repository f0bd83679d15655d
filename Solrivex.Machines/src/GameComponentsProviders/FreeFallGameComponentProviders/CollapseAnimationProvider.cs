/*
 * Builds the collapse state's enter action in three steps: a bang that animates and clears the
 * winning icons, a collapse that drops the surviving icons into the gaps and new icons in from
 * above, and a wait on the reels engine's SlotCollapsed condition. Each LazyAction builds its step
 * only when that step starts, so it reads the state machine's current response at that moment.
 * Collapse data comes from the response's AdditionalData as an InternalCollapsingSpecGroup. The
 * steps share the reels engine's entity cache, its hidden entity pools and the icon enumerator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Solrivex.Machines.Slots.Config;
using Solrivex.Machines.Slots.Common.CollapseReelEngine;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.ReelsEngine;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponentProviders
{
    internal class CollapseAnimationProvider : GameComponentProvider
    {
        private readonly IIconEnumerator _iconEnumerator;
        private readonly IReelSoundModel _reelSoundModel;
        private readonly CollapsingGameConfig _gameConfig;
        private readonly CollapseReelsEngine _reelsEngine;
        private readonly IconAnimationHelper _iconAnimationHelper;
        private readonly bool _playBangSound;
        private readonly bool _playCollapseSound;

        public CollapseAnimationProvider(ServiceContainer container, bool playBangSound, bool playCollapseSound) : base(container)
        {
            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameConfig = (CollapsingGameConfig)container.GetService<IGameConfigProvider>().GameConfig;
            _reelsEngine = (CollapseReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            _iconAnimationHelper = _reelsEngine.IconAnimationHelper;
            _playBangSound = playBangSound;
            _playCollapseSound = playCollapseSound;

            // Order matters: the bang reads CurrentResponse.WinLines before CollapseAction
            // replaces them with the current round's win lines.
            gameStateMachine.CollapseState.EnterAction = new SequenceAction(
                new LazyAction(() => BuildBangAction(gameStateMachine.CurrentResponse.WinLines)),
                new LazyAction(() => CollapseAction(gameStateMachine.CurrentResponse)),
                new ConditionIntervalAction(_reelsEngine.SlotCollapsed)
                    .WithDuration(-1));
        }

        private AbstractAction CollapseAction(ISpinResponse response)
        {
            // Without an InternalCollapsingSpecGroup in AdditionalData, nothing falls and this
            // step is an empty action.
            var group = response.AdditionalData as InternalCollapsingSpecGroup;
            if (group != null)
            {
                var actions = new List<AbstractAction>();
                // The cleared cells come from the response's win lines if it has any, then from
                // the round's win lines, then an empty list. This matches the cells the bang step
                // cleared.
                var bangPositions = response.WinLines.Count > 0
                                        ? response.WinLines.GetPositions()
                                        : group.CurrentRound.WinLines?.GetPositions() ?? new List<int>();
                var fallDownBangIconsAction = new FuncIntervalAction(() => FallDownCurrentReels(bangPositions));
                var fallDownNewIconsAction = new FuncIntervalAction(() => FallDownNewReels(group.CurrentRound.Positions, group.CurrentRound.NewReels));
                // The positions were already read into bangPositions, so overwriting WinLines here
                // does not change which cells fall.
                response.WinLines = group.CurrentRound.WinLines ?? new List<Line>();

                AbstractAction playSoundAction = new EmptyIntervalAction();
                if (_playCollapseSound)
                {
                    playSoundAction = new PlaySoundAction(_reelSoundModel.GetSoundInstance("collapse"));
                }

                // Surviving icons fall first. Then the new icons fall while the optional collapse
                // sound plays. The counter is incremented next, and the round's falling start
                // delay ends the step.
                actions.Add(new SequenceAction(
                                fallDownBangIconsAction,
                                new ParallelAction(
                                    fallDownNewIconsAction,
                                    playSoundAction)));
                actions.Add(new FuncIntervalAction(() => group.CollapsingCounter++, true));
                actions.Add(new EmptyIntervalAction(_gameConfig.RegularSpinCollapsingConfig.CollapsingParameters.RoundFallingStartDelay));
                return new SequenceAction(actions);
            }
            return new EmptyIntervalAction();
        }

        /// <summary>
        /// For each winning position, starts the "collapse" animation in parallel with an empty
        /// interval of that icon's longest animation duration. The bang phase therefore lasts at
        /// least as long as the slowest icon. Only after every bang animation ends does the cleanup
        /// phase hide and remove the entities at those cells.
        /// </summary>
        private AbstractAction BuildBangAction(List<Line> winLines)
        {
            var bangPositions = winLines.GetPositions();
            var bangAnimActions = new List<AbstractAction>();

            if (_playBangSound)
            {
                var winLineActionProvider = Container.GetService<IWinLineActionProvider>();
                // CreateActions is called here only to fill the provider's sound actions. The
                // regular sound is preferred, then the wild one.
                winLineActionProvider.CreateActions(winLines.FirstOrDefault(), "anim");
                AbstractIntervalAction playBangSoundAction = winLineActionProvider.WinLineRegularSoundAction ?? winLineActionProvider.WinLineWildSoundAction;
                if (playBangSoundAction == null)
                {
                    // With no win-line sound, the "bang" sound is stopped before it is played, so
                    // a sound still running restarts.
                    playBangSoundAction = new SequenceIntervalAction(
                        new StopSoundAction(_reelSoundModel.GetSoundInstance("bang")),
                        new PlaySoundAction(_reelSoundModel.GetSoundInstance("bang")));
                }
                bangAnimActions.Add(playBangSoundAction);
            }

            var completeAnimActions = new List<AbstractAction>();
            foreach (var position in bangPositions)
            {
                var closurePosition = position;
                var maxDuration = _iconAnimationHelper.GetMaxAnimDuration(closurePosition, "collapse");
                bangAnimActions.Add(new ParallelIntervalAction(
                                        new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnIcon(closurePosition, "collapse", true)),
                                        new EmptyIntervalAction(maxDuration)));

                // Cleanup hides the cached animation and sound entities at the cell. It then
                // removes the icon helper's entities for that position from the cache and stops
                // their collapse animation.
                completeAnimActions.Add(new FuncIntervalAction(() =>
                {
                    var lineIndex = _iconAnimationHelper.GetLineIndex(closurePosition);
                    var reelIndex = _iconAnimationHelper.GetReelIndex(closurePosition);

                    var entities = _reelsEngine.EntityCacheHolder.GetAnimationEntities(reelIndex, lineIndex, false);
                    entities.ForEach(e => { _reelsEngine.HideAnimEntity(e); });

                    entities = _reelsEngine.EntityCacheHolder.GetSoundEntities(reelIndex, lineIndex, false);
                    entities.ForEach(e => { _reelsEngine.HideSoundEntity(e); });

                    entities = _iconAnimationHelper.GetEntities(closurePosition);

                    entities.ForEach(e =>
                    {
                        _reelsEngine.EntityCacheHolder.RemoveEntity(reelIndex, lineIndex, e);
                        _iconAnimationHelper.StopAnimOnEntity(e, "collapse", true);
                    });
                }, true));
            }

            return new SequenceAction(
                new ParallelAction(bangAnimActions),
                new ParallelAction(completeAnimActions));
        }

        private void FallDownNewReels(List<int> positions, List<int> newReels)
        {
            for (var line = (int)_reelsEngine.ReelConfig.LineCount - 1; line >= 0; --line)
            {
                for (var reel = 0u; reel < _reelsEngine.ReelConfig.ReelCount; ++reel)
                {
                    var position = (int)(line * _reelsEngine.ReelConfig.ReelCount + reel);
                    if (positions.Contains(position))
                    {
                        var drawableIndex = newReels[positions.IndexOf(position)];
                        var closureReelIndex = _iconAnimationHelper.GetReelIndex(position);
                        var closureLineIndex = _iconAnimationHelper.GetLineIndex(position);

                        // Takes the last hidden animation and sound entities of that reel's pools
                        // and removes them. Each reel's pool must hold at least as many entities
                        // as that reel has new positions.
                        var iconEntity = _reelsEngine.HiddenAnimationEntities[closureReelIndex].Last();
                        _reelsEngine.HiddenAnimationEntities[closureReelIndex].Remove(iconEntity);
                        var soundEntity = _reelsEngine.HiddenSoundEntities[closureReelIndex].Last();
                        _reelsEngine.HiddenSoundEntities[closureReelIndex].Remove(soundEntity);

                        FallDownEntity(iconEntity, closureReelIndex, closureLineIndex, drawableIndex);
                        // When one entity serves as both icon and sound, it is dropped only once.
                        if (!soundEntity.Equals(iconEntity))
                        {
                            FallDownEntity(soundEntity, closureReelIndex, closureLineIndex, drawableIndex);
                        }
                    }
                }
            }
            // The hidden pools are reset only after every new icon has taken its entities.
            _reelsEngine.InitHiddenEntities();
        }

        /// <summary>
        /// Sets the entity's DrawableIndex component and records the same index in the icon
        /// enumerator for that cell. It then caches the entity at its target cell and moves it to
        /// the target line at the collapse spin speed, using the acceleration duration and the
        /// reel's stop easing.
        /// </summary>
        private void FallDownEntity(Entity entity, int reel, int line, int drawIndex)
        {
            entity.Set(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"), drawIndex);
            _iconEnumerator.SetWinIndex(reel, line, drawIndex);

            _reelsEngine.EntityCacheHolder.AddEntity(reel, line, false, entity);
            _reelsEngine.MoveEntityTo(entity, line, new Vector2D(0, _gameConfig.RegularSpinConfig.CollapseSpinSpeed),
                                      _gameConfig.RegularSpinConfig.AccelerationDuration,
                                      _reelsEngine.ReelConfig.GetStopEasing(reel));
        }

        private void FallDownCurrentReels(List<int> bangPositions)
        {
            for (var reel = 0u; reel < _reelsEngine.ReelConfig.ReelCount; ++reel)
            {
                // bang is declared in the inner loop's initializer, so the count starts at zero
                // for each reel.
                for (int line = (int)_reelsEngine.ReelConfig.LineCount - 1, bang = 0; line >= 0; --line)
                {
                    var reelIndex = (int)reel;
                    var lineIndex = line;
                    var position = (int)(lineIndex * _reelsEngine.ReelConfig.ReelCount + reelIndex);
                    if (bangPositions.Contains(position)) ++bang;
                    else if (bang > 0)
                    {
                        var closureCounter = bang;
                        // Union keeps an entity that is both an animation and a sound entity from
                        // being moved twice. Each entity keeps its current drawable index.
                        var entities = _reelsEngine.EntityCacheHolder.GetAnimationEntities(reelIndex, lineIndex, false).Union(
                            _reelsEngine.EntityCacheHolder.GetSoundEntities(reelIndex, lineIndex, false));
                        entities.ForEach(entity =>
                        {
                            var drawableIndex = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                            FallDownEntity(entity, reelIndex, lineIndex + closureCounter, drawableIndex);
                        });

                        // The icon helper's entities for the old position are moved in the cache
                        // from the old cell to the cell k lines lower.
                        entities = _iconAnimationHelper.GetEntities(position);

                        entities.ForEach(entity =>
                        {
                            _reelsEngine.EntityCacheHolder.RemoveEntity(reelIndex, lineIndex, entity);
                            _reelsEngine.EntityCacheHolder.ReplaceEntity(reelIndex, lineIndex + closureCounter, entity);
                        });
                    }
                }
            }
        }
    }
}
