/*
 * Attaches a handler to the game state machine so that each entry into its
 * wait-acceleration-complete state calls PreprocessResponse.
 */
using Pulse;
using Solrivex.Common.Resources;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184
{
    public class Game184ResponsePreprocessor
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game184ResponsePreprocessor(ServiceContainer serviceContainer)
        {
            // The state machine is read once, at construction, from the state machine provider, so
            // that provider must be registered in the container before this object is built.
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The subscription is added once per instance, so building two instances makes each
            // entry into the state run two handlers.
            _gameStateMachine.WaitAccelerationComplete.Entered += PreprocessResponse;
        }

        private void PreprocessResponse()
        {
            
        }
    }
}
