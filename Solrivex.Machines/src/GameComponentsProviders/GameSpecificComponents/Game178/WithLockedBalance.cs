/*
 * Wraps an action so the balance stays locked while it runs. The built sequence locks the balance
 * with the current response's TotalWin, runs the wrapped action, unlocks, and then resumes balance
 * updates, passing true only when fast spins are off.
 */
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.GameStateMachine;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using System;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178
{
    public class WithLockedBalance : BuildAction
    {
        private readonly AbstractAction _baseAction;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly Lazy<FastSpinsController> _fastSpinsController;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public WithLockedBalance(ServiceContainer serviceContainer, AbstractAction baseAction)
        {
            // The Lazy defers looking up FastSpinsController until the resume step first runs, so
            // it need not be registered when this object is built.
            _fastSpinsController = new Lazy<FastSpinsController>(serviceContainer.GetService<FastSpinsController>);
            _baseAction = baseAction;
            _balanceUpdater = serviceContainer.GetService<IBalanceUpdater>();
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        protected override AbstractAction Build()
        {
            // Unlocking comes before resuming, and the lock reads TotalWin when the sequence
            // starts rather than when it is built.
            return new SequenceAction(
                new FuncIntervalAction(() => _balanceUpdater.LockBalance(_gameStateMachine.CurrentResponse.TotalWin)), _baseAction,
                new FuncIntervalAction(_balanceUpdater.UnlockBalance),
                new FuncIntervalAction(() => _balanceUpdater.ResumeUpdate(!_fastSpinsController.Value.IsFastSpinsEnable)));
        }
    }
}
