/*
 * Switches the scene to its free-spins look when the free-spins popup begins. The constructor
 * takes the game node, the state machine and five controllers from the container, so these must be
 * registered before construction. It then wraps the popup's enter action.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game124;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188
{
    class Game188SlotController
    {
        private readonly Game188WildFrame _wildFrame;
        private readonly Game188BatsController _batsController;
        private readonly Game188TopProgresController _topProgressController;
        private readonly Game188BottomProgressController _bottomProgressController;
        private readonly Game188TravelingWildReelController _wildReelController;
        private readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly Pulse.Scene.Node _reelBg;

        public Game188SlotController(ServiceContainer container)
        {
            var gameNode = container.GetService<ISlotGame>().GameNode;

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _reelBg = gameNode.FindById("reel_bg");
            _wildFrame = container.GetService<Game188WildFrame>();
            _batsController = container.GetService<Game188BatsController>();
            _topProgressController = container.GetService<Game188TopProgresController>();
            _bottomProgressController = container.GetService<Game188BottomProgressController>();
            _wildReelController = container.GetService<Game188TravelingWildReelController>();
            
            CreateSubscriptions();
        }
        
        /// <summary>
        /// Puts the reel background into its "fs" state, clears the wild frame placeholders and
        /// resets the bats without animation. It moves both progress controllers to free-spins
        /// mode, passing the free-spins name to the top one, and tells the traveling wild reel
        /// controller free spins have begun.
        /// </summary>
        public void ToFsState(string fsName)
        {
            _reelBg.StateMachine.SwitchToState("fs");
            _wildFrame.ClearPlaceholders();
            _batsController.ResetNoAnimate();
            _topProgressController.ToFreeSpinsState(fsName);
            _bottomProgressController.ToFreeSpinsState();
            _wildReelController.OnBeginFs();
        }
        
        private void CreateSubscriptions()
        {
            // ParallelAction runs the existing popup enter action and the switch side by side, so
            // the popup is not delayed by it.
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = 
                new ParallelAction(_gameStateMachine.BeginFreeSpinsPopup.EnterAction, 
                    new LazyAction(() =>
                    {
                        // LazyAction builds this action only when it runs, so FreeSpinsInfo is
                        // read from the response current at that moment rather than when
                        // subscribing.
                        return new FuncIntervalAction( () => ToFsState(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name), true);
                    }));
        }
    }
}
