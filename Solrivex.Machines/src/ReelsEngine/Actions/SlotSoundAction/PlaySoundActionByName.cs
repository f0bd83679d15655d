/*
 * Plays one named sound from the regular-spin sound model when the built action runs. The model is
 * fetched once, at construction. A null, empty or whitespace name makes the step do nothing. A
 * name the model has no instance for is skipped by the null-conditional call.
 */
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.ReelsEngine.Actions.SlotSoundAction
{
    public class PlaySoundActionByName : BuildAction
    {
        private readonly IReelSoundModel _reelSound;
        private readonly string _soundName;

        public PlaySoundActionByName(ServiceContainer container, string soundName)
        {
            _soundName = soundName;
            _reelSound = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
        }

        protected override AbstractAction Build()
        {
            return new FuncIntervalAction(
                () =>
                {
                    if (string.IsNullOrWhiteSpace(_soundName)) return;
                    _reelSound.GetSoundInstance(_soundName)?.Play("");
                }
            );
        }
    }
}
