/*
 * Supplies this module's reel state by looking up the module's GameId in the per-module reel
 * states of the current ModularSpinResponse.
 */
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class ModuleReelsStateProvider: IReelsStateProvider
    {
        private ModularSpinResponse spinResponse => _gameStateMachine.CurrentResponse as ModularSpinResponse;

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ISlotGameModule _gameModule;

        /// <summary>
        /// Evaluated on every read against the state machine's current response. Returns null when
        /// that response has no entry for this module's GameId.
        /// </summary>
        public ReelState ReelsState => spinResponse.ModuleReelStates.ContainsKey(_gameModule.ModuleParams.GameId)
            ? spinResponse.ModuleReelStates[_gameModule.ModuleParams.GameId]
            : null;

        public ModuleReelsStateProvider(ServiceContainer container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine; ;
            _gameModule = container.GetService<ISlotGameModule>();
        }
    }
}
