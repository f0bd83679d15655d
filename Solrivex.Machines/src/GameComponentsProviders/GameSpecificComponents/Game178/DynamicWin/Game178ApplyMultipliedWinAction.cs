/*
 * Moves a feature win, passed in by the caller, into the total win display and plays the
 * "collect_toTotalWin" sound first. As in the final-win action, the response is read lazily when
 * the action runs, and the total win controller is fetched from the container on first use. Wins
 * below 0.1 are skipped. Base-game spins and free-spins responses with the "started" event show
 * the feature win as the total. During ongoing free spins, ApplyFsWin compares the free-spins
 * total with this spin's win to decide whether to show the feature win alone or to add it while
 * updating the total.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178.DynamicWin
{
    internal class Game178ApplyMultipliedWinAction : BuildAction
    {
        private readonly ServiceContainer _container;
        /// <summary>
        /// This is the amount that gets displayed or added. The response's own TotalWin is only
        /// used to choose the free-spins path.
        /// </summary>
        private readonly double _featureWin;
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

        private readonly ISoundPlayer _soundPlayer;

        public Game178ApplyMultipliedWinAction(ServiceContainer container, double featureWin)
        {
            _container = container;
            _soundPlayer = container.GetService<ISoundPlayer>();
            _featureWin = featureWin;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        private AbstractAction ApplyFsWin(ISpinResponse response)
        {
            var win = response.FreeSpinsInfo.TotalWin.GetValueOrDefault();
            var currentWin = _featureWin;

            // delta is what the free-spins total holds beyond this spin's win. For example, a
            // total of 50 and a spin win of 20 gives 30, so the add path runs. A total of 20 with
            // a spin win of 20 gives 0, so only the feature win is shown.
            var delta = win - response.TotalWin;
            var showTotalWin = delta < 0.1;

            if (showTotalWin)
            {
                return new FuncIntervalAction(() =>
                    TotalWinController.ShowTotalWin(currentWin, 600));
            }

            // The free-spins total and the feature win both go to the controller, with 600 passed
            // for each of the last two arguments.
            return new SequenceAction(
                new FuncIntervalAction(() => TotalWinController.AddCurrentWinWithTotalWinUpdate(
                        response.FreeSpinsInfo.TotalWin.GetValueOrDefault(),
                        currentWin,
                        600, 600))
            );
        }

        private AbstractAction ApplyBgWin(ISpinResponse response)
        {
            return new FuncIntervalAction(() => TotalWinController.ShowTotalWin(_featureWin, 600));
        }


        protected override AbstractAction Build()
        {
            return new SequenceAction(new List<AbstractAction>
            {
                new LazyAction(() =>
                {
                    // The 0.1 threshold treats tiny or zero feature wins as no win, so neither the
                    // sound nor the display update runs.
                    if (_featureWin < 0.1)
                    {
                        return new EmptyIntervalAction();
                    }

                    var response = _gameStateMachine.CurrentResponse;

                    // Base-game spins and free-spins responses with the "started" event use the
                    // base path, which shows the feature win alone.
                    if (!response.IsFreeSpins || response.FreeSpinsInfo.Event == "started")
                    {
                        return new SequenceAction(_soundPlayer.Play("collect_toTotalWin"),
                            ApplyBgWin(response));
                    }

                    return new SequenceAction(
                        _soundPlayer.Play("collect_toTotalWin"),
                        ApplyFsWin(response));
                })
            });
        }
    }
}
