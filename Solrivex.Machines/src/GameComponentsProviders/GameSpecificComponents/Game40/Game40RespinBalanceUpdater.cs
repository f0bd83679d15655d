/*
 * Locks and resumes balance updates around respin rounds. On entering Stopping, it locks the
 * balance by the part of TotalWin not covered by FirstWin and already counted rounds. After the
 * existing Stop enter action it resumes updates, but only for responses that carry no respin group
 * and are not free spins.
 */
using System;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game40
{
    using Solrivex.Common.Services;
    using Pulse;
    using ReelEngine.NetAPI;
    using ReelEngine.GameStateMachine;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.Actions.Infra;
    using Pulse.Actions.Interval;
    using Pulse.Events;

    public class Game40RespinBalanceUpdater
    {
        private ServiceContainer _container;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected IUserInfoHolder _userInfoHolder;

        private readonly IBalanceUpdater _balanceUpdater;

        public Game40RespinBalanceUpdater(ServiceContainer container)
        {
            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // The prior Stop action is captured before it is replaced, so StopOnEntered runs after
            // it.
            var stopEnterAction = _gameStateMachine.Stop.EnterAction;
            _gameStateMachine.Stopping.Entering += StoppingOnEntering;
            _gameStateMachine.Stop.EnterAction =
                new Pulse.Actions.SequenceAction(
                        stopEnterAction,
                        new LazyAction(() => new FuncIntervalAction(StopOnEntered, true)));

            _userInfoHolder = container.GetService<IUserInfoHolder>();
            _balanceUpdater = container.GetService<IBalanceUpdater>();
        }

        private void StopOnEntered()
        {
            var inernalRconstinueCombo = _gameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            if (inernalRconstinueCombo == null && !_gameStateMachine.CurrentResponse.IsFreeSpins)
            {
                _balanceUpdater.ResumeUpdate(true);
            }
        }

        private async void StoppingOnEntering()
        {
            var respinGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            if (respinGroup != null && respinGroup.RespinStarted)
            {
                // Counter 2 with round wins 10 and 5 gives previousWins 15; with TotalWin 40 and
                // FirstWin 5 the lock is 40 − 15 − 5 = 20.
                var previousWins = respinGroup.Groups.GetRange(0, respinGroup.RespinStartedCounter).Sum(arg => arg.RoundWin);
                var lockBalance = _gameStateMachine.CurrentResponse.TotalWin - previousWins - respinGroup.FirstWin;
                // A remainder within float epsilon of zero unlocks the balance instead of locking
                // zero.
                if (Math.Abs(lockBalance) < float.Epsilon)
                {
                    _balanceUpdater.UnlockBalance();
                }
                else
                {
                    _balanceUpdater.LockBalance(lockBalance);
                }
            }
            else if (respinGroup != null && !respinGroup.RespinStarted)
            {
                // Before any respin starts, everything but FirstWin is locked: TotalWin 40 and
                // FirstWin 5 lock 35.
                var lockBalance = _gameStateMachine.CurrentResponse.TotalWin - respinGroup.FirstWin;
                _balanceUpdater.LockBalance(lockBalance);
            }
        }
    }
}
