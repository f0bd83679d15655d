/*
 * Base listener for Game59 that resolves the game state machine from the container on first
 * access. When that machine is the Game59 machine, it forwards ShowBigWin exits to an overridable
 * hook, passing the current and previous responses.
 */
using Pulse;
using ReelEngine.GameStateMachine;
using Solrivex.Machines.Slots.Common;
using ReelEngine.NetAPI;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59
{
    public class Game59StateMachineListener : StateMachineListener
    {
        protected ServiceContainer Container;
        protected GameStateMachine<ISpinResponse> _stateMachine;
        /// <summary>
        /// The value is cached lazily: the provider lookup happens on the first read, and later
        /// reads reuse the result.
        /// </summary>
        public GameStateMachine<ISpinResponse> StateMachine => 
            _stateMachine ?? (_stateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine);
    
        public Game59StateMachineListener(ServiceContainer container) : base(container)
        {
            Container = container;
            if (StateMachine is Game59GameStateMachine<ISpinResponse> stateMachine)
            {
                stateMachine.ShowBigWin.Exited += () => OnShowBigWinExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            }
        }

        public virtual void OnShowBigWinExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            
        }
    }
}
