/*
 * Stops one named sound of the regular-spin sound model when the built action runs. A name with no
 * sound instance is skipped through the null-conditional call. Unlike the play action, this step
 * does not check the name for being blank first.
 */
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.ReelsEngine.Actions.SlotSoundAction
{
    public class StopSoundByNameAction : BuildAction
    {
        private readonly IReelSoundModel _reelSound;
        private readonly string _soundName;

        public StopSoundByNameAction(ServiceContainer container, string soundName)
        {
            _soundName = soundName;
            _reelSound = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
        }

        protected override AbstractAction Build()
        {
            return new FuncIntervalAction(
                () => { _reelSound.GetSoundInstance(_soundName)?.Stop(""); }
            );
        }
    }
}
