/*
 * With no state name, Play and Stop act on the sound player node directly. With a state name, they
 * send that name as an event to the wrapper node's state machine, so Stop with a state switches
 * state instead of stopping the player.
 */
using ReelEngine.GameComponents;
using Pulse.Events;
using Pulse.Scene;

namespace ReelEngine.DefaultGame.GameComponents
{
    public class SoundInstance : ISoundInstance
    {
        private readonly SoundPlayerNode _soundNode;
        private readonly Node _wrapSound;

        public SoundInstance(SoundPlayerNode soundNode, Node wrapSound)
        {
            _soundNode = soundNode;
            _wrapSound = wrapSound;
        }

        public void Play(string state = "")
        {
            if (state == "")
                _soundNode.Play();
            else
                SwitchToState(state);
        }

        public bool HasState(string state)
        {
            return _wrapSound?.StateMachine?.FindStateById(state) != null;
        }

        private void SwitchToState(string state)
        {
            // Requires the wrapper node and its state machine to exist; HasState can check this
            // first.
            _wrapSound.StateMachine.SendEvent(new ParamEvent<string>(state));
        }

        public void Stop(string state = "")
        {
            if (state == "")
                _soundNode.Stop();
            else
                SwitchToState(state);
        }
    }
}
