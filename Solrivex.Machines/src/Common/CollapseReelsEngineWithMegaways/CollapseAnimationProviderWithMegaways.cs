/*
 * Drives the collapse state of a Megaways slot. On entering that state it plays collapse
 * animations on the winning cells and removes their entities. Surviving symbols then drop down to
 * fill the gaps, new symbols fall into the freed cells, and the state waits for the engine's
 * SlotCollapsed condition. Cells are addressed by flat position line * ReelCount + reel, and the
 * helper turns each position back into a reel and line. All steps work on the reels engine's
 * entity cache and hidden-entity lists and record final images in the icon enumerator.
 */
using Solrivex.Machines.Slots.Config;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.NetAPI;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.Common.CollapseReelsEngineWithMegaways
{
    /// <summary>
    /// The collapse enter action is installed in the constructor, so creating this provider is
    /// enough to enable it.
    /// </summary>
    internal class CollapseAnimationProviderWithMegaways : GameComponentProvider
    {
        private readonly IIconEnumerator _iconEnumerator;
        private readonly IReelSoundModel _reelSoundModel;
        private readonly GameConfig _gameConfig;
        private readonly ReelEngine.GameComponents.CollapseReelsEngineWithMegaways _reelsEngine;
        private readonly IconAnimationHelper _iconAnimationHelper;
        private readonly bool _playBangSound;
        private readonly bool _playCollapseSound;

        public CollapseAnimationProviderWithMegaways(ServiceContainer container, bool playBangSound, bool playCollapseSound)
            : base(container)
        {
            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _reelSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            _gameConfig = (GameConfig)container.GetService<IGameConfigProvider>().GameConfig;

            // The game engine must be a CollapseReelsEngineWithMegaways. Otherwise the cast gives
            // null and reading IconAnimationHelper below fails.
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelEngine.GameComponents.CollapseReelsEngineWithMegaways;

            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;

            _iconAnimationHelper = _reelsEngine.IconAnimationHelper;

            _playBangSound = playBangSound;

            _playCollapseSound = playCollapseSound;

            // LazyAction builds each step only when the state is entered, so each step reads the
            // response current at that moment.
            gameStateMachine.CollapseState.EnterAction = new SequenceAction
            (
                new LazyAction(() => BuildBangAction(gameStateMachine.CurrentResponse.WinLines)),
                new LazyAction(() => CollapseAction(gameStateMachine.CurrentResponse)),
                new ConditionIntervalAction(_reelsEngine.SlotCollapsed).WithDuration(-1)
            );
        }

        /// <summary>
        /// Acts only when the response carries an InternalCollapsingSpecGroup; any other response
        /// gets an empty, zero-length action.
        /// </summary>
        private AbstractAction CollapseAction(ISpinResponse response)
        {
            if (response.AdditionalData is InternalCollapsingSpecGroup collapsingSpecGroup)
            {
                var actions = new List<AbstractAction>();

                // Bang cells come from the response's own wins if it has any, else from the
                // current round's wins, else an empty list.
                var bangPositions = response.WinLines.Count > 0
                    ? response.WinLines.GetPositions()
                    : collapsingSpecGroup.CurrentRound.WinLines?.GetPositions() ?? new List<int>();

                var fallDownCurrentReelsAction =
                    new FuncIntervalAction(() => FallDownCurrentReels(bangPositions), false);

                var fallDownNewReelsAction =
                    new FuncIntervalAction(() => FallDownNewReels(collapsingSpecGroup.CurrentRound.Positions,
                        collapsingSpecGroup.CurrentRound.NewReels), false);

                // Runs after bangPositions is taken, so the falls still use the previous wins.
                // Later readers of response.WinLines see this round's lines, or an empty list
                // instead of null.
                response.WinLines = collapsingSpecGroup.CurrentRound.WinLines ?? new List<Line>();

                // A zero-length placeholder keeps the parallel step the same whether or not the
                // collapse sound plays.
                AbstractAction collapseSoundAction = new EmptyIntervalAction(0);
                if(_playCollapseSound)
                {
                    collapseSoundAction = new PlaySoundAction(_reelSoundModel.GetSoundInstance("collapse"));
                }

                // Surviving symbols fall first; new symbols fall next while the collapse sound
                // plays.
                actions.Add(new SequenceAction(
                    fallDownCurrentReelsAction,
                    new ParallelAction(
                        fallDownNewReelsAction,
                        collapseSoundAction
                    )
                ));

                // The round counter is bumped only after both falls have run.
                actions.Add(new FuncIntervalAction(() => collapsingSpecGroup.CollapsingCounter++, true));

                // Pauses for the regular spin-start delay before the state ends.
                actions.Add(new EmptyIntervalAction(_gameConfig.RegularSpinConfig.SpinStartDelay));

                return new SequenceAction(actions);
            }
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Plays a bang sound once, then runs the "collapse" animation on every winning cell at the
        /// same time. When all have finished, every cell's entities are hidden and removed
        /// together.
        /// </summary>
        private AbstractAction BuildBangAction(List<Line> winLines )
        {
            var bangPositions = winLines.GetPositions();
            var actions = new List<AbstractAction>();

            if (_playBangSound)
            {
                var winLineActionProvider = Container.GetService<IWinLineActionProvider>();
                winLineActionProvider.CreateActions(winLines.FirstOrDefault(), "anim");

                // The win-line regular sound is preferred, then the wild sound. Without either,
                // "bang" is stopped and played again so a repeat starts from the beginning.
                AbstractAction pushSound = winLineActionProvider.WinLineRegularSoundAction ??
                                           winLineActionProvider.WinLineWildSoundAction;

                if (pushSound == null)
                {
                    pushSound = new SequenceIntervalAction(
                        new StopSoundAction(_reelSoundModel.GetSoundInstance("bang")),
                        new PlaySoundAction(_reelSoundModel.GetSoundInstance("bang"))
                    );
                }

                actions.Add(pushSound);
            }

            var deleteAnimationActions = new List<AbstractAction>();
            foreach (var position in bangPositions)
            {
                var closurePosition = position;

                // Each cell's step lasts as long as the longest collapse animation found at that
                // cell.
                var duration = _iconAnimationHelper.GetMaxAnimDuration(closurePosition, "collapse");

                actions.Add(new ParallelIntervalAction(
                    new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnIcon(closurePosition, "collapse", true), false),
                    new EmptyIntervalAction(duration))
                );

                // Hides the cell's animation and sound entities, then takes each entity the helper
                // returns out of the cache and stops its collapse animation.
                deleteAnimationActions.Add(new FuncIntervalAction(() =>
                {
                    var closureLine = _iconAnimationHelper.GetLineIndex(closurePosition);
                    var closureReel = _iconAnimationHelper.GetReelIndex(closurePosition);

                    _reelsEngine.EntityCacheHolder.GetAnimationEntities(closureReel, closureLine)
                        .ForEach(e => { _reelsEngine.HideAnimEntity(e); });

                    _reelsEngine.EntityCacheHolder.GetSoundEntities(closureReel, closureLine)
                        .ForEach(e => { _reelsEngine.HideSoundEntity(e); });

                    _iconAnimationHelper.GetEntities(closurePosition).ForEach(e =>
                    {
                        _reelsEngine.EntityCacheHolder.RemoveEntity(closureReel, closureLine, e);
                        _iconAnimationHelper.StopAnimOnEntity(e, "collapse", true);
                    });
                }
                , true));
            }

            // Removal starts only after every bang animation, and the sound, has finished.
            AbstractAction action = new SequenceAction(
                new ParallelAction(actions),
                new ParallelAction(deleteAnimationActions)
            );

            return action;
        }

        /// <summary>
        /// Fills freed cells with new symbols, scanning rows from the bottom up and reels from left
        /// to right. positions and newReels are parallel lists: newReels[i] is the image for
        /// positions[i]. Each filled cell takes the last hidden animation entity and the last
        /// hidden sound entity of its reel.
        /// </summary>
        private void FallDownNewReels(List<int> positions, List<int> newReels)
        {
            int newReelsIndex = 0;

            for (int currentLine = (int)_reelsEngine.ReelConfig.LineCount - 1; currentLine >= 0; currentLine--)
            {
                for (int currentReel = 0; currentReel < _reelsEngine.ReelConfig.ReelCount; currentReel++)
                {
                    int currentPosition = (int)(currentLine * _reelsEngine.ReelConfig.ReelCount) + currentReel;

                    int reelIndex = _iconAnimationHelper.GetReelIndex(currentPosition);
                    int lineIndex = _iconAnimationHelper.GetLineIndex(currentPosition);

                    if (positions.Contains(currentPosition) && _reelsEngine.HiddenAnimationEntities[reelIndex].Any())
                    {
                        int drawIndex = newReels[positions.IndexOf(currentPosition)];

                        Entity animEntity = _reelsEngine.HiddenAnimationEntities[reelIndex].Last();
                        _reelsEngine.HiddenAnimationEntities[reelIndex].Remove(animEntity);

                        Entity soundEntity = _reelsEngine.HiddenSoundEntities[reelIndex].Last();
                        _reelsEngine.HiddenSoundEntities[reelIndex].Remove(soundEntity);

                        FallDownEntity(animEntity, reelIndex, lineIndex, drawIndex);

                        // When one entity serves as both animation and sound entity, it falls only
                        // once.
                        if (!animEntity.Equals(soundEntity))
                        {
                            FallDownEntity(soundEntity, reelIndex, lineIndex, drawIndex);
                        }
                    }
                }
            }

            // Called after every freed cell has been filled.
            _reelsEngine.InitHiddenEntities();
        }

        /// <summary>
        /// Sets the entity's image, records it as the win index for the target cell, and caches the
        /// entity there. It then starts a move to that line at the collapse spin speed, using the
        /// acceleration duration and the reel's stop easing.
        /// </summary>
        private void FallDownEntity(Entity entity, int reel, int line, int drawIndex)
        {
            entity.Set(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"), drawIndex);
            _iconEnumerator.SetWinIndex(reel, line, drawIndex);
            _reelsEngine.EntityCacheHolder.AddEntity(reel, line, false, entity);

            _reelsEngine.MoveEntityTo(entity, line, new Vector2D(0, _gameConfig.RegularSpinConfig.CollapseSpinSpeed),
                _gameConfig.RegularSpinConfig.AccelerationDuration, _reelsEngine.ReelConfig.GetStopEasing(reel));
        }

        private void FallDownCurrentReels(List<int> bangPositions)
        {
            for (int currentReel = 0; currentReel < _reelsEngine.ReelConfig.ReelCount; currentReel++)
            {
                for (int currentLine = (int)_reelsEngine.ReelConfig.LineCount - 1, drawCounter = 0; currentLine >= 0; currentLine--)
                {
                    int reelIndex = currentReel;
                    int lineIndex = currentLine;
                    int currentPosition = (int)(lineIndex * _reelsEngine.ReelConfig.ReelCount) + reelIndex;

                    if (bangPositions.Contains(currentPosition))
                    {
                        drawCounter++;
                        continue;
                    }

                    if (drawCounter > 0)
                    {
                        // A fixed copy of the shift for the lambdas below.
                        int closureCounter = drawCounter;
                        var animEntities = _reelsEngine.EntityCacheHolder.GetAnimationEntities(reelIndex, lineIndex);
                        var soundEntities = _reelsEngine.EntityCacheHolder.GetSoundEntities(reelIndex, lineIndex);
                        // Union drops duplicates, so an entity that is both an animation and a
                        // sound entity falls only once.
                        var entities = animEntities.Union(soundEntities);

                        entities.ForEach(entity =>
                        {
                            int drawIndex = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                            FallDownEntity(entity, reelIndex, lineIndex + closureCounter, drawIndex);
                        });

                        // The helper's entities for the old cell are moved in the cache from the
                        // old line to the shifted line.
                        entities = _iconAnimationHelper.GetEntities(currentPosition);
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
