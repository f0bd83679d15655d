/*
 * Hooks Game171 behaviour into the shared slot state machine by wrapping the enter actions of its
 * states, so random wilds, multipliers and a progress track play alongside the existing state
 * actions. Each wrapper reads the current server response when the state is entered. Private
 * helpers pull special symbol groups out of that response, and the wrapper hands the values to the
 * progress, random wild and multiplier controllers taken from the service container. Collapse
 * steps read the round list held in the response's AdditionalData, indexed by its
 * CollapsingCounter, while recovery reads the response's top-level groups. The previous enter
 * action of every wrapped state is kept inside the new action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game165;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game167;
using Pulse;
using Pulse.Actions;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game171
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game171SlotController : ExtendedSlotGameComponentProvider
    {

        /// <summary>
        /// Set once in the constructor. The as-cast leaves it null when the engine is a ReelsEngine
        /// of another kind, while an engine that is not a ReelsEngine at all makes the explicit
        /// cast throw.
        /// </summary>
        private readonly MultiSceneReelsEngineMegaways _reelEngine;


        private Game171ProgressController _progressController;
        private Game171RandomWildProvider _randomWildProvider;
        private Game171MultiplierController _multiplierController;


        /// <summary>
        /// InitSubscriptions is called last, after the base constructor and the service lookups.
        /// The lambdas it installs read the controller fields only when a state is entered.
        /// </summary>
        public Game171SlotController(ServiceContainer container) : base(container)
        {
            _reelEngine = ((ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine) as MultiSceneReelsEngineMegaways;
            _progressController = container.GetService<Game171ProgressController>();
            _randomWildProvider = container.GetService<Game171RandomWildProvider>();
            _multiplierController = container.GetService<Game171MultiplierController>();

            // Calling InitSubscriptions a second time would wrap each state again and run every
            // Game171 step twice.
            InitSubscriptions();
        }

        protected void InitSubscriptions()
        {

            // The right-hand side captures the state's previous EnterAction before the property is
            // overwritten. Inside the SequenceAction the random wilds come first, then the
            // multiplier update, and only then the previous action.
            GameStateMachine.EndCollapseState.EnterAction = new SequenceAction(
                new LazyAction(
                    () =>
                    {
                        // Applies in the base game and on the spin whose FreeSpinsInfo.Event is
                        // "started". Other free spins get an EmptyIntervalAction(0) in its place,
                        // so the sequence still moves on.
                        if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                        {
                            return _randomWildProvider.BuildRandomWildAction(GetRandomWildPositions());
                        }
                        return new Pulse.Actions.Interval.EmptyIntervalAction(0);
                    }),
                new LazyAction(
                    () =>
                    {
                        if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                        {
                            // GetMultiplier returns null when the finished round has no Multiplier
                            // groups, and that null is passed on as it is.
                            return _multiplierController.SetMultiplier(GetMultiplier(), true, false);
                        }
                        return new Pulse.Actions.Interval.EmptyIntervalAction(0);
                    }),
                GameStateMachine.EndCollapseState.EnterAction
                );
            // In a ParallelAction the progress update starts together with the state's previous
            // enter action rather than before it.
            GameStateMachine.CollapseState.EnterAction = new ParallelAction(
                new LazyAction(() =>
                {
                    if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                    {
                        return _progressController.UpdateProgressInBaseGame(GetProgressStep());
                    }

                    // During running free spins the progress update also receives GetFsMultiplier,
                    // which reads the round at CollapsingCounter, the same round GetProgressStep
                    // reads.
                    return _progressController.UpdateProgressInFreeSpins(GetProgressStep(), GetFsMultiplier());
                }),
                GameStateMachine.CollapseState.EnterAction
            );
            // Restores the display when the game initialises. The base game only rebuilds progress
            // from the response's UnlockProgress group, while free spins also restore the
            // multiplier under key 0.
            GameStateMachine.Init.EnterAction = new ParallelAction(
                new LazyAction(() =>
                {
                    if (!_gameStateMachine.CurrentResponse.IsFreeSpins)
                    {
                        return _progressController.UpdateProgressInBaseGame(GetRecoveryProgressStep());
                    }
                    // Key 0 holds the last Multiplier value from the response's top-level groups,
                    // or 1 when there is none.
                    return new ParallelAction(_multiplierController.SetMultiplier(new Dictionary<int, int> { { 0, GetRecoveryMultiplier() } }, false, true),
                        _progressController.RecoverProgress(GetRecoveryProgressStep()));

                }),
                GameStateMachine.Init.EnterAction
            );

            // Each time the rebuy popup is entered, a new group of Type "RebuyEnteredGroup" is
            // appended to the current response, and the list is created first if it is null.
            // Entering twice leaves two such groups.
            GameStateMachine.ReBuyFreeSpinsPopup.Entered += () =>
            {

                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null)
                {
                    _gameStateMachine.CurrentResponse.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
                }
                SpecialSymbolGroup specialSymbolGroup = new SpecialSymbolGroup();
                specialSymbolGroup.Type = "RebuyEnteredGroup";
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Add(specialSymbolGroup);
            };

            // Only the spin that starts free spins shows the free-spins progress and sets the
            // multiplier to the recovered value. Other popups pass through with an empty action.
            GameStateMachine.BeginFreeSpinsPopup.EnterAction = new ParallelAction(
                new LazyAction(() =>
                {
                    if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                    {
                        return new ParallelAction(_progressController.ShowFsPorgress(),
                        _multiplierController.SetMultiplier(new Dictionary<int, int> { { 0, GetRecoveryMultiplier() } }, false, false));
                    }
                    return new Pulse.Actions.Interval.EmptyIntervalAction(0);
                }),
                GameStateMachine.BeginFreeSpinsPopup.EnterAction
            );
            // CollectMultiplier receives, in order: the last multiplier of the finished round; the
            // free-spins TotalWin while free spins are running (Event not "started"), or the
            // response TotalWin otherwise; the response TotalWin; and the free-spins flag.
            GameStateMachine.Animation.EnterAction = new ParallelAction(
                new LazyAction(() => _multiplierController.CollectMultiplier(GetLastMultiplier(), _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event!="started"? _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value : _gameStateMachine.CurrentResponse.TotalWin, _gameStateMachine.CurrentResponse.TotalWin, _gameStateMachine.CurrentResponse.IsFreeSpins)),
                GameStateMachine.Animation.EnterAction
            );
            // While free spins are running, the locks are closed through a FuncIntervalAction. In
            // the base game and on the starting spin, the progress is reset instead.
            GameStateMachine.Accelerate.EnterAction = new ParallelAction(
                new LazyAction(() =>
                {
                    if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                    {
                        return new Pulse.Actions.Interval.FuncIntervalAction(() => _progressController.CloseLocks(), true);
                    }
                    return _progressController.ResetProgress(true);
                }),
                GameStateMachine.Accelerate.EnterAction
            );
            // After EmptyIntervalAction(400), progress and multiplier are reset in parallel. The
            // popup's previous enter action follows only after that inner sequence.
            GameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
                new LazyAction(() =>
                {
                    return new SequenceAction(
                        new Pulse.Actions.Interval.EmptyIntervalAction(400),
                        new ParallelAction(
                            _progressController.ResetProgress(true),
                            _multiplierController.ResetMultiplier()
                        )
                    );
                }),
                GameStateMachine.EndFreeSpinsPopup.EnterAction
            );
        }

        /// <summary>
        /// Returns the TotalJackPotWin of the first UnlockProgress group in the response's
        /// top-level groups, cast to int (a value of 3 gives 3). It returns -1 when the list is
        /// null or holds no such group.
        /// </summary>
        private int GetRecoveryProgressStep()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "UnlockProgress"))
            {
                return (int)_gameStateMachine.CurrentResponse.SpecialSymbolGroups.
                    FirstOrDefault(g => g.Type == "UnlockProgress").TotalJackPotWin.Value;
            }

            return -1;
        }

        /// <summary>
        /// Same lookup as GetRecoveryProgressStep, but on the collapse round, with -1 when
        /// AdditionalData is null or the round has no UnlockProgress group. AdditionalData is
        /// expected to be an InternalCollapsingSpecGroup.
        /// </summary>
        private int GetProgressStep()
        {
            if (_gameStateMachine.CurrentResponse.AdditionalData != null)
            {

                InternalCollapsingSpecGroup specialSymbolGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
                // Example: with CollapsingCounter 2 this reads Groups[2], whereas
                // GetRandomWildPositions, GetMultiplier and GetLastMultiplier read Groups[1].
                InternalCollapsingRound round = specialSymbolGroup.Groups[specialSymbolGroup.CollapsingCounter];

                if (round.SpecialSymbolGroups != null &&
                    round.SpecialSymbolGroups.Any(g => g.Type == "UnlockProgress"))
                {
                    return (int)round.SpecialSymbolGroups.
                        FirstOrDefault(g => g.Type == "UnlockProgress").TotalJackPotWin.Value;
                }
            }

            return -1;
        }

        /// <summary>
        /// Maps each ExtraWilds group's PreviousSymbolId to the list of its position values, taken
        /// from the round at CollapsingCounter - 1. An empty map is returned when nothing matches.
        /// </summary>
        private Dictionary<int, List<int>> GetRandomWildPositions()
        {

            if (_gameStateMachine.CurrentResponse.AdditionalData != null)
            {
                InternalCollapsingSpecGroup specialSymbolGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
                InternalCollapsingRound round = specialSymbolGroup.Groups[specialSymbolGroup.CollapsingCounter - 1];
                if (round.SpecialSymbolGroups != null &&
                    round.SpecialSymbolGroups.Any(g => g.Type == "ExtraWilds"))
                {
                    var specialSymbolGroups = round.SpecialSymbolGroups.Where(g => g.Type == "ExtraWilds");
                    Dictionary<int, List<int>> positions = new Dictionary<int, List<int>>();
                    foreach (SpecialSymbolGroup group in specialSymbolGroups)
                    {
                        // Example: groups (7, [3, 8]) and (9, [12]) give {7: [3, 8], 9: [12]}.
                        // Dictionary.Add throws ArgumentException if two ExtraWilds groups share a
                        // PreviousSymbolId.
                        positions.Add(group.PreviousSymbolId.Value, group.Positions.Select(p => p.Value).ToList());
                    }
                    return positions;
                }
            }
            return new Dictionary<int, List<int>>();
        }

        /// <summary>
        /// Builds the same symbol-to-positions map as GetRandomWildPositions, from the same round
        /// at CollapsingCounter - 1.
        /// </summary>
        private Dictionary<int, List<int>> GetFsRandomWildPositions()
        {

            if (_gameStateMachine.CurrentResponse.AdditionalData != null)
            {
                InternalCollapsingSpecGroup specialSymbolGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
                InternalCollapsingRound round = specialSymbolGroup.Groups[specialSymbolGroup.CollapsingCounter - 1];
                if (round.SpecialSymbolGroups != null &&
                    round.SpecialSymbolGroups.Any(g => g.Type == "ExtraWilds"))
                {
                    var specialSymbolGroups = round.SpecialSymbolGroups.Where(g => g.Type == "ExtraWilds");
                    Dictionary<int, List<int>> positions = new Dictionary<int, List<int>>();
                    foreach (SpecialSymbolGroup group in specialSymbolGroups)
                    {
                        positions.Add(group.PreviousSymbolId.Value, group.Positions.Select(p => p.Value).ToList());
                    }
                    return positions;
                }
            }
            return new Dictionary<int, List<int>>();
        }


        /// <summary>
        /// Maps each Multiplier group's PreviousSymbolId to its TotalJackPotWin cast to int, using
        /// the round at CollapsingCounter - 1. It returns null, not an empty map, when nothing
        /// matches.
        /// </summary>
        private Dictionary<int, int> GetMultiplier()
        {
            if (_gameStateMachine.CurrentResponse.AdditionalData != null)
            {
                InternalCollapsingSpecGroup specialSymbolGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
                InternalCollapsingRound round = specialSymbolGroup.Groups[specialSymbolGroup.CollapsingCounter - 1];

                if (round.SpecialSymbolGroups != null &&
                    round.SpecialSymbolGroups.Any(g => g.Type == "Multiplier"))
                {
                    var specialSymbolGroups = round.SpecialSymbolGroups.Where(g => g.Type == "Multiplier");
                    Dictionary<int, int> multiplier = new Dictionary<int, int>();
                    foreach(var group in specialSymbolGroups)
                    {
                        // Example: groups (4, 2) and (6, 3) give {4: 2, 6: 3}. A repeated
                        // PreviousSymbolId makes Add throw.
                        multiplier.Add(group.PreviousSymbolId.Value, (int)group.TotalJackPotWin.Value);
                    }
                    return multiplier;
                }
            }

            return null;
        }

        private Dictionary<int, int> GetFsMultiplier()
        {
            if (_gameStateMachine.CurrentResponse.AdditionalData != null)
            {
                InternalCollapsingSpecGroup specialSymbolGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
                // Unlike GetMultiplier, this reads Groups[CollapsingCounter], the round
                // GetProgressStep also uses, and both feed the same CollapseState call.
                InternalCollapsingRound round = specialSymbolGroup.Groups[specialSymbolGroup.CollapsingCounter];

                if (round.SpecialSymbolGroups != null &&
                    round.SpecialSymbolGroups.Any(g => g.Type == "Multiplier"))
                {
                    var specialSymbolGroups = round.SpecialSymbolGroups.Where(g => g.Type == "Multiplier");
                    Dictionary<int, int> multiplier = new Dictionary<int, int>();
                    foreach (var group in specialSymbolGroups)
                    {
                        multiplier.Add(group.PreviousSymbolId.Value, (int)group.TotalJackPotWin.Value);
                    }
                    return multiplier;
                }

            }

            return null;
        }

        /// <summary>
        /// Returns the TotalJackPotWin of the last Multiplier group in the round at
        /// CollapsingCounter - 1, so groups with 2 then 5 give 5. With no data or no such group it
        /// returns 1.
        /// </summary>
        private int GetLastMultiplier()
        {
            if (_gameStateMachine.CurrentResponse.AdditionalData != null)
            {

                InternalCollapsingSpecGroup specialSymbolGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
                InternalCollapsingRound round = specialSymbolGroup.Groups[specialSymbolGroup.CollapsingCounter - 1];

                if (round.SpecialSymbolGroups != null &&
                    round.SpecialSymbolGroups.Any(g => g.Type == "Multiplier"))
                {
                    var specialSymbolGroup2 = round.SpecialSymbolGroups.Where(g => g.Type == "Multiplier").Last();
                    return (int)specialSymbolGroup2.TotalJackPotWin.Value;
                }

            }

            return 1;
        }

        /// <summary>
        /// Same rule as GetLastMultiplier, applied to the response's top-level groups and
        /// defaulting to 1. Init and the starting free-spins popup put this value under key 0.
        /// </summary>
        private int GetRecoveryMultiplier()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Multiplier"))
            {
                var specialSymbolGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.
                    Where(g => g.Type == "Multiplier").Last();

                return (int)specialSymbolGroup.TotalJackPotWin.Value;
            }

            return 1;
        }


    }
}
