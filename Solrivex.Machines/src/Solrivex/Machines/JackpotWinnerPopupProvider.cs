/*
 * Adds a jackpot-winner popup step to the slot state machine's Animation state. The constructor
 * gets the state machine, the game operation, the jackpot manager and the slot sound controller
 * from the container. It then adds ShowJackpotWinnerPopup after the existing Animation enter
 * action, or after an empty action if none is set, so it runs once that action has run.
 */
using System.Threading.Tasks;
using Solrivex.Features.Jackpot;
using Solrivex.Machines.Slots.Common;
using JetBrains.Annotations;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;

namespace Solrivex.Machines
{
    public class JackpotWinnerPopupProvider : GameComponentProvider
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly GameOperation _gameOperation;
        private readonly IJackpotManager _jackpotManager;
        private readonly BaseSlotSoundController _slotSoundController;

        public JackpotWinnerPopupProvider([NotNull] ServiceContainer container) : base(container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameOperation = container.GetService<GameOperation>();
            _jackpotManager = container.GetService<IJackpotManager>();
            _slotSoundController = container.GetService<BaseSlotSoundController>();
            // The lambda calls ShowJackpotWinnerPopup only when the step is reached, so a fresh
            // popup task is made on each entry into Animation; the AwaitableAction wraps that task
            // in the sequence.
            _gameStateMachine.Animation.EnterAction = new SequenceAction(_gameStateMachine.Animation.EnterAction ?? new EmptyIntervalAction(), new LazyAction(() => new AwaitableAction(ShowJackpotWinnerPopup())));
        }

        private async Task ShowJackpotWinnerPopup()
        {
        }
    }
}
