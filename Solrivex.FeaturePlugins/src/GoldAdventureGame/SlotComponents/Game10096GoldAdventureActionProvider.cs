/*
 * Adds gold adventure steps to the game 10096 state machine. Entering the rebuy free-spins popup
 * state runs the gold adventure end-round operation, re-enables the top panel and resumes the
 * state machine. Entering Init clears PrizeSpinsIsAboutToStart and disables the top panel before
 * whatever Init already did.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.FeaturePlugins.GoldAdventureGame.Services;
using Solrivex.Machines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.SlotComponents
{
    public class Game10096GoldAdventureActionProvider : ReelEngine.DefaultGame.GameComponentsProviders.GameComponentProvider
    {
        private readonly GameOperation _gameOperation;
        private readonly IGoldAdventureGameService _goldAdventureGameService;

        public Game10096GoldAdventureActionProvider(ServiceContainer container)
            : base(container)
        {
            _gameOperation = container.GetService<GameOperation>();
            _goldAdventureGameService = container.GetService<Machines.LobbyFacade>().Resolve<IGoldAdventureGameService>();

            {
                var gameStateMachine = container.GetService<ReelEngine.GameComponentsProviders.IGameStateMachineProvider>().GameStateMachine;

                // LazyAction builds the sequence only when the state is entered, so a new
                // EndGoldAdventureOperation task starts on each entry; the state machine is
                // resumed after it completes.
                gameStateMachine.ReBuyFreeSpinsPopup.EnterAction =
                    new SequenceAction(
                        new LazyAction(
                            () =>
                                new SequenceAction(new AwaitableAction(EndGoldAdventureOperation()),
                                                   new FuncIntervalAction(() => gameStateMachine.Resume(), true))),
                        new EmptyIntervalAction(30));

                // The existing Init action is kept and runs after the new step, or an empty action
                // runs in its place if there was none.
                gameStateMachine.Init.EnterAction =
                    new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            _goldAdventureGameService.PrizeSpinsIsAboutToStart = false;
                            DisableTopPanel(true);
                        }, true),
                        gameStateMachine.Init.EnterAction ?? new EmptyIntervalAction(0));
            }
        }

        /// <summary>
        /// Re-enables the top panel that the Init step disabled, but only after the end-round
        /// operation finishes.
        /// </summary>
        protected virtual async Task EndGoldAdventureOperation()
        {
            await _gameOperation.Context.StartChildOperation<GoldAdventureGameEndRoundOperation>(_gameOperation.TopPanelController);
            DisableTopPanel(false);
        }

        protected void DisableTopPanel(bool disable)
        {
            _gameOperation.TopPanelController.DisableTopPanel(disable);
        }
    }
}
