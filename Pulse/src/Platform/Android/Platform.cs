/*
 * Builds the Android implementation of the platform services around one activity. The constructor
 * creates the game view, installs a synchronization context wrapper over the application's own,
 * and constructs the file system, input, audio, image and motion services before showing the view.
 * The graphics device exists only after the view reports its context ready, and at that point the
 * initialize callback runs. Dispose turns off context marshalling first, then disposes the
 * services, the view and the device if one was made.
 */
using System;
using System.Threading;
using Pulse.Audio;
using Pulse.Input;
using Pulse.Media;
using Pulse.Platform.Android.Input;
using Pulse.Platform.Android.Sensors;
using Pulse.Sensors;
using Pulse.Storage;

namespace Pulse.Platform.Android
{
    public sealed class Platform : IPlatform
    {
        private readonly IThreadEnvironment _gameThreadEnvironment;

        private readonly AndroidView _gameView;
        private readonly AndroidActivity _activity;
        private readonly IFileSystem _fileSystem;
        private readonly IImageProvider _imageProvider;

        private readonly AndroidTouchPanel _touchPanel;
        private readonly InputManager _inputManager;

        private readonly AudioDevice _audioDevice;

        private readonly DeviceMotion _deviceMotion;

        private readonly Action _initializeCallback;
        private readonly AndroidSyncContextWrapper _syncContext;

        private Graphics.IGraphicsDevice _device;

        public ISafeAreaInfo SafeAreaInfo { get; } = new EmptySafeAreaInfo();

        private bool _isDisposed;

        public Platform(AndroidActivity activity, AndroidPlatformOptions options, Action initializeCallBack)
        {
            _initializeCallback = initializeCallBack;
            _activity = activity;
            _gameView = new AndroidView(_activity, options);
            _gameView.ContextReady += OnContextReady;

            // Installed on the constructing thread and installed again in OnContextReady on the
            // thread that raises ContextReady.
            _syncContext = new AndroidSyncContextWrapper(global::Android.App.Application.SynchronizationContext,
                _gameView);
            SynchronizationContext.SetSynchronizationContext(_syncContext);
            ContextMarshaller.Disabled = false;

            _gameThreadEnvironment = new ThreadEnvironment();
            _fileSystem = new FileSystem(_activity);
            _touchPanel = new AndroidTouchPanel();
            _inputManager = new InputManager(new Keyboard(_activity, _gameView));
            _audioDevice = new AndroidAudioDevice(_activity, options.SoundSources);
            _imageProvider = new AndroidImageProvider();
            _deviceMotion = new AndroidDeviceMotion(_activity, _gameView);

            ApplyDeviceSpecificParams();

            _activity.SetContentView(_gameView);
        }

        /// <summary>
        /// Changes a default video buffer level for one device model, matched by name ignoring
        /// case; other devices keep the default.
        /// </summary>
        private static void ApplyDeviceSpecificParams()
        {
            var deviceModel = global::Android.OS.Build.Model;
            if (string.Equals(deviceModel, "HTC Desire S", StringComparison.OrdinalIgnoreCase))
            {
                Video.VideoFrameSource.DefaultVideoBufferLevel = 3;
            }
        }

        /// <summary>
        /// Runs once, because it unsubscribes itself before creating the OpenGL ES device.
        /// GraphicsDevice stays null until this point, and the initialize callback can rely on it
        /// being set.
        /// </summary>
        private void OnContextReady()
        {
            SynchronizationContext.SetSynchronizationContext(_syncContext);

            _gameView.ContextReady -= OnContextReady;
            _device = new Internal.OpenGL.OpenGlGraphicsDeviceEs(_gameView);
            _initializeCallback?.Invoke();
        }

        public AndroidView AndroidView => _gameView;

        public AndroidActivity Activity => _activity;

        public IGameView GameView => _gameView;

        public Graphics.IGraphicsDevice GraphicsDevice => _device;

        public TouchPanel TouchPanel => _touchPanel;

        public IFileSystem FileSystem => _fileSystem;

        /// <summary>
        /// Only IImageProvider is served; any other type yields null.
        /// </summary>
        public object GetMediaProvider(Type type)
        {
            if (type == typeof(IImageProvider)) return _imageProvider;
            return null;
        }

        public IThreadEnvironment GameThreadEnvironment => _gameThreadEnvironment;

        public IInputManager InputManager => _inputManager;

        public AudioDevice AudioDevice => _audioDevice;

        public DeviceMotion DeviceMotion => _deviceMotion;

        public bool IsDisposed => _isDisposed;

        /// <summary>
        /// Marshalling is disabled and IsDisposed is set before any service is torn down; the null
        /// check on the device covers a view whose context never became ready.
        /// </summary>
        public void Dispose()
        {
            ContextMarshaller.Disabled = true;

            _isDisposed = true;

            _syncContext.Dispose();

            _fileSystem.Dispose();

            _touchPanel.Dispose();

            _inputManager.Dispose();

            _device?.Dispose();

            _gameView.Dispose();

            _audioDevice.Dispose();

            _deviceMotion.Dispose();
        }
    }
}
