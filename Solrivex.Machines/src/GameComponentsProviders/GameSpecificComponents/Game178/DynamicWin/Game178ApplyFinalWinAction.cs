/*
 * Builds the action that moves the current spin's final win into the total win display. Build
 * returns a lazy action, so the response is read from the game state machine when the action runs,
 * not when it is built. The total win controller is taken from the container on first use, not in
 * the constructor. A zero win gives an empty action. An ongoing free spin shows the accumulated
 * free-spins total. Any other spin shows its own win.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178.DynamicWin
{
    public class Game178ApplyFinalWinAction : BuildAction
    {
        private readonly ServiceContainer _container;
        private readonly ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;

        private ITotalWinController _totalWinController;
        protected ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                return _totalWinController;
            }
        }


        public Game178ApplyFinalWinAction(ServiceContainer container)
        {
            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        protected override AbstractAction Build()
        {
            return new LazyAction(() =>
            {
                var response = _gameStateMachine.CurrentResponse;
                var spinWinAmount = response.TotalWin;

                if (spinWinAmount == 0)
                {
                    return new EmptyIntervalAction();
                }

                // A free-spins response whose event is "started" falls through to the base-game
                // path and shows only that spin's own win.
                if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started")
                {
                    return ApplyFsWin(response);
                }

                return ApplyBgWin(response);
            });
        }

        private AbstractAction ApplyFsWin(ISpinResponse response)
        {
            // A missing free-spins total becomes 0 through GetValueOrDefault.
            return new FuncIntervalAction(() =>
                TotalWinController.ShowTotalWin(response.FreeSpinsInfo.TotalWin.GetValueOrDefault(), 600));
        }

        private AbstractAction ApplyBgWin(ISpinResponse response)
        {
            return new FuncIntervalAction(() =>
                TotalWinController.ShowTotalWin(response.TotalWin, 600));
        }
    }
}
