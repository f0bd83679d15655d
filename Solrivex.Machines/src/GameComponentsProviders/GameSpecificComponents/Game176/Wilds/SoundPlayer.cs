/*
 * Wraps sounds from the regular-spins sound model as actions; each method looks the model up
 * through the service container when the action is built.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds
{
    public class SoundPlayer : ISoundPlayer
    {
        private readonly ServiceContainer _serviceContainer;

        public SoundPlayer(ServiceContainer serviceContainer)
        {
            _serviceContainer = serviceContainer;
        }

        /// <summary>
        /// Stops the same instance and then plays it, so a sound that is already playing is stopped
        /// before it plays again.
        /// </summary>
        public AbstractAction PlayAfterStop(string soundName)
        {
            var soundModel = _serviceContainer.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            var soundInstance = soundModel.GetSoundInstance(soundName);

            return new SequenceIntervalAction(new StopSoundAction(soundInstance), new PlaySoundAction(soundInstance));
        }

        public AbstractAction Stop(string soundName)
        {
            var soundModel = _serviceContainer.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            var soundInstance = soundModel.GetSoundInstance(soundName);

            return new StopSoundAction(soundInstance);
        }

        public AbstractAction Play(string soundName)
        {
            var soundModel = _serviceContainer.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            var soundInstance = soundModel.GetSoundInstance(soundName);
            const string playState = "play";
            // A concrete SoundInstance that has a "play" state is played in that state through a
            // FuncIntervalAction; any other instance falls back to PlaySoundAction.
            if (soundInstance is SoundInstance concreteSoundInstance && concreteSoundInstance.HasState(playState))
            {
                return new FuncIntervalAction(() => concreteSoundInstance.Play(playState), true);
            }

            return new PlaySoundAction(soundInstance);
        }
    }
}
