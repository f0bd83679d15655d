/*
 * Extends the epic win popup so that, on a Game59 state machine, entering ShowBigWin first runs a
 * popup step and then the state's existing enter action. The popup step is built lazily when the
 * sequence runs, so it reads the response that is current at that moment. It shows the view and
 * fires the big-win trigger only when the response carries one of the four queen special symbol
 * groups and the big-win name is configured. Otherwise it yields a zero-length action and the
 * original enter action runs right away.
 */
using System.Linq;
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Pulse;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;
using Pulse.Actions;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59
{
    public class Game59EpicWinPopupController : EpicWinPopupController
    {
        public Game59EpicWinPopupController(EpicWinPopupView view, ServiceContainer container,
            EpicWinConfiguration configuration, ITriggerHandler rateUsHandler, bool stopBackgroundSound) : base(view,
            container, configuration, rateUsHandler, stopBackgroundSound)
        {
            if (_gameStateMachine is Game59GameStateMachine<ISpinResponse> stateMachine)
            {
                var originalEnterAction = stateMachine.ShowBigWin.EnterAction;
                // The existing enter action is kept and chained after the popup step. If there was
                // none, an EmptyIntervalAction(30) takes its place, so the sequence always has a
                // second step.
                stateMachine.ShowBigWin.EnterAction = new SequenceAction(
                    new LazyAction(() => BuildPopupActionAfterQueenScatter(stateMachine.CurrentResponse)),
                    originalEnterAction ?? new EmptyIntervalAction(30)
                );
            }
        }

        private AbstractAction BuildPopupActionAfterQueenScatter(ISpinResponse response)
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Any(x =>
                x.Type == "queen_1" || x.Type == "queen_2" || x.Type == "queen_3" || x.Type == "queen_4") != true)
            {
                return new EmptyIntervalAction(0);
            }

            var bigWinName = response.BigWinName;
            if (!string.IsNullOrEmpty(bigWinName) && _configuration.Steps.Any(s => s.WinName == BigWinName))
            {
                // The view's Display is awaited before the trigger fires. Each step is wrapped in
                // a LazyAction, so neither starts until its turn in the sequence. The trigger
                // passes the mapped big-win name under "big_win_name".
                return new SequenceAction(
                    new LazyAction(() => new AwaitableAction(View.Display())),
                    new LazyAction(() => new AwaitableAction(_universalTriggerHandler.HandleTrigger(Trigger.BigWin, 
                        new System.Collections.Generic.Dictionary<string, object>
                        {
                            { "big_win_name", GetTrigger(bigWinName) }
                        },
                        null)))
                );
            }

            return new EmptyIntervalAction(0);
        }
    }
}
