/*
 * Hooks the respin presentation into two states of the shared game state machine. On entering
 * FreeSpins, a lazy step checks the current response for a gift-spin group that has just started;
 * if it finds one, it runs the enter action of the respin node's show state before the state's own
 * enter action. On entering ShortWinLines, after the existing enter action, a second lazy step
 * clears win lines and turns fading off once a baseGiftSpin group reports finished.
 */
using Pulse.Actions;
using Pulse.Actions.Interval;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using reelengine.pcl;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine.States;
using Pulse.Scene;
using Pulse.Utils;
using Pulse.Fsm;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game81
{
    public class Game81ShowRespinProvider : GameComponentProvider
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly DynamicDrawOrdersProvider _dynamicDrawOrdersProvider;
        protected readonly IFadeReelsProvider _fadeReelsProvider;
        private readonly Node _respinNode;

        public Game81ShowRespinProvider(ServiceContainer container) 
            : base(container)
        {
            // The respin node is looked up once, at construction, so the game node must already
            // contain a node with id respin.
            _respinNode = container.GetService<ISlotGame>().GameNode.FindById<Node>("respin");
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            // LazyAction defers the decision until the state is entered, so it sees that spin's
            // CurrentResponse.
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(
                new ReelEngine.Actions.Infra.LazyAction(GetRespinEnterAction),
                _gameStateMachine.FreeSpins.EnterAction
            );
            // Here the order is reversed: the existing enter action runs first, then the
            // end-of-respin check.
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(
                _gameStateMachine.ShortWinLines.EnterAction,
                new ReelEngine.Actions.Infra.LazyAction(GetEndRespinEnterAction)
            );
                  
        }

        private AbstractAction GetRespinEnterAction()
        {
            // group is non-null only when free-spins info exists, its event is started or
            // freeGiftStarted, and its group is named baseGiftSpin or freeGiftSpin. For example,
            // event started with group freeGiftSpin shows the respin, while event added, or a
            // group with any other name, gives the empty action.
            var group =  _gameStateMachine.CurrentResponse.FreeSpinsInfo == null
           ||(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" 
               && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "freeGiftStarted") 
           || (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name != "baseGiftSpin" 
            && _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name != "freeGiftSpin") 
               ? null : _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup;
            if (group != null)
            { 
                 // Reuses the enter action defined on the show state of the respin node's state
                 // machine.
                 return _respinNode.StateMachine.FindStateById("show").EnterAction;
            }
            return new EmptyIntervalAction();
        }

        private  AbstractAction GetEndRespinEnterAction()
        {
           // Only a finished baseGiftSpin group triggers the cleanup; a finished freeGiftSpin
           // group leaves the win lines and the fade unchanged.
           if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null 
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished"
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "baseGiftSpin")
            {
                // The cleanup runs while the lazy action is being built, and the action returned
                // to the sequence is empty.
                _gameStateMachine.CurrentResponse.ClearWinLines();
                _fadeReelsProvider.EnableFade(false);
            }
            return new EmptyIntervalAction();
        }

       
    }
}
