/*
 * Plays audio through OpenSL only while the activity is active. It subscribes to the activity's
 * state and audio-focus events: losing focus or becoming inactive pauses the device. Regaining
 * focus resumes it only when the state is exactly ActiveFocused. Dispose removes both
 * subscriptions.
 */
using Android.Media;
using Pulse.Dev;
using Pulse.Internal.Audio.OpenSL;

namespace Pulse.Platform.Android
{
    public class AndroidAudioDevice: OpenSlPullingAudioDevice
    {
        private readonly AndroidActivity _activity;
        /// <summary>
        /// Starts as the enum's zero value, so Play does nothing until a state with the Active bit
        /// has been received.
        /// </summary>
        private ActivityState _activityState;

        public AndroidAudioDevice(AndroidActivity activity, int maxAudioVoices)
            : base(maxAudioVoices)
        {
            _activity = activity;
            _activity.ActivityStateChanged += ActivityStateChanged;
            _activity.AudioFocusChanged += AudioFocusChanged;
        }

        public override void Play(nint player)
        {
            if ((_activityState & ActivityState.Active) != 0)
                base.Play(player);
        }

        private void OnLostAudioFocus()
        {
            Pause();
        }

        private void OnActiveAudioFocus()
        {
            Resume();
        }

        private void AudioFocusChanged(AudioFocus focusChanged)
        {
            switch (focusChanged)
            {
                case AudioFocus.Loss:
                case AudioFocus.LossTransient:
                case AudioFocus.LossTransientCanDuck:
                    OnLostAudioFocus();
                    break;
                case AudioFocus.Gain:
                case AudioFocus.GainTransient:
                case AudioFocus.GainTransientMayDuck:
                    // Gaining focus while the app is in the background or unfocused does not
                    // resume; ActivityStateChanged resumes later, once the state becomes
                    // ActiveFocused.
                    if (_activityState == ActivityState.ActiveFocused)
                        OnActiveAudioFocus();
                    break;
                default:
                    break;
            }
        }

        private void ActivityStateChanged(ActivityState state)
        {
            // Stored before acting, so Play and later focus changes see the new state.
            _activityState = state;
            if (state == ActivityState.ActiveFocused)
                OnActiveAudioFocus();
            else if ((state & ActivityState.Active) == 0)
                OnLostAudioFocus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _activity.ActivityStateChanged -= ActivityStateChanged;
                _activity.AudioFocusChanged -= AudioFocusChanged;
            }

            base.Dispose(disposing);
        }
    }
}
