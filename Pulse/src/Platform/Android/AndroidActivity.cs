/*
 * Hosts the game inside an Android activity: it builds the Platform in OnCreate, and once the
 * platform reports it is initialized it creates and runs the game exactly once. Lifecycle
 * callbacks, window focus, activity results, audio focus and key and touch input are passed on to
 * the game, the platform view and the public events. Resume and pause track an Active and a
 * Focused flag that UpdateActivityState turns into game resume or pause. The game is disposed
 * before the platform, both in OnDestroy and in Dispose.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Java.Lang;
using Pulse.Dev;
using Pulse.Platform.Android.Input;
using Exception = System.Exception;
using Object = Java.Lang.Object;

namespace Pulse.Platform.Android
{
    public abstract class AndroidActivity : Activity, AudioManager.IOnAudioFocusChangeListener, IKeyEventListenerHolder
    {
        /// <summary>
        /// Null until OnPlatformInitialized runs, so every use checks it first.
        /// </summary>
        private Game _game;
        private Platform _platform;
        private ActivityResult _actResult;
        /// <summary>
        /// Flags combining Active, set between OnResume and OnPause, and Focused, which follows
        /// window focus.
        /// </summary>
        private ActivityState _activityState;

        private AudioManager _audioManager;

        public abstract AndroidPlatformOptions CreatePlatformOptions();

        public abstract Game CreateGame(IPlatform platform);

        public event System.Action<Bundle> Creating;

        public event System.Action Starting;
        
        public event System.Action Stopping;

        public event System.Action Destroying;

        public event System.Action<Bundle> SavingInstanceState;

        public event System.Action<ActivityResult> ActivityResulting; 

        public event System.Action<AudioFocus> AudioFocusChanged; 

        public event System.Action<ActivityState> ActivityStateChanged; 
        
        /// <summary>
        /// Passed to the Platform constructor as its initialization callback; the null check keeps
        /// a repeated callback from creating a second game.
        /// </summary>
        protected void OnPlatformInitialized()
        {
            if (_game == null)
            {
                _game = CreateGame(_platform);
                _game.Run();
            }
        }

        public ActivityResult LastActivityResult
        {
            get
            {
                return _actResult;
            }
        }

        public IKeyEventListener KeyListener { get; set; }

        protected override void OnCreate(Bundle bundle)
        {
            Log.SetDefaultOutput(new ConsoleLogOutput());

            base.OnCreate(bundle);

            // The Platform receives this activity and the subclass options, and calls back into
            // OnPlatformInitialized when it is ready.
            _platform = new Platform(this, CreatePlatformOptions(), OnPlatformInitialized);

            _audioManager = (AudioManager)ApplicationContext.GetSystemService(AudioService);
            // Music-stream focus is requested here and abandoned in OnDestroy; later focus changes
            // arrive in OnAudioFocusChange.
            _audioManager.RequestAudioFocus(this, global::Android.Media.Stream.Music, AudioFocus.Gain);

            TakeKeyEvents(true);

            if (Creating != null)
            {
                Creating(bundle);
            }
        }

        protected override void OnStart()
        {
            base.OnStart();

            if (Starting != null)
            {
                Starting();
            }
        }

        protected override void OnStop()
        {
            base.OnStop();

            if (Stopping != null)
            {
                Stopping();
            }
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // The last result is kept in _actResult so LastActivityResult can still return it
            // after the event has fired.
            _actResult.ResultCode = resultCode;
            _actResult.RequestCode = requestCode;
            _actResult.Data = data;

            if (ActivityResulting != null)
            {
                ActivityResulting(_actResult);
            }
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            if (SavingInstanceState != null)
            {
                SavingInstanceState(outState);
            }
        }

        public override void OnWindowFocusChanged(bool hasFocus)
        {
            base.OnWindowFocusChanged(hasFocus);

            // Only the Focused bit changes here, so the Active bit set by OnResume or cleared by
            // OnPause is kept.
            if (hasFocus)
                _activityState |= ActivityState.Focused;
            else
                _activityState &= ~ActivityState.Focused;
            UpdateActivityState(_activityState);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // The view is resumed before the Active flag is raised, so the game only resumes once
            // the GL view is running again.
            _platform.AndroidView.Resume();

            _activityState |= ActivityState.Active;
            UpdateActivityState(_activityState);
        }

        protected override void OnPause()
        {
            base.OnPause();

            _platform.AndroidView.Pause();

            _activityState &= ~ActivityState.Active;
            UpdateActivityState(_activityState);
        }

        protected override void OnDestroy()
        {
            // The try makes sure base.OnDestroy is called even if releasing focus, a Destroying
            // handler or a dispose throws; the exception is then rethrown.
            try
            {
                _audioManager.AbandonAudioFocus(this);

                if (Destroying != null)
                {
                    Destroying();
                }

                if (_game != null)
                    _game.Dispose();
                _platform.Dispose();

            }
            catch (Exception)
            {
                base.OnDestroy();
                throw;
            }

            base.OnDestroy();
        }

        /// <summary>
        /// The game resumes only when the state is exactly ActiveFocused. It pauses, after hiding
        /// the soft keyboard, whenever the Active bit is clear. A state that is active but not
        /// ActiveFocused, such as active without window focus, leaves the game as it is. System UI
        /// flags are reapplied whenever focus is held, because they can be reset while the window
        /// is unfocused.
        /// </summary>
        protected void UpdateActivityState(ActivityState activityState)
        {
            if (activityState == ActivityState.ActiveFocused)
            {
                if (_game != null)
                    _game.Resume();
            }
            else if ((activityState & ActivityState.Active) == 0)
            {
                if (_game != null)
                {
                    _game.Platform.InputManager.HideSoftInput();
                    _game.Pause();
                }
            }

            if ((activityState & ActivityState.Focused) != 0)
            {
                _platform.AndroidView.UpdateSystemUiVisibility();
            }

            if (ActivityStateChanged != null)
            {
                ActivityStateChanged(activityState);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_game != null)
                    _game.Dispose();
                _platform.Dispose();
            }

            base.Dispose(disposing);
        }

        public override bool OnTouchEvent(global::Android.Views.MotionEvent e)
        {
            // The touch panel must be an AndroidTouchPanel, or this cast throws. Returning true
            // marks every touch as consumed.
            var at = (AndroidTouchPanel) _platform.TouchPanel;
            at.OnTouchEvent(e);
            return true;
        }

        public override bool DispatchKeyEvent(global::Android.Views.KeyEvent e)
        {
            // The GL context is made current first, so a listener that touches graphics runs
            // against the right context.
            _platform.AndroidView.MakeCurrentSafe();

            if (KeyListener != null)
            {
                // Events flagged as coming from the system skip the listener and always go to the
                // base dispatcher.
                if ((e.Flags & global::Android.Views.KeyEventFlags.FromSystem) == 0)
                {
                    if (KeyListener.HandleKeyEvent(e))
                        return true;
                }
            }

            return base.DispatchKeyEvent(e);
        }

        public void OnAudioFocusChange(AudioFocus focusChange)
        {

            if (AudioFocusChanged != null)
            {
                AudioFocusChanged(focusChange);
            }
        }
    }
}
