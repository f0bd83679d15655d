/*
 * Runs the collapse phase of a cascading slot. Entering the collapse state plays the win
 * animations and bang sound on winning cells, takes those cells' entities out of the entity cache,
 * and slides the surviving icons down. It then drops the round's new icons in and waits for the
 * reels engine to report SlotCollapsed. The constructor wires this sequence into the state
 * machine. BuildBangAction and CollapseAction are built lazily, so they read the response that is
 * current when the state is entered. Both fall-down passes share FallDownEntity and the engine's
 * cache, which is keyed by reel and line.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.CollapseReelEngine;
using Solrivex.Machines.Slots.Config;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game162;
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
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponentProviders
{
    class CollapseAnimationProviderV2 : GameComponentProvider
    {
        private readonly IIconEnumerator _iconEnumerator;
        private readonly IReelSoundModel _reelSoundModel;
        private readonly CollapsingGameConfig _gameConfig;
        private readonly CollapseReelsEngineV2 _reelsEngine;
        private readonly IconAnimationHelper _iconAnimationHelper;
        private readonly bool _playBangSound;
        private readonly bool _playCollapseSound;
        /// <summary>
        /// Checked for each winning cell in BuildBangAction; while fast spins are on, the ping-pong
        /// win stage is skipped.
        /// </summary>
        private GameTimeAccelerationProvider _fastSpinsProvider;
        /// <summary>
        /// Null unless useWinTexts is true; when set, its end-of-free-spins popup actions run
        /// between the ping-pong and collapse stages.
        /// </summary>
        private Game162PayItemController _payItemController;

        public CollapseAnimationProviderV2(ServiceContainer container, bool playBangSound, bool playCollapseSound, bool useWinTexts = false) : base(container)
        {
            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameConfig = (CollapsingGameConfig) container.GetService<IGameConfigProvider>().GameConfig;
            _reelsEngine = (CollapseReelsEngineV2) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            _iconAnimationHelper = _reelsEngine.IconAnimationHelper;
            _playBangSound = playBangSound;
            _playCollapseSound = playCollapseSound;
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
            if (useWinTexts)
            {
                _payItemController = container.GetService<Game162PayItemController>();
            }

            // LazyAction defers building until the state runs, so each collapse uses the
            // CurrentResponse of that moment. The bang finishes before the fall-down starts, and
            // the final step holds the state until SlotCollapsed is true.
            gameStateMachine.CollapseState.EnterAction = new SequenceAction(
                new LazyAction(() => BuildBangAction(gameStateMachine.CurrentResponse.WinLines)),
                new LazyAction(() => CollapseAction(gameStateMachine.CurrentResponse))
                ,new ConditionIntervalAction(_reelsEngine.SlotCollapsed).WithDuration(-1));
        }

        /// <summary>
        /// Any AdditionalData other than an InternalCollapsingSpecGroup yields a zero-length
        /// action, so nothing falls.
        /// </summary>
        private AbstractAction CollapseAction(ISpinResponse response)
        {
            var group = response.AdditionalData as InternalCollapsingSpecGroup;
            if (group != null)
            {
                var result = new List<AbstractAction>();
                // The cells to clear come from the response's win lines, or, if it has none, from
                // the current round's lines; with neither, the list is empty and no icon moves.
                // This must be read before WinLines is overwritten below.
                var bangPositions = response.WinLines.Count > 0
                    ? response.WinLines.GetPositions()
                    : group.CurrentRound.WinLines?.GetPositions() ?? new List<int>();
                var fallDown =
                    new FuncIntervalAction(() => FallDownCurrentReels(bangPositions), false);
                var fallDownAndReplace = new FuncIntervalAction(() 
                    => FallDownNewReels(group.CurrentRound.Positions, group.CurrentRound.NewReels), false);
                // Runs at build time, before any action plays, so later states see this round's
                // win lines; a null list becomes an empty one.
                response.WinLines = group.CurrentRound.WinLines ?? new List<Line>();
                AbstractAction addSounds = new EmptyIntervalAction(0);
                if (_playCollapseSound)
                {
                    addSounds = new PlaySoundAction(_reelSoundModel.GetSoundInstance("collapse"));
                }

                // Survivors slide first, then new icons fall in alongside the optional sound.
                // After that the group's counter is bumped and RoundFallingStartDelay is waited.
                result.Add(new SequenceAction(fallDown,
                    new ParallelAction(fallDownAndReplace, addSounds)));
                result.Add(new FuncIntervalAction(() => group.CollapsingCounter++, true));
                result.Add(new EmptyIntervalAction(_gameConfig.RegularSpinCollapsingConfig.CollapsingParameters
                    .RoundFallingStartDelay));
                return new SequenceAction(result);
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Stages run in sequence: looping 'anim' animations with the win sound, the optional
        /// popup, the 'collapse' animations with the bang, and then a cleanup. The cleanup detaches
        /// each banged cell's entities from the cache so FallDownCurrentReels finds those cells
        /// empty.
        /// </summary>
        private AbstractAction BuildBangAction(List<Line> winLines)
        {
            var winIndices = winLines.GetPositions();
            
            var actions = new List<AbstractAction>();
            var actionsPingPong = new List<AbstractAction>();
            
            if (_playBangSound)
            {
                // Only the first win line picks the win sound, with the regular sound preferred
                // over the wild one.
                var winLineActionProvider = Container.GetService<IWinLineActionProvider>();
                winLineActionProvider.CreateActions(winLines.FirstOrDefault(), "anim");
                
                var winSound = winLineActionProvider.WinLineRegularSoundAction ??
                                winLineActionProvider.WinLineWildSoundAction;
                
                // Stopping first restarts the bang sound if it is still playing.
                var bangSeq = new SequenceIntervalAction(new StopSoundAction(_reelSoundModel.GetSoundInstance("bang")),
                    new PlaySoundAction(_reelSoundModel.GetSoundInstance("bang")));
                actions.Add(bangSeq);
                if (winSound != null) actionsPingPong.Add(winSound);
            }

            var animateActions = new List<AbstractAction>();

            foreach (var pos in winIndices)
            {
                var closurePosition = pos;
                // Each cell's step lasts its longest animation, so a parallel stage ends only when
                // every cell's animation has.
                var durationAnim2 = _iconAnimationHelper.GetMaxAnimDuration(closurePosition, "collapse");
                var durationAnim1 = _iconAnimationHelper.GetMaxAnimDuration(closurePosition, "anim");
                
                actionsPingPong.Add(new ParallelIntervalAction(new FuncIntervalAction(() =>
                        _iconAnimationHelper.StartAnimOnIcon(closurePosition, "anim", true), false),
                    new EmptyIntervalAction(durationAnim1)));
                actions.Add(new ParallelIntervalAction(
                    new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnIcon(closurePosition, "collapse", true), false),
                    new EmptyIntervalAction(durationAnim2)));

                // The list is replaced rather than appended to, so with fast spins the ping-pong
                // stage is one zero-length action and the win sound added above is dropped too.
                if (_fastSpinsProvider.IsFastSpinsEnabled)
                {
                    //If FastSpins is enabled then don`t need to play ping-pong animation
                    actionsPingPong = new List<AbstractAction> { new EmptyIntervalAction(0) };
                }
                
                // Hides the cell's cached animation and sound entities, then removes its icon
                // entities from the cache and stops their 'collapse' animation.
                animateActions.Add(new FuncIntervalAction(() =>
                {
                    //Remove current items from cache
                    var line = _iconAnimationHelper.GetLineIndex(closurePosition);
                    var reel = _iconAnimationHelper.GetReelIndex(closurePosition);
                    
                    var animationEntities = _reelsEngine.EntityCacheHolder.GetAnimationEntities(reel, line, false);
                    animationEntities.ForEach(e => { _reelsEngine.HideAnimEntity(e); });
                    
                    var soundEntities = _reelsEngine.EntityCacheHolder.GetSoundEntities(reel, line, false);
                    soundEntities.ForEach(e => { _reelsEngine.HideSoundEntity(e); });

                    var entities = _iconAnimationHelper.GetEntities(closurePosition);
                    entities.ForEach(e =>
                    {
                        _reelsEngine.EntityCacheHolder.RemoveEntity(reel, line, e);
                        _iconAnimationHelper.StopAnimOnEntity(e, "collapse", true);
                    });
                }, true));
            }
            
            AbstractAction res = _payItemController != null
                ? new SequenceAction(
                    new ParallelAction(actionsPingPong),
                    _payItemController.EndFreeSpinsPopupSlotActions(),
                    new ParallelAction(actions),
                    new ParallelAction(animateActions)
                )
                : new SequenceAction(
                    new ParallelAction(actionsPingPong),
                    new ParallelAction(actions),
                    new ParallelAction(animateActions)
                );

            return res;
        }

        /// <summary>
        /// positions and newReels are parallel lists: positions[k] gets icon id newReels[k]. Each
        /// new cell takes the last entity from its reel's hidden pools and removes it, so a reel
        /// needs at least as many hidden entities as it has new cells.
        /// </summary>
        private void FallDownNewReels(List<int> positions, List<int> newReels)
        {
            for (var i = (int)_reelsEngine.ReelConfig.LineCount - 1; i >= 0; i--)
            {
                for (int j = 0; j < _reelsEngine.ReelConfig.ReelCount; j++)
                {
                    //index from 0 to (LineCount * ReelCount - 1)
                    var index = (int)(i * _reelsEngine.ReelConfig.ReelCount) + j;

                    if (positions.Contains(index))
                    {
                        var drawIndex = newReels[positions.IndexOf(index)];

                        var reel = _iconAnimationHelper.GetReelIndex(index);
                        var line = _iconAnimationHelper.GetLineIndex(index);


                        var animEntity = _reelsEngine.HiddenAnimationEntities[reel].Last();
                        _reelsEngine.HiddenAnimationEntities[reel].Remove(animEntity);

                        var soundEntity = _reelsEngine.HiddenSoundEntities[reel].Last();
                        _reelsEngine.HiddenSoundEntities[reel].Remove(soundEntity);

                        FallDownEntity(animEntity, reel, line, drawIndex);
                        // An entity used for both animation and sound is moved only once.
                        if (!soundEntity.Equals(animEntity))
                        {
                            FallDownEntity(soundEntity, reel, line, drawIndex);
                        }
                    }
                }
            }

            _reelsEngine.InitHiddenEntities();
        }

        /// <summary>
        /// Stores the icon id on the entity and in the icon enumerator, registers the entity in the
        /// cache at its target cell, and moves it to that line at the collapse speed with the
        /// reel's stop easing.
        /// </summary>
        private void FallDownEntity(Entity entity, int reel, int line, int drawIndex)
        {
            entity.Set(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"), drawIndex);
            _iconEnumerator.SetWinIndex(reel, line, drawIndex);
            _reelsEngine.EntityCacheHolder.AddEntity(reel, line, false, entity);
            _reelsEngine.MoveEntityTo(entity, line, new Vector2D(0,
                    _gameConfig.RegularSpinConfig.CollapseSpinSpeed), _gameConfig.RegularSpinConfig.AccelerationDuration,
                _reelsEngine.ReelConfig.GetStopEasing(reel));
        }

        private void FallDownCurrentReels(List<int> bangPositions)
        {
            for (var r = 0; r < _reelsEngine.ReelConfig.ReelCount; r++)
            {
                var fallDistance = 0;
                for (var i = (int) _reelsEngine.ReelConfig.LineCount - 1; i >= 0; i--)
                {
                    int reelIndex = r;
                    var lineIndex = i;
                    var cellIndex = (int) (lineIndex * _reelsEngine.ReelConfig.ReelCount) + reelIndex;

                    if (bangPositions.Contains(cellIndex))
                    {
                        fallDistance++;
                    }
                    else if (fallDistance > 0)
                    {
                        // Copied so the lambdas use this cell's distance rather than a later one.
                        var closureCounter = fallDistance;

                        // Union returns an entity that is both an animation and a sound entity
                        // only once, so it moves once. It keeps its current icon id.
                        var entities = _reelsEngine.EntityCacheHolder.GetAnimationEntities(reelIndex, lineIndex, false)
                            .Union(_reelsEngine.EntityCacheHolder.GetSoundEntities(reelIndex, lineIndex, false));
                        entities.ForEach(entity =>
                        {
                            var entityIndex = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                            FallDownEntity(entity, reelIndex, lineIndex + closureCounter, entityIndex);
                        });

                        // The helper's entities for the cell are moved in the cache from the old
                        // cell to the target cell.
                        entities = _iconAnimationHelper.GetEntities(cellIndex);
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
