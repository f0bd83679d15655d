/*
 * Extends the Stop state's enter action: after the existing action runs, a fake response that
 * carries an error shows an error popup and may send the player back to the lobby. The decision is
 * made lazily when Stop is entered, based on the current and previous responses.
 */
using Solrivex.Features.Common;
using Solrivex.Features.Toasts;
using Solrivex.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.GameComponentsProviders;
using System.Threading.Tasks;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    class SomethingWentWrongProvider
    {
        private readonly ServiceContainer _container;
        private readonly ISomethingWentWrongShower _provider;
        private readonly ISpinsPerMinuteLimitExceededErrorPopup _spinLimitErrorPopup;
        private readonly INotActiveSessionPopup _notActiveSessionPopup;

        public SomethingWentWrongProvider(ServiceContainer container)
        {
            _container = container;
            _provider = container.GetService<ISomethingWentWrongShower>();
            _spinLimitErrorPopup = container.GetService<ISpinsPerMinuteLimitExceededErrorPopup>();
            _notActiveSessionPopup = container.GetService<INotActiveSessionPopup>();

            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var enterAction = gameStateMachine.Stop.EnterAction;
            // The original action runs first; wrapping it rather than replacing it keeps whatever
            // was already attached to Stop.
            gameStateMachine.Stop.EnterAction = new SequenceAction(
                enterAction,
                new LazyAction(() =>
                {
                    if (gameStateMachine.CurrentResponse.IsFakeResponse && gameStateMachine.CurrentResponse.ErrorLevel != ErrorLevel.None)
                    {
                        var errorLevel = gameStateMachine.CurrentResponse.ErrorLevel;

                        // An inactive session shows nothing from this handler.
                        if (errorLevel == ErrorLevel.NotActiveSession)
                            return new EmptyIntervalAction();

                        // Any other error that follows a free spin response is raised to Handled,
                        // which returns the player to the lobby after the popup.
                        if (errorLevel != ErrorLevel.SpinLimitExceeded && gameStateMachine.PreviousResponse.IsFreeSpins)
                            errorLevel = ErrorLevel.Handled;

                        return new AwaitableAction(ShowSomethingWentWrong(errorLevel));
                    }

                    return new EmptyIntervalAction();
                })
            );
        }

        private async Task ShowSomethingWentWrong(ErrorLevel errorLevel)
        {
			// A spin limit error shows its own popup and completes the game operation with a
			// back-to-lobby result.
			if (errorLevel == ErrorLevel.SpinLimitExceeded)
            {
                _spinLimitErrorPopup.Show().ConfigureAwait(false);
                _container.GetService<GameOperation>().Complete(new BackToLobbyGameResult());
            }
            else
            {
                await _provider.ShowSomethingWentWrong().ConfigureAwait(false);
                // Other levels leave the game only after the generic popup's task completes, and
                // only when the level is Handled.
                if (errorLevel == ErrorLevel.Handled)
                {
					_container.GetService<GameOperation>().Complete(new BackToLobbyGameResult());
				}
            }
        }
    }
}
