/*
 * Picks the action that starts the reels for each spin mode. Each call builds a new action from
 * the reels engine, state machine, configs and sound model that this class inherits from
 * Game94SpinActionProvider.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.SlotActions;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Constants;
using Pulse;
using Pulse.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using src = reelengine.pcl.src;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.SlotActions
{
    public class Game184SpinActionProvider : Game94SpinActionProvider
    {
        /// <summary>
        /// Regular and Respin modes get dedicated actions; every other mode falls back to
        /// Game180SpinAction.
        /// </summary>
        public override AbstractAction GetStartSlotAction(SpinMode spinMode)
        {
            switch (spinMode)
            {
                case SpinMode.Spin:
                    // The plain spin gets both the regular and free-spin configs.
                    // Game184SpinAction then runs partial reels at the respin speed.
                    return new Game184SpinAction(_reelsEngine, _gameStateMachine, _config.RegularSpinConfig, _config.FreeSpinConfig, _regularSpinSoundModel, _useSounds);
                case SpinMode.ReSpin:
                    // The trailing true is passed through to RespinAction as given.
                    return new reelengine.pcl.Actions.RespinAction(Container, _reelsEngine, _gameStateMachine, _config.RegularSpinConfig, _config.FreeSpinConfig, _config.ReSpinConfig, _regularSpinSoundModel, _useSounds, true);
                // Any mode not matched above, free spins included, gets no respin config.
                default:
                    return new Game180SpinAction(_reelsEngine, _gameStateMachine, _config.RegularSpinConfig, _config.FreeSpinConfig, _regularSpinSoundModel, _useSounds);
            }
        }

        /// <summary>
        /// The constructor adds nothing of its own; useSounds defaults to true and goes straight to
        /// the base.
        /// </summary>
        public Game184SpinActionProvider(ServiceContainer container, bool useSounds = true)
            : base(container, useSounds)
        {
        }
    }
}
