/*
 * Supplies the reel state straight from the state machine's current response, reading it again on
 * every access instead of caching it.
 */
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class ReelsStateProvider : IReelsStateProvider
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public ReelState ReelsState => _gameStateMachine.CurrentResponse.ReelState;

        public ReelsStateProvider(ServiceContainer container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }
    }
}
