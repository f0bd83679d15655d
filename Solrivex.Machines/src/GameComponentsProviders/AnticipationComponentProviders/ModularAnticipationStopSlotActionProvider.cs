/*
 * Builds stop actions for one module of a modular slot game, identified by a module id. The
 * constructor gets the game from the container as BaseModularSlotGame and picks the first module
 * whose GameId matches the id. It resolves the sound model, state machine and config from that
 * module's components rather than from the container. At stop time it prefers the reel state
 * stored for this module inside a ModularSpinResponse and otherwise falls back to the response's
 * own reels and wins.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.AnticipationComponentProviders
{
    using System.Linq;
    using Pulse.Actions;
    using global::ReelEngine.GameComponentsProviders;
    using global::ReelEngine.GameComponents;
    using global::ReelEngine.GameConfig;
    using Pulse;
    using global::ReelEngine.GameStateMachine;
    using global::ReelEngine.NetAPI;
    using Solrivex.Machines.Slots.ReelsEngine.Actions;

    public class ModularAnticipationStopSlotActionProvider : IStopSlotActionProvider
    {
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        private readonly IGameConfig _config;
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;

        private BaseModularSlotGame _modularSlotGame;

        private reelengine.pcl.src.GameComponents.ISlotGameModule _module;

        /// <summary>
        /// This key is used both to select the module and to look up this module's reel state in
        /// the response.
        /// </summary>
        private string _moduleId;

        public ModularAnticipationStopSlotActionProvider(ServiceContainer container, string moduleId, bool useSounds = true, bool stopReelsSoundImmediately = false)
        {
            _moduleId = moduleId;

            _modularSlotGame = container.GetService<reelengine.pcl.ISlotGame>() as BaseModularSlotGame;

            // If several modules share the id, the first one in Modules order is used.
            _module = _modularSlotGame.Modules.FirstOrDefault(m => m.ModuleParams.GameId == moduleId);

            _regularSpinSoundModel = _module.GetComponent<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = _module.GetComponent<IGameStateMachineProvider>().GameStateMachine;
            _config = _module.GetComponent<IGameConfigProvider>().GameConfig;

            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
        }

        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            ModularSpinResponse response = (_stateMachine.CurrentResponse as ModularSpinResponse);
            if (response != null)
            {
                ReelState state = null;
                // TryGetValue leaves state null when the response has no entry for this module id,
                // which sends control to the fallback below.
                response.ModuleReelStates.TryGetValue(_moduleId, out state);
                if (state != null)
                {
                    return new ModularStopWithAnticipationAction(
                        _module,
                        state.ViewReels,
                        state.WinLines,
                        state.WinPositions,
                        _config.RegularSpinConfig.SpinStopDelay,
                        _regularSpinSoundModel,
                        _useSounds,
                        _stopReelsSoundImmediately);
                }
            }

            // Reached when the current response is not a ModularSpinResponse or has no state for
            // this module. The action is still built for this module, but from the top-level
            // response fields.
            return new ModularStopWithAnticipationAction(
                _module,
                _stateMachine.CurrentResponse.ViewReels,
                _stateMachine.CurrentResponse.WinLines,
                _stateMachine.CurrentResponse.WinPositions,
                _config.RegularSpinConfig.SpinStopDelay,
                _regularSpinSoundModel,
                _useSounds,
                _stopReelsSoundImmediately);
        }
    }
}
