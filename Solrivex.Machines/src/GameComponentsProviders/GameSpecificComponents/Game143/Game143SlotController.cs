/*
 * Extends the game state machine with this game's reel features: multiplier collection, expanding
 * and freezing wilds, and respin background sound. `Initialize` appends steps to the Stop,
 * ShortWinLines and Respin entry actions and subscribes to BeginRespin. On Stop, the first group
 * marked "positionsMultipliers" is captured in `_respinMultiplierWin`. The collect steps on
 * ShortWinLines and Respin later read that group, as does `GetMultiplierWin`. Special-symbol data
 * is taken from the respin's current round once a respin has started, and from the current
 * response otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game143.CollectProvider;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game143.ExpandFeature;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game143
{
    public class Game143SlotController : RespinResponseDependentGameComponentProvider
    {
        private IGame143ExpandFeature _gameExpandFeature;
        private IGame143CollectProvider _gameCollectFeature;
        
        /// <summary>
        /// Kept so that `TotalWinController` can resolve its service on first use.
        /// </summary>
        private ServiceContainer _container;
        
        private readonly MultiSceneReelsEngine _reelEngine;
        private readonly IReelSoundModel _reelSoundModel;
        private readonly ISoundInstance _respinBackgroundSound;

        /// <summary>
        /// Null until the Stop multiplier step first runs. After that it is overwritten on every
        /// Stop, and may be null again if no marked group is present.
        /// </summary>
        private SpecialSymbolGroup _respinMultiplierWin;


        private ITotalWinController _totalWinController;

        protected ITotalWinController TotalWinController
        {
            get
            {
                // Resolved lazily on first access and cached for later calls.
                if (_totalWinController == null)
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>()
                        .Controller;

                return _totalWinController;
            }
        }

        public Game143SlotController(ServiceContainer container) : base(container)
        {
            _container = container;
            
            // The explicit cast throws `InvalidCastException` if the engine provider supplies any
            // other engine type.
            _reelEngine = (MultiSceneReelsEngine) container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            
            _gameExpandFeature = container.GetService<IGame143ExpandFeature>();
            _gameCollectFeature = container.GetService<IGame143CollectProvider>();
            
            _reelSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            // Resolved once from the regular-spins sound model and reused by every respin sound
            // step.
            _respinBackgroundSound = _reelSoundModel.GetSoundInstance("background_respin");
        }


        public override void Initialize()
        {
            base.Initialize();
            
            // The three steps run after the original Stop action, in this order.
            // `ProcessMultiplierHolder` stores the group that `ProcessCollectAction`, added below,
            // reads.
            _gameStateMachine.Stop.EnterAction =
                new SequenceAction(_gameStateMachine.Stop.EnterAction, 
                    new LazyAction(ProcessMultiplierHolder), 
                    new LazyAction(ProcessExpandAction),
                    new LazyAction(UnfreezeReelsOnEndRespins));
            
            // The ShortWinLines collect passes true, which skips the respin-counter check in
            // `ProcessCollectAction`.
            _gameStateMachine.ShortWinLines.EnterAction =
                new SequenceAction(_gameStateMachine.ShortWinLines.EnterAction, 
                    new LazyAction(() => ProcessCollectAction(true)));

            _gameStateMachine.Respin.EnterAction =
                new SequenceAction(_gameStateMachine.Respin.EnterAction, 
                    new LazyAction(() => ProcessCollectAction(false)));
            
            // Removed again in `Deinitialize` so the handler does not outlive this component.
            _gameStateMachine.BeginRespin.Entered += BeginRespinOnEntered;
        }

        protected override void Deinitialize()
        {
            _gameStateMachine.BeginRespin.Entered -= BeginRespinOnEntered;
            base.Deinitialize();
        }

        /// <summary>
        /// Returns 0 when no multiplier group has been captured or when the group's
        /// `TotalJackPotWin` is null.
        /// </summary>
        public double GetMultiplierWin()
        {
            if (_respinMultiplierWin == null)
                return 0.0;
            
            return _respinMultiplierWin.TotalJackPotWin ?? 0.0;
        }
        
        private void BeginRespinOnEntered()
        {
            // Stopping before playing restarts the respin track from its "show" state even if it
            // was already playing.
            _respinBackgroundSound.Stop("hide");
            _respinBackgroundSound.Play("show");
        }


        private AbstractAction ProcessEndFsCollection()
        {
            if (!CurrentResponse.IsFreeSpins || CurrentResponse.FreeSpinsInfo.Event == "finished")
                return new EmptyIntervalAction(0);
            
            return ProcessCollectAction(true);
        }


        private AbstractAction UnfreezeReelsOnEndRespins()
        {
            // Runs when respins have just ended: the current response is not a respin, respins had
            // started at least once, and the last round fixed at least one position. For example,
            // fixed positions [1, 3] give a sequence of sound pause, unfreeze 1, unfreeze 3.
            if (!CurrentResponse.IsRespin && RespinResponse?.CurrentRound != null && RespinResponse.RespinStartedCounter != 0 && RespinResponse.CurrentRound.FixedPositions.Count > 0)
            {
                var actions = new List<AbstractAction>();
                
                actions.Add(new FuncIntervalAction(() =>
                {
                    _respinBackgroundSound.Stop("pause");
                }, doActionOnEnd: true));
                
                foreach (var fixedPosition in RespinResponse.CurrentRound.FixedPositions)
                {
                    actions.Add(_gameExpandFeature.UnfreezeWild(fixedPosition));    
                }

                return new SequenceAction(actions);

            }
            else if (CurrentResponse.IsRespin)
            {
                return new FuncIntervalAction(() =>
                {
                    _respinBackgroundSound.Stop("pause");
                }, doActionOnEnd: true);
            }
            else
                return new EmptyIntervalAction(0);
        }
        
        private AbstractAction ProcessCollectAction(bool fromShortWinLines)
        {
            // From Respin, collection only happens while rounds remain. For example,
            // `RespinCounter` 3 with 3 groups yields an empty action.
            if (!fromShortWinLines && !(RespinResponse.RespinCounter < RespinResponse.Groups.Count))
                return new EmptyIntervalAction(0);
            
            var multipliersHolder = _respinMultiplierWin;

            if (multipliersHolder == null) return new EmptyIntervalAction(0);

            var actions = new List<AbstractAction>();
            
            // `Positions` and `PositionsWin` are paired by index. A null position becomes 0 and a
            // null win becomes 0.0.
            for (var i = 0; i < multipliersHolder.Positions.Count; i++)
            {
                var pos = multipliersHolder.Positions[i];
                var win = multipliersHolder.PositionsWin[i];
                actions.Add(_gameCollectFeature.CollectMultiplierToHud(pos ?? 0, win ?? 0.0));
            }
            
            var afterActions =  new FuncIntervalAction(() =>
            {
                // A spin without respins already had its win shown by the total-win listener.
                if (RespinResponse == null)
                    return;
                // On the final respin round, where the counter equals the group count, the whole
                // free-spins total is shown against the spin's total win.
                if (RespinResponse.RespinStarted && RespinResponse.RespinCounter == RespinResponse.Groups.Count)
                {
                    TotalWinController.AddTotalWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value,
                        CurrentResponse.TotalWin, 600);
                    return;
                }
                // For example, FirstWin 10 and group wins 5, 7 and 3 give 25. A free-spins total
                // of 100 then gives `beforeWin` 75. With `RespinCounter` 2, `currentRoundWin` is
                // 10 + 5 + 7 = 22, so `AddCurrentWin(75, 22, 600)` is called.
                var totalRoundsWin = RespinResponse.FirstWin;
                for (var i = 0; i < RespinResponse.Groups.Count; i++)
                {
                    totalRoundsWin += RespinResponse.Groups[i].RoundWin;
                }
                var beforeWin = CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault() - totalRoundsWin;
                var currentRoundWin = RespinResponse.FirstWin;
                for (var i = 0; i < RespinResponse.RespinCounter; i++)
                {
                    currentRoundWin += RespinResponse.Groups[i].RoundWin;
                }

                TotalWinController.AddCurrentWin(beforeWin, currentRoundWin, 600);
            }, doActionOnEnd: true);

            // All collect animations play together, and the win display updates only after every
            // one of them has finished.
            return new SequenceAction(new ParallelAction(actions), afterActions);
        }
        
        private AbstractAction ProcessMultiplierHolder()
        {
            return new FuncIntervalAction(() =>
            {
                // Only the first matching group is kept; any further "positionsMultipliers" groups
                // are ignored.
                var specialSymbolGroups = RespinResponse != null && RespinResponse.RespinStarted ? GetSpecialSymbolsByMarker(RespinResponse.CurrentRound, "positionsMultipliers").ToArray() : GetSpecialSymbolsByMarker(CurrentResponse, "positionsMultipliers").ToArray();
                _respinMultiplierWin = specialSymbolGroups.FirstOrDefault();
            }, doActionOnEnd: true);
        }

        private AbstractAction ProcessExpandAction()
        {
            var specialSymbolGroups = RespinResponse != null && RespinResponse.RespinStarted ? GetSpecialSymbolsByMarker(RespinResponse.CurrentRound, "ExpandingWild").ToArray() : GetSpecialSymbolsByMarker(CurrentResponse, "ExpandingWild").ToArray();

            // An empty result yields an empty action, so no expansion or freeze animations are
            // queued.
            if (specialSymbolGroups is {Length: 0})
            {
                return new EmptyIntervalAction(0);
            }
                
            var actions = new List<AbstractAction>();
            
            // Each group adds an expand step followed by a freeze of its reel. Groups therefore
            // animate one after another, not in parallel.
            foreach (var specialSymbolGroup in specialSymbolGroups)
            {
                // The wild's position is its first previous position, or 0 when that list is empty
                // or its first entry is null.
                var pos = specialSymbolGroup.PreviousPositions.FirstOrDefault() ?? 0;
                var reel = _reelEngine.GetReelByPosition(pos);
                // The multiplier is passed as text, or as null when `GetMultiplierForReel` finds
                // no group for this reel.
                var multiplierValue = GetMultiplierForReel(reel)?.ToString();

                actions.Add(_gameExpandFeature.ExpandWild(pos, specialSymbolGroup.SymbolId == 21,multiplierValue));

                actions.Add(_gameExpandFeature.FreezeWild(reel));
            }
            
            if (actions.Count == 0)
                
                return new EmptyIntervalAction(0);
            
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Returns false without respin data; otherwise checks whether the reel is among the
        /// current round's fixed positions.
        /// </summary>
        private bool IsReelAlreadyFreezed(int reel)
        {
            if (RespinResponse == null || RespinResponse.CurrentRound == null)
                return false;
            
            return RespinResponse.CurrentRound.FixedPositions.Contains(reel);
        }
        
        /// <summary>
        /// Finds the first "reelMultipliers" group listing the reel and returns the win at the same
        /// index. For example, Positions [0, 2, 4] with `PositionsWin` [2, 3, 5] gives 3 for reel
        /// 2. It returns null when no group lists the reel.
        /// </summary>
        private double? GetMultiplierForReel(int reel)
        {
            var specialSymbolGroups = RespinResponse != null && RespinResponse.RespinStarted ? GetSpecialSymbolsByMarker(RespinResponse.CurrentRound, "reelMultipliers").ToArray() : GetSpecialSymbolsByMarker(CurrentResponse, "reelMultipliers").ToArray();

            if (specialSymbolGroups == null || !specialSymbolGroups.Any()) return null;
            var multiplierWin = specialSymbolGroups.FirstOrDefault(arg => arg.Positions != null && arg.Positions.Contains(reel));
            return multiplierWin?.PositionsWin.ElementAt(multiplierWin.Positions.IndexOf(reel));
        }

        
    }
}
