/*
 * Hooks the clover chase ending into a slot game's state machine. Entering the re-buy free spins
 * popup runs the matching end operation and then resumes the machine. Entering Init first disables
 * the top panel, which the end operation re-enables when it finishes.
 */
using System;
using System.Threading.Tasks;
using Solrivex.FeaturePlugins.CloverChase.Services;
using Solrivex.Machines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.FeaturePlugins.CloverChase.Slots
{
    public class Game10100EndCloverActionProvider : GameComponentProvider
    {
        private readonly ICloverChaseService _cloverChaseService;
        private readonly GameOperation _gameOperation;

        public Game10100EndCloverActionProvider(ServiceContainer container) : base(container)
        {
            {
                _gameOperation = container.GetService<GameOperation>();
                var lobbyFacade = container.GetService<LobbyFacade>();
                _cloverChaseService = lobbyFacade.Resolve<ICloverChaseService>();
                var gameStateMachineProvider = container.GetService<IGameStateMachineProvider>();
                var gameStateMachine = gameStateMachineProvider.GameStateMachine;

                // The lambda delays calling TryEndCloverOperation until the lazy action builds its
                // sequence, instead of calling it at construction; an empty interval of 30
                // follows.
                gameStateMachine.ReBuyFreeSpinsPopup.EnterAction = new SequenceAction
                (
                    new LazyAction(() => new SequenceAction
                    (
                        new AwaitableAction(TryEndCloverOperation()),
                        new FuncIntervalAction(() => gameStateMachine.Resume())
                    )),
                    new EmptyIntervalAction(30)
                );

                // Puts the top panel disable before any existing Init action, or before an empty
                // one when none is set.
                gameStateMachine.Init.EnterAction = new SequenceAction
                (
                    new FuncIntervalAction(() => DisableTopOperation(true)),
                    gameStateMachine.Init.EnterAction ?? new EmptyIntervalAction(0)
                );
            }
        }

        protected virtual async Task TryEndCloverOperation()
        {
            // Round 3 gets the challenge-end operation, run with freshly refreshed state; any
            // other round, or no state at all, gets the bonus-end operation.
            if (_cloverChaseService.State != null && _cloverChaseService.State.RoundNumber.HasValue && _cloverChaseService.State.RoundNumber.Value == 3)
            {
                await _cloverChaseService.Refresh().ConfigureAwait(false);
                await _gameOperation.Context.StartChildOperation<UI.CloverChaseEndChallengeOperation>(_cloverChaseService.State).ConfigureAwait(false);
            }
            else
            {
                await _gameOperation.Context.StartChildOperation<UI.CloverChaseEndBonusOperation>().ConfigureAwait(false);
            }

            // Runs after either operation completes, undoing the disable applied at Init.
            DisableTopOperation(false);
        }

        protected void DisableTopOperation(bool disable)
        {
            _gameOperation.TopPanelController.DisableTopPanel(disable);
        }
    }
}
