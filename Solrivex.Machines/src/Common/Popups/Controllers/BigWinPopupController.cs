/*
 * Adds a big-win popup step to the game state machine's VerifyBalance entry. The step runs after
 * whatever enter action was already set there, or after an EmptyIntervalAction(30) if none was
 * set. When the current spin response names a big win, the step displays the popup view and then
 * awaits the rate-us handler for Trigger.BigWin. When the view reports Showed, the controller
 * passes the win name to the view and clears it on the response.
 */
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    class BigWinPopupController : BaseSlotPopupController<BigWinPopupView>
    {
        private readonly ITriggerHandler _rateUsHandler;

        public BigWinPopupController(BigWinPopupView view, ServiceContainer container,
            ITriggerHandler rateUsHandler, bool stopBackgroundSound = true)
            : base(view, container, stopBackgroundSound)
        {
            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // The existing enter action is wrapped rather than replaced, so earlier behaviour
            // still runs first. LazyAction defers BuildPopupAction until the sequence reaches it,
            // so it reads CurrentResponse for the spin in progress rather than the one present at
            // construction.
            gameStateMachine.VerifyBalance.EnterAction = new SequenceAction(
                 gameStateMachine.VerifyBalance.EnterAction ??
                 new EmptyIntervalAction(30),
                 new LazyAction(() =>
                 BuildPopupAction(gameStateMachine.CurrentResponse)));

            _rateUsHandler = rateUsHandler;

            View.Showed += () =>
            {
                View.ShowWin(gameStateMachine.CurrentResponse.BigWinName);
                // Clearing the name means a second BuildPopupAction on the same response takes the
                // empty branch and shows nothing.
                gameStateMachine.CurrentResponse.BigWinName = null;
            };
        }

        AbstractAction BuildPopupAction(ISpinResponse response)
        {
            if (!string.IsNullOrEmpty(response.BigWinName))
            {
                // Both steps are lazy, so the rate-us trigger is only started after the display
                // awaitable completes.
                return new SequenceAction(
                new LazyAction(() => new AwaitableAction(View.Display())),
                new LazyAction(() => new AwaitableAction(_rateUsHandler.HandleTrigger(Trigger.BigWin))));
            }

            // Responses without a big-win name get a zero-length action, so VerifyBalance proceeds
            // immediately.
            return new EmptyIntervalAction(0);
        }
    }
}
