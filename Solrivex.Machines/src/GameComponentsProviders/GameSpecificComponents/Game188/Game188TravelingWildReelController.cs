/*
 * Drives wild reels that travel between reel positions during free spins, feeding each reel its
 * next position, multiplier and travel distance from a queue of value sets. The constructor
 * registers handlers on several game state machine states: initial wilds are placed on free-spins
 * recovery or at the begin-free-spins popup, acceleration starts the travel animation, and leaving
 * the acceleration wait queues the response's target positions. The wild reels pull values through
 * SetValues, which takes the oldest unused position for their index and generates random
 * intermediate sets until the set flagged as last is queued. The queue is shared with the delayed
 * response handler, so both touch it under the same lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188.Wild;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    class Game188TravelingWildReelController : INextWildValueProvder
    {
        private Random _random = new Random();

        private readonly IHierarchicContentManager _featureContentManager;

        private readonly ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;

        private readonly ReelsEngine _reelsEngine;

        private readonly Pulse.Scene.Node _rootNode;

        private readonly FlyActionHelper _flyActionHelper;

        private readonly Game188WildFactory _wildFactory;

        private readonly Game188WildMultGenerator _wildMultGenerator;

        /// <summary>
        /// Reel indices that are never chosen as wild positions; their count also lowers the number
        /// of initial wilds.
        /// </summary>
        private readonly List<int> _bannedReels;

        private readonly bool _placeOnBeginFreeSpins;

        /// <summary>
        /// Optional mapping applied to each multiplier taken from the spin response before it is
        /// queued.
        /// </summary>
        private readonly Func<int, int> _finalMultiplierPreprocessor;

        /// <summary>
        /// Set while the travel sequence runs and cleared by its final step; the Stopping and
        /// ImmediatelyStop gates wait until it is null or its action is done.
        /// </summary>
        private ActionActivator TravelingWildActivator;

        private ActionActivator StopWildActivator;

        private List<IWildReel> _wildReels;

        /// <summary>
        /// Guards _wildValues between SetValues and the queued response handler.
        /// </summary>
        private object wildValuesLock = new object();
        /// <summary>
        /// Ordered queue of value sets; each set's Positions entries are overwritten with -1 as
        /// reels consume them, while OriginalPositions keeps the untouched values for distance and
        /// exclusion checks.
        /// </summary>
        private List<WildValueSet> _wildValues = new List<WildValueSet>();

        public Game188TravelingWildReelController(
            ServiceContainer serviceContainer,
            List<int> bannedReels = null,
            bool placeOnBeginFreeSpins = false,
            Func<int, int> finalMultiplierPreprocessor = null)
        {
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = (ReelsEngine)serviceContainer.GetService<ISlotGameEngineProvider>().GameEngine;
            _rootNode = serviceContainer.GetService<ISlotGame>().GameNode;
            _flyActionHelper = serviceContainer.GetService<IFlyActionHelper>() as FlyActionHelper;
            _wildFactory = serviceContainer.GetService<Game188WildFactory>();
            _wildMultGenerator = serviceContainer.GetService<Game188WildMultGenerator>();
            _bannedReels = bannedReels;
            _placeOnBeginFreeSpins = placeOnBeginFreeSpins;
            _finalMultiplierPreprocessor = finalMultiplierPreprocessor;
            // Runs last because the state hooks read the fields assigned above.
            CreateSubscriptions();
        }

        private void PlaceInitalWildReelsIfNeeded()
        {
            // Only an empty or absent reel list triggers creation, so recovery and the popup can
            // both call this without doubling the wilds; Cleanup empties the list so the next free
            // spins create them again.
            if (_wildReels == null || _wildReels.Count == 0)
            {
                // The queue is reset to the initial set before the factory runs, since the created
                // reels are given this controller as their value provider.
                _wildValues = new List<WildValueSet>{InitialValueSet()};
                _wildReels = _wildFactory.CreateInitial(this, _wildValues[0], _wildMultGenerator);
            }
        }

        private AbstractAction OnAccelerate()
        {
            // When the free spins have finished, acceleration removes the wilds instead of moving
            // them.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
            {
                return new FuncIntervalAction(Cleanup, true);
            }

            if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _wildReels == null || _wildReels.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            // Keeps only the set that ended the previous spin and clears its IsLast flag, so
            // SetValues may generate new random sets after it and uses its OriginalPositions as
            // the starting point.
            var lastValue = _wildValues.FirstOrDefault(wildValue => wildValue.IsLast);
            if (lastValue != null)
            {
                lastValue.IsLast = false;
                _wildValues.Clear();
                _wildValues.Add(lastValue);
            }

            // Both action lists are built here, before the returned action runs, so each reel's
            // OnAccelerate and MoveWildInCycle is called at this point.
            var accelerateActions = new List<AbstractAction>();
            foreach (var wildReel in _wildReels)
            {
                accelerateActions.Add(wildReel.OnAccelerate());
            }

            var moveInCycleActions = new List<AbstractAction>();
            foreach (var wildReel in _wildReels)
            {
                moveInCycleActions.Add(wildReel.MoveWildInCycle());
            }

            return new FuncIntervalAction(() =>
            {
                // The travel sequence runs on its own activator driven by the frame pulse, so the
                // returned action finishes at once while acceleration continues in parallel.
                TravelingWildActivator = new ActionActivator(_rootNode.FramePulse);
                TravelingWildActivator.Action = new SequenceAction(
                    new ParallelAction(accelerateActions),
                    new ParallelAction(moveInCycleActions),
                    new FuncIntervalAction(() =>
                    {
                        TravelingWildActivator?.Stop();
                        TravelingWildActivator = null;
                    }, true)
                );
                TravelingWildActivator.Start();
            }, true);
        }

        private void OnRecovery()
        {
            PlaceInitalWildReelsIfNeeded();
        }

        private void OnWaitAccelerationComplete()
        {
            // && binds tighter than ||, so this handles any fake response, plus free spins whose
            // event is anything other than "started".
            if (_gameStateMachine.CurrentResponse.IsFakeResponse
                || _gameStateMachine.CurrentResponse.IsFreeSpins
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                if (_wildReels == null || _wildReels.Count == 0)
                {
                    return;
                }

                // After a 300-unit delay, the last two value sets of the spin are queued under the
                // lock, then the activator stops and clears itself.
                StopWildActivator = new ActionActivator(_rootNode.FramePulse);
                StopWildActivator.Action = new SequenceAction(
                    new EmptyIntervalAction(300),
                    new FuncIntervalAction(() =>
                    {
                        lock (wildValuesLock)
                        {
                            if (_gameStateMachine.CurrentResponse.IsFakeResponse == false)
                            {
                                // First throws if the response carries no group of this type with
                                // a null SubType.
                                var travellingWildSpecialGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                                    .First(group => group.Type == "TravellingWildReel" && group.SubType == null);

                                // Pairs each position with the entry at the same index of
                                // PreviousPositions, treated as its multiplier, and sorts the
                                // pairs by that value ascending; Zip stops at the shorter list.
                                var allWildPositions = travellingWildSpecialGroup.Positions.Zip(
                                        travellingWildSpecialGroup.PreviousPositions,
                                        (position, multiplier) => (position: position.Value, multiplier: multiplier.Value))
                                    .OrderBy(posMult => posMult.multiplier)
                                    .ToList();

                                var currentPositions = _wildValues[_wildValues.Count - 1].OriginalPositions;
                                var nextPositions = allWildPositions.Select(posMult => posMult.position).ToList();
                                var multipliers = allWildPositions.Select(posMult => posMult.multiplier).ToList();
                                if (_finalMultiplierPreprocessor != null)
                                {
                                    multipliers = multipliers.Select(_finalMultiplierPreprocessor).ToList();
                                }

                                // An intermediate set whose position at each index differs from
                                // both the current and the target position at that index, so every
                                // reel makes two visible moves. Example with 5 reels, current
                                // [0,2,4] and target [3,1,0]: a draw of [1,3,2] is valid, since 1
                                // avoids 0 and 3, 3 avoids 2 and 1, and 2 avoids 4 and 0.
                                var finalPositions = GenerateNonIntersectingPositions(
                                    _wildReels.Count,
                                    new List<List<int>>(){currentPositions, nextPositions});

                                // Zero multipliers leave each reel's FinalMultiplier unchanged
                                // while it passes through the intermediate stop, because SetValues
                                // assigns only positive values.
                                var finalMultipliers = new List<int>();
                                foreach (var wildReel in _wildReels)
                                {
                                    finalMultipliers.Add(0);
                                }

                                // Largest single-reel jump. In the example above, |0-1|, |2-3| and
                                // |4-2| give 2.
                                var maxDistance = currentPositions.Zip(
                                    finalPositions,
                                    (prev, next) => Math.Abs(prev - next)).Max();

                                _wildValues.Add(new WildValueSet(
                                    finalPositions,
                                    finalMultipliers,
                                    maxDistance,
                                    false));

                                // Distance from the intermediate stop to the target: |3-1|, |1-3|
                                // and |0-2| give 2.
                                var lastDistance = nextPositions.Zip(
                                    finalPositions,
                                    (prev, next) => Math.Abs(prev - next)).Max();

                                // Flagged as last, so once it is queued SetValues stops generating
                                // random sets after it.
                                _wildValues.Add(new WildValueSet(
                                    nextPositions,
                                    multipliers,
                                    lastDistance,
                                    true));
                            } else {
                                // Fake responses queue a fixed final set with multipliers of one
                                // instead of reading the response.
                                _wildValues.Add(new WildValueSet(
                                    new List<int>() {4, 3, 2},
                                    new List<int>() {1, 1, 1},
                                    4,
                                    true));
                            }
                        }
                    }, true),
                    new FuncIntervalAction(() =>
                    {
                        if (StopWildActivator != null)
                        {
                            StopWildActivator.Stop();
                            StopWildActivator = null;
                        }
                    }, true)
                );

                StopWildActivator.Start();
            }
        }

        public void OnBeginFs()
        {
            PlaceInitalWildReelsIfNeeded();
        }

        public AbstractAction OnBeginFsPopup()
        {
            // LazyAction builds the popup actions only after the placement step has run, so
            // _wildReels is filled by then.
            return new SequenceAction(
                new FuncIntervalAction(PlaceInitalWildReelsIfNeeded, true),
                new LazyAction(() =>
                    (from wildReel in _wildReels select wildReel.OnBeginFreeSpinsPopup()).ToList().ToParallel()));
        }

        private void Cleanup()
        {
            // Reels are removed from the scene before the list is emptied, so
            // PlaceInitalWildReelsIfNeeded creates fresh ones later.
            _wildValues?.Clear();
            if (_wildReels != null)
            {
                foreach (var wildReel in _wildReels)
                {
                    wildReel.Remove();
                }
            }

            _wildReels?.Clear();
        }

        private AbstractAction OnStop()
        {
            if (_wildReels == null || _wildReels.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }
            var stopActions = new List<AbstractAction>();
            foreach (var wildReel in _wildReels)
            {
                stopActions.Add(wildReel.OnStop());
            }

            return new ParallelAction(stopActions);
        }

        private void CreateSubscriptions()
        {
            if (_placeOnBeginFreeSpins)
            {
                // Appends to the state's existing enter action instead of replacing it; the
                // 200-unit delay runs alongside the original action.
                _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new ParallelAction(
                    _gameStateMachine.BeginFreeSpinsPopup.EnterAction,
                    new SequenceAction(
                        new EmptyIntervalAction(200),
                        new LazyAction(OnBeginFsPopup)));
            }

            _gameStateMachine.FreeSpinsRecovery.Entered += OnRecovery;
            // Stopping waits for the travel sequence to finish before its original enter action
            // runs.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(
                new ConditionAction(() => TravelingWildActivator == null || TravelingWildActivator.Action.IsDone),
                _gameStateMachine.Stopping.EnterAction);
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(
                new ConditionAction(() => TravelingWildActivator == null || TravelingWildActivator.Action.IsDone),
                _gameStateMachine.ImmediatelyStop.EnterAction);
            _gameStateMachine.Accelerate.EnterAction = new ParallelAction(
                _gameStateMachine.Accelerate.EnterAction, new LazyAction(OnAccelerate));
            // Reel stop actions run only after the state's original enter action completes.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                _gameStateMachine.Stop.EnterAction, new LazyAction(OnStop));
            _gameStateMachine.WaitAccelerationComplete.Exited += OnWaitAccelerationComplete;
        }

        public WildValueSet InitialValueSet()
        {
            // One wild per reel not banned. Example: 5 reels with banned [0] give 4 wilds at
            // distinct positions drawn from 1 to 4, all with multiplier 0 and distance 0.
            var reelCount = (int)_reelsEngine.ReelConfig.ReelCount;
            if (_bannedReels != null)
            {
                reelCount -= _bannedReels.Count;
            }

            var positions = GenerateNonIntersectingPositions(reelCount, new List<List<int>>());

            var multipliers = new List<int>();
            for (var i = 0; i < reelCount; i++)
            {
                multipliers.Add(0);
            }

            return new WildValueSet(positions, multipliers, 0, false);
        }

        private (int position, int multiplier, int maxDistance) GetFirstAvailableValues(int index)
        {
            // Scans sets from oldest to newest and consumes the first unused position at this
            // index by overwriting it with -1. When every set is used at the index, it returns
            // position -1, multiplier 0 and distance -1.
            for (var wildValueIndex = 0; wildValueIndex < _wildValues.Count; wildValueIndex++)
            {
                var positions = _wildValues[wildValueIndex].Positions;
                var value = positions[index];
                if (value != -1)
                {
                    positions[index] = -1;
                    var wildValue = _wildValues[wildValueIndex];
                    var multiplier = wildValue.Multipliers[index];
                    return (value, multiplier, wildValue.MaxDistance);
                }
            }

            return (-1, 0, -1);
        }

        public List<int> GenerateNonIntersectingPositions(
            int length,
            List<List<int>> exceptions)
        {
            var result = new List<int>();
            // Draws random reel indices until one is unused in the result, differs from every
            // exception list at the same index and is not banned. The retry loop only ends when
            // such an index exists, so length plus the exclusions must leave a free reel for each
            // slot, and each exception list needs at least length entries.
            for (var i = 0; i < length; i++)
            {
                while (true)
                {
                    var randonPosition = _random.Next((int)_reelsEngine.ReelConfig.ReelCount);
                    if (!result.Contains(randonPosition)
                        && exceptions.All(exceptionList => exceptionList[i] != randonPosition)
                        && (_bannedReels == null || !_bannedReels.Contains(randonPosition)))
                    {
                        result.Add(randonPosition);
                        break;
                    }
                }
            }

            return result;
        }

        public void GenerateNextValueSet()
        {
            // Extends the queue with a random set whose position at each index differs from the
            // newest set's original position at that index, with zero multipliers.
            var currentPositions = _wildValues[_wildValues.Count - 1].OriginalPositions;
            var nextPositions = GenerateNonIntersectingPositions(
                _wildReels.Count,
                new List<List<int>>{currentPositions});

            var multipliers = new List<int>();
            foreach (var wildReel in _wildReels)
            {
                multipliers.Add(0);
            }

            // Max throws on an empty sequence, so this needs at least one wild reel.
            var maxDistance = currentPositions.Zip(
                nextPositions,
                (prev, next) => Math.Abs(prev - next)).Max();
            _wildValues.Add(new WildValueSet(
                nextPositions,
                multipliers,
                maxDistance,
                false));
        }

        public void SetValues(IWildReel wildReel)
        {
            lock (wildValuesLock)
            {
                // A reel not held by this controller gets no values.
                var reelIndex = _wildReels.IndexOf(wildReel);
                if (reelIndex == -1)
                {
                    return;
                }

                var (value, multiplier, maxDistance) = GetFirstAvailableValues(reelIndex);
                // A new random set is generated only while the newest set is not flagged as last;
                // after the final set from the response is used up, the reel keeps receiving -1.
                if (value == -1 && (_wildValues.Count == 0 || !_wildValues[_wildValues.Count - 1].IsLast))
                {
                    GenerateNextValueSet();
                    (value, multiplier, maxDistance) = GetFirstAvailableValues(reelIndex);
                }

                wildReel.MaxDistance = maxDistance;
                wildReel.NextPosition = value;
                // Only a positive multiplier replaces FinalMultiplier, so zero-multiplier sets
                // keep the reel's previous value.
                if (multiplier > 0)
                {
                    wildReel.FinalMultiplier = multiplier;
                }
            }
        }
    }
}
