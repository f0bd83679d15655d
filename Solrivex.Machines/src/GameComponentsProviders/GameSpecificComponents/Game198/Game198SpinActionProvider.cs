/*
 * Chooses the start action for a spin mode: respins get a RespinAction with the respin config, and
 * every other mode gets a Game198SpinAction.
 */
using Pulse;
using Pulse.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game198
{
    public class Game198SpinActionProvider : Game94SpinActionProvider
    {
        public Game198SpinActionProvider(ServiceContainer container, bool useSounds = true)
            : base(container, useSounds) { }

        public override AbstractAction GetStartSlotAction(SpinMode spinMode)
        {
            switch (spinMode)
            {
                // Only ReSpin receives ReSpinConfig in addition to the regular and free spin
                // configs.
                case SpinMode.ReSpin:
                    return new RespinAction(Container, _reelsEngine, _gameStateMachine, _config.RegularSpinConfig,
                        _config.FreeSpinConfig, _config.ReSpinConfig, _regularSpinSoundModel, _useSounds, true);
                // The 0.8 respin multiplier, 1 regular multiplier and false match the
                // Game198SpinAction constructor's defaults, so this call and the one below build
                // the same action.
                case SpinMode.Spin:
                    return new Game198SpinAction(_reelsEngine, _gameStateMachine, _config.RegularSpinConfig, _config.FreeSpinConfig,
                        _regularSpinSoundModel, _useSounds, 0.8f, 1f, false);
            }
            // Every other spin mode also uses the regular timing, with the same multipliers as
            // SpinMode.Spin.
            return new Game198SpinAction(_reelsEngine, _gameStateMachine, _config.RegularSpinConfig, _config.FreeSpinConfig,
                _regularSpinSoundModel, _useSounds, 0.8f, 1f);
        }
    }
}
