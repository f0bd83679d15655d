/*
 * Shows the win lines that pass through a touched reel cell and records an analytics event each
 * time they are shown. The constructor prepends a hide step to the Accelerate state's enter
 * action, so displayed lines are removed when that state is entered, before its previous enter
 * action runs.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.GameComponentsProviders.ClickPayTable.Contexts;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ClickPayTable
{
    internal class ShowIconWinLinesStrategy : IActionNodeStrategy<IconActionContext>
    {
        private readonly IconWinLinesProvider _iconWinLinesProvider;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly SlotAnalytics _slotAnalytics;

        public ShowIconWinLinesStrategy(ServiceContainer container)
        {
            _iconWinLinesProvider = container.GetService<IconWinLinesProvider>();
            _slotAnalytics = container.GetService<SlotAnalytics>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // Each instance wraps the existing enter action again, so several instances chain
            // their hide steps.
            _gameStateMachine.Accelerate.EnterAction =
                new SequenceAction(new LazyAction(GoToDefault), _gameStateMachine.Accelerate.EnterAction);
        }

        public void PerformStrategy(IconActionContext context)
        {
            // Allowed when Idle is the first active state, or when the current response has no win
            // lines, no bonus, no scatter, and either no free-spins info or a free-spins event of
            // "finished". For example, a response in the middle of free spins blocks it unless the
            // machine is idle.
            bool canShowWinLines = _gameStateMachine.RootState.GetActiveStates().First() == _gameStateMachine.Idle
                                   || (_gameStateMachine.CurrentResponse.WinLines?.Any() != true
                                       && !_gameStateMachine.CurrentResponse.IsBonus
                                       && !_gameStateMachine.CurrentResponse.IsScatter
                                       && (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null
                                           || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished"));
            if (canShowWinLines)
            {
                _slotAnalytics.Track("WinLinesThroughIcon", 1);
                _iconWinLinesProvider.ShowWinLines(context.ReelIndex, context.LineIndex);
            }
        }

        public AbstractIntervalAction GoToDefault()
        {
            return new FuncIntervalAction(() => _iconWinLinesProvider.HideWinLines(), true);
        }
    }
}
