/*
 * Chooses the action that starts the reels for a given spin mode.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.Constants;
using Pulse.Actions;
using ReelEngine.Actions;
using reelengine.pcl.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.SlotActions
{
    using Pulse;

    public class Game180SpinActionProvider : Game94SpinActionProvider
    {
        /// <summary>
        /// Spin and any mode not listed get Game180SpinAction with the regular and free spin
        /// configs. ReSpin gets a RespinAction, which also takes the container and the respin
        /// config. The reels engine, state machine, configs and sound model come from the base
        /// provider.
        /// </summary>
        public override AbstractAction GetStartSlotAction(SpinMode spinMode)
        {
            switch (spinMode)
            {
                case SpinMode.Spin:
                    return new Game180SpinAction(
                        _reelsEngine, 
                        _gameStateMachine,
                        _config.RegularSpinConfig, 
                        _config.FreeSpinConfig, 
                        _regularSpinSoundModel, 
                        _useSounds);
                case SpinMode.ReSpin:
                    return new RespinAction(
                        Container,
                        _reelsEngine,
                        _gameStateMachine,
                        _config.RegularSpinConfig,
                        _config.FreeSpinConfig,
                        _config.ReSpinConfig,
                        _regularSpinSoundModel,
                        _useSounds,true);
            }
            return new Game180SpinAction(_reelsEngine,
                _gameStateMachine, 
                _config.RegularSpinConfig, 
                _config.FreeSpinConfig,
                _regularSpinSoundModel,
                _useSounds);
        }



        public Game180SpinActionProvider(ServiceContainer container, bool useSounds = true) : base(container, useSounds)
        {
        }
    }
}
