using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse.Fsm;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponentProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game162;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.Common.CollapseReelEngine;
using Solrivex.Machines.Slots.Config;
using Solrivex.Machines.Slots.ReelsEngine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176
{
    class Game176CollapseAnimationProvider : GameComponentProvider
    {
        private readonly IIconEnumerator _iconEnumerator;
        private readonly IReelSoundModel _reelSoundModel;
        private readonly CollapsingGameConfig _gameConfig;
        private readonly CollapseReelsEngineV2 _reelsEngine;
        private readonly IconAnimationHelper _iconAnimationHelper;

        /// <summary>
        /// When set, each bang plays the restarted "bang" sound and the first win line's regular or
        /// wild sound.
        /// </summary>
        private readonly bool _playBangSound;
        /// <summary>
        /// When set, the "collapse" sound plays in parallel with the new icons falling.
        /// </summary>
        private readonly bool _playCollapseSound;
        private readonly GameTimeAccelerationProvider _fastSpinsProvider;

        /// <summary>
        /// Null unless useWinTexts was passed; null makes BuildBangAction omit the
        /// end-of-free-spins popup step.
        /// </summary>
        private readonly Game162PayItemController _payItemController;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// Both providers are checked for null and for an empty list before use; in either case a
        /// zero-length action stands in for their actions.
        /// </summary>
        private readonly IBangActionProvider _bangActionProvider;
        private readonly ICollapseFallActionProvider _collapseFallActionProvider;

        public Game176CollapseAnimationProvider(
            ServiceContainer container,
            bool playBangSound,
            bool playCollapseSound,
            bool useWinTexts = false) : base(container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            // The cast throws if the configured game config is not a CollapsingGameConfig; the
            // same holds for the engine on the next line, which must be a CollapseReelsEngineV2.
            _gameConfig = (CollapsingGameConfig)container.GetService<IGameConfigProvider>().GameConfig;
            _reelsEngine = (CollapseReelsEngineV2)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            _bangActionProvider = container.GetService<IBangActionProvider>();
            _collapseFallActionProvider = container.GetService<ICollapseFallActionProvider>();

            _iconAnimationHelper = _reelsEngine.IconAnimationHelper;
            _playBangSound = playBangSound;
            _playCollapseSound = playCollapseSound;

            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
            if (useWinTexts)
            {
                _payItemController = container.GetService<Game162PayItemController>();
            }
            // The provider's pending fall actions run in parallel with a sequence that first bangs
            // the previous win lines and then collapses. The bang action is built before
            // CollapseAction overwrites response.WinLines. The state then waits on the engine's
            // SlotCollapsed condition.
            _gameStateMachine.CollapseState.EnterAction = new SequenceAction(
                new ParallelAction(
                new LazyAction(GetCollapseFallAction),
                new SequenceAction(
                    new LazyAction(() => BuildBangAction(GetPreviousWinLines())),
                    new LazyAction(() => CollapseAction(_gameStateMachine.CurrentResponse)))),
                new ConditionIntervalAction(_reelsEngine.SlotCollapsed).WithDuration(-1));
        }

        /// <summary>
        /// Returns true for a response without collapse data or on the first collapse; otherwise
        /// returns false if the previous round has any special group of type "RemoveLow".
        /// </summary>
        private bool ShouldAnimate()
        {
            ISpinResponse response = _gameStateMachine.CurrentResponse;
            InternalCollapsingSpecGroup collapsingSpecsGroup = response.AdditionalData as InternalCollapsingSpecGroup;

            if (collapsingSpecsGroup == null)
            {
                return true;
            }

            if (collapsingSpecsGroup.CollapsingCounter == 0)
            {
                return true;
            }

            // CollapsingCounter counts finished collapses, so with a counter of 2 the previous
            // round is Groups[1].
            InternalCollapsingRound previousRound = collapsingSpecsGroup.Groups[collapsingSpecsGroup.CollapsingCounter - 1];
            return previousRound.SpecialSymbolGroups.All(specialGroup => specialGroup.Type != "RemoveLow");
        }

        /// <summary>
        /// Counter 0 means the bang targets the base spin's own win lines; afterwards it targets
        /// the lines of round counter - 1. A null list becomes empty, so later position lookups see
        /// no positions rather than null.
        /// </summary>
        private List<Line> GetPreviousWinLines()
        {
            ISpinResponse response = _gameStateMachine.CurrentResponse;
            var specsGroup = response.AdditionalData as InternalCollapsingSpecGroup;
            List<Line> winLines = response.WinLines ?? new List<Line>();

            if (specsGroup == null)
            {
                return winLines;
            }

            if (specsGroup.CollapsingCounter == 0)
            {
                return winLines;
            }

            return specsGroup.Groups[specsGroup.CollapsingCounter - 1].WinLines ?? new List<Line>();
        }

        private AbstractAction GetCollapseFallAction()
        {
            // Zero-length placeholder keeps the enclosing ParallelAction valid when the provider
            // has nothing queued.
            AbstractAction resultAction = new EmptyIntervalAction(0);
            List<AbstractAction> actions = _collapseFallActionProvider?.Actions;

            if (actions != null && actions.Count > 0)
            {
                resultAction = new ParallelAction(actions); 
                // The provider's list is emptied once it has been wrapped.
                actions.Clear();
            }

            return resultAction;
        }

        /// <summary>
        /// Without collapse data it returns a zero-length action. Otherwise it moves surviving
        /// icons down, then drops this round's new icons, with the optional sound. It then
        /// increments CollapsingCounter and waits RoundFallingStartDelay.
        /// </summary>
        private AbstractAction CollapseAction(ISpinResponse response)
        {
            var group = response.AdditionalData as InternalCollapsingSpecGroup;

            if (group != null)
            {
                var actions = new List<AbstractAction>();

                // Must run before the WinLines assignment below, because with counter 0
                // GetPreviousWinLines reads response.WinLines.
                List<int> bangPositions = GetPreviousWinLines().GetPositions();

                FuncIntervalAction fallDownCurrentAction = new FuncIntervalAction(() => FallDownCurrentReels(bangPositions), false);
                FuncIntervalAction fallDownNewAction = new FuncIntervalAction(() => FallDownNewReels(group.CurrentRound.Positions, group.CurrentRound.NewReels), false);

                // Runs when the action is built, not when it plays; from here on response.WinLines
                // holds the current round's lines, or an empty list.
                response.WinLines = group.CurrentRound.WinLines ?? new List<Line>();

                AbstractAction collapseSoundAction = new EmptyIntervalAction(0);

                if (_playCollapseSound)
                {
                    collapseSoundAction = new PlaySoundAction(_reelSoundModel.GetSoundInstance("collapse"));
                }

                actions.Add(new SequenceAction(
                    fallDownCurrentAction,
                    new ParallelAction(fallDownNewAction, collapseSoundAction)));

                // Incrementing the counter shifts GetPreviousWinLines and ShouldAnimate to this
                // round for the next collapse.
                actions.Add(new FuncIntervalAction(() => group.CollapsingCounter++, true));

                actions.Add(new EmptyIntervalAction(_gameConfig.RegularSpinCollapsingConfig.CollapsingParameters.RoundFallingStartDelay));

                return new SequenceAction(actions);
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Builds four phases in order: per-icon "anim" plus win sound, the optional pay-item
        /// popup, bang effects with per-icon "collapse" animations, and cleanup of each banged
        /// cell's entities. When ShouldAnimate is false, only the "anim" items are skipped.
        /// </summary>
        private AbstractAction BuildBangAction(List<Line> winLines)
        {
            bool shouldAnimate = ShouldAnimate();

            List<int> winPositions = winLines.GetPositions();

            var sequenceItems = new List<AbstractAction>();
            var animationItems = new List<AbstractAction>();

            if (_playBangSound)
            {
                IWinLineActionProvider actionProvider = Container.GetService<IWinLineActionProvider>();
                // winLines.FirstOrDefault() is null when there are no win lines; the provider then
                // decides what sounds, if any, it exposes.
                actionProvider.CreateActions(winLines.FirstOrDefault(), "anim");

                var winSoundAction = actionProvider.WinLineRegularSoundAction ?? actionProvider.WinLineWildSoundAction;

                // Stopping before playing restarts the bang sound if a previous instance is still
                // playing.
                var bangSoundAction = new SequenceIntervalAction(
                    new StopSoundAction(_reelSoundModel.GetSoundInstance("bang")),
                    new PlaySoundAction(_reelSoundModel.GetSoundInstance("bang")));

                // Despite its name, sequenceItems is later wrapped in a ParallelAction, so all
                // bang effects and collapse animations start together.
                sequenceItems.Add(bangSoundAction);
                if (winSoundAction != null) animationItems.Add(winSoundAction);
            }

            if (_bangActionProvider?.Actions != null && _bangActionProvider.Actions.Count > 0)
            {
                sequenceItems.Add(new ParallelAction(_bangActionProvider.Actions));
                _bangActionProvider.Actions.Clear();
            }
            else
            {
                sequenceItems.Add(new EmptyIntervalAction(0));
            }

            var fallAnimationAction = new List<AbstractAction>();
            foreach (int winPosition in winPositions)
            {
                // Each lambda below captures this position and runs later, when its action plays.
                int closurePosition = winPosition;

                int collapseDuration = _iconAnimationHelper.GetMaxAnimDuration(closurePosition, "collapse");
                int animationDuration = _iconAnimationHelper.GetMaxAnimDuration(closurePosition, "anim");

                if (shouldAnimate)
                {
                    // The empty interval gives this pair the animation's full length, so the phase
                    // lasts as long as the longest "anim".
                    animationItems.Add(new ParallelIntervalAction(
                        new FuncIntervalAction(
                            () => _iconAnimationHelper.StartAnimOnIcon(closurePosition, "anim", true), false),
                        new EmptyIntervalAction(animationDuration)));
                }

                sequenceItems.Add(new ParallelIntervalAction(
                    new FuncIntervalAction(
                        () => _iconAnimationHelper.StartAnimOnIcon(closurePosition, "collapse", true), false),
                    new EmptyIntervalAction(collapseDuration)));

                // With fast spins on, this replaces everything added to animationItems so far,
                // including the win sound, with one zero-length action. The reset sits inside the
                // loop, so it takes effect only when there is at least one win position.
                if (_fastSpinsProvider.IsFastSpinsEnabled)
                {
                    animationItems = new List<AbstractAction>();
                    animationItems.Add(new EmptyIntervalAction(0));
                }

                // Cleanup for the banged cell: hides its cached animation and sound entities,
                // removes the icon's entities from the cache and stops their "collapse" animation.
                fallAnimationAction.Add(new FuncIntervalAction(() =>
                {
                    int line = _iconAnimationHelper.GetLineIndex(closurePosition);
                    int reel = _iconAnimationHelper.GetReelIndex(closurePosition);
                    
                    var animEntities = _reelsEngine.EntityCacheHolder.GetAnimationEntities(reel, line, false);
                    animEntities.ForEach(e =>
                    {
                        _reelsEngine.HideAnimEntity(e);
                    });

                    var soundEntities = _reelsEngine.EntityCacheHolder.GetSoundEntities(reel, line, false);
                    soundEntities.ForEach(e =>
                    {
                        _reelsEngine.HideSoundEntity(e);
                    });

                    var entities = _iconAnimationHelper.GetEntities(closurePosition);

                    entities.ForEach(entity =>
                    {
                        _reelsEngine.EntityCacheHolder.RemoveEntity(reel, line, entity);

                        _iconAnimationHelper.StopAnimOnEntity(entity, "collapse", true);
                    });
                }, true));
            }

            ParallelAction animateBangPositionsAction = new ParallelAction(animationItems);

            // The popup step is inserted only when a pay-item controller exists; otherwise the
            // three phases run back to back.
            AbstractAction action = _payItemController != null ?
                    new SequenceAction(
                        animateBangPositionsAction,
                        _payItemController.EndFreeSpinsPopupSlotActions(),
                        new ParallelAction(sequenceItems),
                        new ParallelAction(fallAnimationAction)) :

                    new SequenceAction(
                        animateBangPositionsAction,
                        new ParallelAction(sequenceItems),
                        new ParallelAction(fallAnimationAction)
                    );

            return action;
        }

        /// <summary>
        /// Scans from the bottom line up, left to right, and gives each listed position the icon id
        /// from newReels at the same index. Each such position takes the last hidden entity of its
        /// reel. Example with 5 reels: positions [0, 5] and newReels [7, 3] fill position 5 with
        /// icon 3 first, then position 0 with icon 7.
        /// </summary>
        private void FallDownNewReels(List<int> positions, List<int> newReels)
        {
            for (int lineIndex = (int)_reelsEngine.ReelConfig.LineCount - 1; lineIndex >= 0; lineIndex--)
            {
                for (int reelIndex = 0; reelIndex < _reelsEngine.ReelConfig.ReelCount; reelIndex++)
                {
                    int iteratorPosition = (int)(lineIndex * _reelsEngine.ReelConfig.ReelCount) + reelIndex;

                    if (positions.Contains(iteratorPosition))
                    {
                        int targetIconId = newReels[positions.IndexOf(iteratorPosition)];

                        int targetReel = _iconAnimationHelper.GetReelIndex(iteratorPosition);
                        int targetLine = _iconAnimationHelper.GetLineIndex(iteratorPosition);

                        // Animation entities fall down
                        Entity entity = _reelsEngine.HiddenAnimationEntities[targetReel].Last();
                        _reelsEngine.HiddenAnimationEntities[targetReel].Remove(entity);

                        // Sound entities fall down
                        Entity sentity = _reelsEngine.HiddenSoundEntities[targetReel].Last();
                        _reelsEngine.HiddenSoundEntities[targetReel].Remove(sentity);

                        FallDownEntity(entity, targetReel, targetLine, targetIconId);

                        // If one entity serves as both animation and sound entity, it is moved
                        // only once.
                        if (!sentity.Equals(entity))
                        {
                            FallDownEntity(sentity, targetReel, targetLine, targetIconId);
                        }
                    }
                }
            }

            // Called after every new icon has taken its hidden entity.
            _reelsEngine.InitHiddenEntities();
        }

        /// <summary>
        /// Sets the entity's DrawableIndex to the icon id and records it as the win index for that
        /// cell. It then caches the entity under the target cell and starts its move to the target
        /// line. The move uses the collapse spin speed, the configured acceleration duration and
        /// the reel's stop easing.
        /// </summary>
        private void FallDownEntity(Entity entity, int reel, int line, int drawIndex)
        {
            entity.Set(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"), drawIndex);

            _iconEnumerator.SetWinIndex(reel, line, drawIndex);

            _reelsEngine.EntityCacheHolder.AddEntity(reel, line, false, entity);

            _reelsEngine.MoveEntityTo(entity, line, new Vector2D(0, _gameConfig.RegularSpinConfig.CollapseSpinSpeed), _gameConfig.RegularSpinConfig.AccelerationDuration, _reelsEngine.ReelConfig.GetStopEasing(reel));
        }

        private void FallDownCurrentReels(List<int> bangPositions)
        {
            for (int reelIndex = 0; reelIndex < _reelsEngine.ReelConfig.ReelCount; reelIndex++)
            {
                int bangCounter = 0;

                for (int lineIndex = (int)_reelsEngine.ReelConfig.LineCount - 1; lineIndex >= 0; lineIndex--)
                {
                    int iteratorPosition = (int)(lineIndex * _reelsEngine.ReelConfig.ReelCount) + reelIndex;

                    if (bangPositions.Contains(iteratorPosition))
                    {
                        bangCounter++;
                    }
                    else if (bangCounter > 0)
                    {
                        int falldownEntitiesQuantity = bangCounter;

                        // The Union drops an entity that is cached both as animation and as sound,
                        // so it is moved once.
                        var entities = _reelsEngine.EntityCacheHolder.GetAnimationEntities(reelIndex, lineIndex, false).Union(_reelsEngine.EntityCacheHolder.GetSoundEntities(reelIndex, lineIndex, false));
                        entities.ForEach(entity =>
                        {
                            int drawIndex = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

                            // The entity keeps its DrawableIndex; only its line changes.
                            FallDownEntity(entity, reelIndex, lineIndex + falldownEntitiesQuantity, drawIndex);
                        });

                        entities = _iconAnimationHelper.GetEntities(iteratorPosition);
                        entities.ForEach(entity =>
                        {
                            // Removing the icon's entities from the old cell keeps them from also
                            // being found there.
                            _reelsEngine.EntityCacheHolder.RemoveEntity(reelIndex, lineIndex, entity);

                            // Cache to bang position + move to new
                            _reelsEngine.EntityCacheHolder.ReplaceEntity(reelIndex, lineIndex + falldownEntitiesQuantity, entity);
                        });
                    }
                }
            }
        }
    }
}
