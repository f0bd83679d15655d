/*
 * Attaches this game's slot animations to the game state machine, giving each state a builder
 * wrapped in a LazyAction. Entering free spins runs two steps in sequence: short win lines
 * alongside AddBalance, then special win lines alongside AddScatterBalance. Both balance builders
 * sum the response's win positions and pass the total win controller a pair of amounts. The first
 * step passes them with that sum taken out, and the second passes them with the sum left in. The
 * controller is looked up from the container on first use and then kept.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using ReelEngine;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game122
{
    public class Game132SlotPrimaryAnimationProvider : reelengine.pcl.src.DefaultGame.GameComponentsProviders.SlotAnimation.SlotPrimaryAnimationProvider
    {
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private ServiceContainer _container;

        private ITotalWinController _totalWinController;

        /// <summary>
        /// This is read only inside the balance lambdas, so the container lookup happens when one
        /// first runs, and the result is then cached in _totalWinController.
        /// </summary>
        private ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                }

                return _totalWinController;
            }
        }

        public Game132SlotPrimaryAnimationProvider(ServiceContainer c) : base(c)
        {
            _container = c;
            // Kept for the balance builders, which read the current response from it.
            _gameStateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        public override void AttachPrimaryAnimationsToStateMachine()
        {
            // Method groups are passed, so no builder runs while attaching.
            GameStateMachine.Accelerate.EnterAction = new LazyAction(BuildStartSlotAction);
            GameStateMachine.Stopping.EnterAction = new LazyAction(BuildStopSlotAction);
            GameStateMachine.ImmediatelyStop.EnterAction = new LazyAction(BuildImmediatelyStopSlotAction);
            GameStateMachine.RegularSpins.EnterAction = new LazyAction(BuildWinLinesAction);
            GameStateMachine.ShortWinLines.EnterAction = new LazyAction(BuildShortWinLinesAction);
            GameStateMachine.EndFreeSpins.EnterAction = new LazyAction(BuildShortWinLinesAction);
            GameStateMachine.Respin.EnterAction = new LazyAction(BuildRespinWinLinesAction);
            
            GameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(
                new ParallelAction(new LazyAction(BuildShortWinLinesAction), new LazyAction(AddBalance)),
                new ParallelAction(new LazyAction(BuildSpecialWinLinesAction), new LazyAction(AddScatterBalance)));

            GameStateMachine.BeginBonus.EnterAction = new LazyAction(BuildSpecialWinLinesAction);
            GameStateMachine.BeginScatter.EnterAction = new LazyAction(BuildSpecialWinLinesAction);
        }

        private AbstractAction AddBalance()
        {
            // Without win positions there is nothing to subtract, so an EmptyIntervalAction(0) is
            // returned and this step adds no balance.
            if (_gameStateMachine.CurrentResponse.WinPositions == null ||
                _gameStateMachine.CurrentResponse.WinPositions.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            // The sum is taken when the action is built, but the free-spin event is read when the
            // lambda runs. Example: total win 50, wins of 10 and 5, and FirstWin 20 give
            // AddTotalWin(35, 5, 600).
            double winPositionsSum = 0;
            foreach (var winPositions in _gameStateMachine.CurrentResponse.WinPositions)
            {
                winPositionsSum += winPositions.Win;
            }

            var frameData = (_gameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup);

            // Only an InternalMultiSpinGroup in AdditionalData supplies FirstWin; any other data,
            // or none, skips the step.
            if (frameData == null)
            {
                return new EmptyIntervalAction(0);
            }
            
            return new FuncIntervalAction(() =>
            {
                // On the "started" event the response's TotalWin is used; later events use
                // FreeSpinsInfo.TotalWin, whose Value must be set.
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                    TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.TotalWin - winPositionsSum,
                        frameData.FirstWin - winPositionsSum, 600);
                else
                    TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value - winPositionsSum,
                        frameData.FirstWin - winPositionsSum, 600);
            }, true);
        }
        
        private AbstractAction AddScatterBalance()
        {
            if (_gameStateMachine.CurrentResponse.WinPositions == null ||
                _gameStateMachine.CurrentResponse.WinPositions.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            double winPositionsSum = 0;
            foreach (var winPositions in _gameStateMachine.CurrentResponse.WinPositions)
            {
                winPositionsSum += winPositions.Win;
            }
            
            // Uses the same totals as AddBalance but unreduced, so the earlier example gives
            // AddTotalWin(50, 15, 600), and no AdditionalData is needed.
            return new FuncIntervalAction(() =>
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                    TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.TotalWin,
                        winPositionsSum, 600);
                else
                    TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value,
                        winPositionsSum, 600);
            }, true);
        }
    }
}
