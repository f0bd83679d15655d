/*
 * Wraps the ReBuyFreeSpinsPopup enter action so that, after the previous action, the machine
 * either awaits a free-spins rebuy and then resumes, or resumes at once when the current response
 * has no FreeSpinReBuyInfo.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.Common.Popups
{
    public class ReBuyFreeSpinsPopupActionProvider : GameComponentProvider
    {
        protected readonly IReBuyFreeSpinsHandler _reBuyFreeSpinsHandeler;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public ReBuyFreeSpinsPopupActionProvider(ServiceContainer container) : base(container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _reBuyFreeSpinsHandeler = container.GetService<IReBuyFreeSpinsHandler>();

            // The existing action is captured so the new sequence can run it first; null falls
            // back to an EmptyIntervalAction.
            var oldAction = _gameStateMachine.ReBuyFreeSpinsPopup.EnterAction;
            _gameStateMachine.ReBuyFreeSpinsPopup.EnterAction =
                new SequenceAction(oldAction ?? new EmptyIntervalAction(30),
                    new LazyAction(() =>
                    {
                        // The check runs when the lazy action is invoked, so it sees the response
                        // current at that time rather than at construction.
                        if (_gameStateMachine.CurrentResponse.FreeSpinReBuyInfo != null)
                        {
                            // On this path Resume is called inside TryReBuyFreeSpins and again by
                            // the following interval action.
                            return new SequenceAction(
                                new AwaitableAction(TryReBuyFreeSpins()),
                                new FuncIntervalAction(() => _gameStateMachine.Resume())
                            );
                        }

                        return new SequenceAction(new FuncIntervalAction(() => _gameStateMachine.Resume()));
                    }
                    ));
        }

        protected virtual async Task<ReBuyFreeSpinsResult> TryReBuyFreeSpins()
        {
            // A default result is returned when the response has no rebuy info.
            var result = new ReBuyFreeSpinsResult();
            
            if (_gameStateMachine.CurrentResponse.FreeSpinReBuyInfo != null)
            {
                result = await _reBuyFreeSpinsHandeler.TryReBuyFreeSpins(_gameStateMachine.CurrentResponse, Container);
            }
            
            // Resume runs whether or not a rebuy was attempted, but an exception from the handler
            // skips it.
            _gameStateMachine.Resume();

            return result;
        }
    }
}
