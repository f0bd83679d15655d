/*
 * Builds, shows and tears down the animated login splash, choosing between a custom loading screen
 * from settings and the bundled default. ShowSplash reads the sound and screen settings, prepares
 * content through InitSplashContent, creates the splash and adds it to the root node. HideSplash
 * reverses this and disposes the content and storage. The other public methods forward to the
 * splash when one exists, and while it is shown its two button events are relayed as this class's
 * own events. A non-null _splash marks the shown state, so repeated show or hide calls return
 * early.
 */
namespace Solrivex.Common.Services
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;

    using Solrivex.Common.Resources;
    using Solrivex.Common.Settings;
    using Solrivex.Common.Util;
    using Solrivex.Common.View;
    using Solrivex.Network;
    using MetroLog;
    using Pulse;
    using Pulse.Audio;
    using Pulse.Components;
    using Pulse.Content;
    using Pulse.Scene;
    using Pulse.Storage;

    public class SplashManager : ISplashManager
    {
        private const string CoinSceneName = "sceneCoin.scene";

        private const string LoadingScreensStore = "LoadingScreens";
        private const string PreloadedCustomScreensSection = "PreloadedCustomScreens";
        private const string ScreensKey = "Screens";

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(SplashManager));

        private readonly Game _game;

        private readonly Node _rootNode;

        private readonly ICoordinateSystemInfoProvider _coordinateSystemInfoProvider;

        private readonly ILocalFileSystem _localFileSystem;

        private readonly ISettingsManager _settingsManager;

        private readonly ISerializer _serializer;

        private readonly string _splashSceneName;

        /// <summary>
        /// _splashStorage and _splashContent either hold a custom screen's objects or point at the
        /// same instances as the default fields. HideSplash compares them with the default fields
        /// so that no object is disposed twice.
        /// </summary>
        private IFileStorage _splashStorage;

        private ContentManager _splashContent;

        private AnimatedSplash _splash;

        private IFileStorage _defaultSplashStorage;

        private ContentManager _defaultSplashContent;

        public event Action ConnectBtnClicked;

        public event Action LaterBtnClicked;

        public bool SplashIsShown { get; private set; }

        public SplashManager(Game game, Node rootNode, IDisplayConfiguration displayConfiguration, ICoordinateSystemInfoProvider coordinateSystemInfoProvider, 
            ILocalFileSystem localFileSystem, ISettingsManager settingsManager, ISerializer serializer)
        {
            _game = game;
            _rootNode = rootNode;
            _coordinateSystemInfoProvider = coordinateSystemInfoProvider;
            _localFileSystem = localFileSystem;
            _settingsManager = settingsManager;
            _serializer = serializer;

            // The scene name depends on the nearest display aspect, so each aspect hint gets its
            // own login scene. A custom screen archive must contain this exact name to be used.
            _splashSceneName = "sceneLoginScreen" + ViewInfo.AspectHints[displayConfiguration.GetNearestAspect()] + ".scene";
            this.SplashIsShown = false;
        }

        public async Task ShowSplash(bool drawImmediately)
        {
            Log.Info($"Show Splash");
            
            if (_splash != null)
            {
                Log.Info($"Splash created, return");
                return;
            }

            InitSplashContent();

            _splash = new AnimatedSplash(_game, _splashContent, _defaultSplashContent, _splashSceneName, CoinSceneName);
            _splash.AddSteps(23);

            _splash.Initialize();

            _splash.DrawOrder = -1;

            _splash.ConnectBtnClicked += this.OnConnectBtnClicked;
            _splash.LaterBtnClicked += this.OnLaterBtnClicked;

            Log.Info($"Splash created");

            // Everything above only builds objects; the node tree is changed only after switching
            // to the game's context.
            await SwitchContext.To(_game);

            _rootNode.AddChild(_splash);

            Log.Info($"Splash Added");

            if (drawImmediately)
            {
                _splash.DrawImmediately();

                Log.Info($"Splash drawed");
            }

            StartShowingProgress();

            this.SplashIsShown = true;
        }

        public async Task HideSplash()
        {
            Log.Info($"Hide splash");

            if (_splash == null)
            {
                Log.Info($"Splash already null, return");
                return;
            }

            // Unsubscribing first means that button clicks after hiding no longer raise
            // ConnectBtnClicked or LaterBtnClicked.
            _splash.ConnectBtnClicked -= this.OnConnectBtnClicked;
            _splash.LaterBtnClicked -= this.OnLaterBtnClicked;

            await SwitchContext.To(_game);

            // The splash is removed only if it is still a child of the root node, so nothing is
            // removed when it has already been detached.
            if (_splash.Parent == _rootNode)
            {
                _rootNode.RemoveChild(_splash);
            }

            // InitSplashContent always creates the default content and storage, so they are always
            // disposed here. The custom ones are disposed only when they are separate instances.
            _defaultSplashContent.Dispose();
            _defaultSplashStorage.Dispose();

            if (_defaultSplashContent != _splashContent)
            {
                _splashContent.Dispose();
            }

            if (_defaultSplashStorage != _splashStorage)
            {
                _splashStorage.Dispose();
            }

            // Clearing _splash lets a later ShowSplash build a fresh splash with fresh content.
            _splash = null;

            this.SplashIsShown = false;
        }

        public void SetSplashDrawOrder(int drawOrder)
        {
            if (_splash != null)
            {
                _splash.DrawOrder = drawOrder;
            }
        }

        public void ShowLoginButtons()
        {
            _splash?.ShowLoginButtons();
        }

        public void ShowLoginButtonsNoAnimation()
        {
            _splash?.ShowLoginButtonsNoAnimation();
        }

        public void HideLoginButtons()
        {
            _splash?.HideLoginButtons();
        }

        public void StartShowingProgress()
        {
            _splash?.StartShowingProgress();
        }

        public void SetWelcomeBonusPreparing(int freeSpinsBonus)
        {
            _splash?.SetWelcomeBonusPreparing(freeSpinsBonus);
        }

        public void SetWelcomeBonusReady(double coinsBonus, int freeSpinsBonus)
        {
            _splash?.SetWelcomeBonusReady(coinsBonus, freeSpinsBonus);
        }

        public void Step()
        {
            _splash?.Step();
        }

        /// <summary>
        /// Unlike the forwarding methods above, these two require a shown splash: when _splash is
        /// null they throw NullReferenceException.
        /// </summary>
        public Task GetWelcomeBonusPreparingTimerTask()
        {
            return _splash.GetWelcomeBonusPreparingTimerTask();
        }

        public Task GetLoadingFinishedTask()
        {
            return _splash.GetFinishedLoadingTask();
        }

        protected virtual void OnConnectBtnClicked()
        {
            Log.Info($"ConnectBtnClicked");

            this.ConnectBtnClicked?.Invoke();
        }

        protected virtual void OnLaterBtnClicked()
        {
            Log.Info($"LaterBtnClicked");

            this.LaterBtnClicked?.Invoke();
        }
        
        /// <summary>
        /// Reads the list of loading screens stored as serialized settings and picks the last one
        /// whose UTC start and end dates both bracket the current time. For example, if two entries
        /// have windows that cover now, the one later in the list is chosen. A missing section, a
        /// missing key or an empty value gives an empty list and no custom screen.
        /// </summary>
        private void InitSplashContent()
        {
            LoadSoundSettings();

            ISettingsStore loadingScreenSettingsStore = _settingsManager.GetSettingsStore(LoadingScreensStore);

            ISettingsSection section = loadingScreenSettingsStore.SectionExists(PreloadedCustomScreensSection)
                ? loadingScreenSettingsStore.GetSection(PreloadedCustomScreensSection)
                : null;

            string rawValue = (section != null && section.KeyExists(ScreensKey)) ? section.Get(ScreensKey) : string.Empty;

            List<LoadingScreenConfig> currentLoadingScreens = !string.IsNullOrEmpty(rawValue)
                ? _serializer.Deserialize<List<LoadingScreenConfig>>(rawValue)
                : new List<LoadingScreenConfig>();

            LoadingScreenConfig customScreen = currentLoadingScreens
                .LastOrDefault(s => s.StartDate <= DateTime.UtcNow && s.EndDate >= DateTime.UtcNow);

            Log.Info($"Read settings");

            bool validationSuccessful = false;

            // The default content is created before the custom attempt, so a fallback always
            // exists.
            CreateDefaultContentManager();

            if (customScreen != null)
            {
                Log.Info($"Custom screen != null");

                try
                {
                    // The configured path is split in two: its directory, after SubstituteVars,
                    // becomes a file storage, and its file name is the zip archive opened inside
                    // that storage.
                    string scenePath = Path.GetFileName(customScreen.ScenePath);

                    _splashStorage = new FileStorage(_localFileSystem.SubstituteVars(Path.GetDirectoryName(customScreen.ScenePath)));

                    if (_splashStorage.StreamExists(scenePath))
                    {
                        ZipStorage loginStorage = new ZipStorage(_splashStorage.CreateZipArchive(scenePath), "");

                        if (loginStorage.StreamExists(_splashSceneName))
                        {
                            _splashContent = new ContentManager(_game, loginStorage);

                            // A custom screen is accepted only if the archive exists, contains the
                            // aspect-specific login scene and passes SplashSceneValidator. Any
                            // exception along the way is swallowed and leads to the default
                            // screen.
                            validationSuccessful = SplashSceneValidator.ValidateSplashScene(_splashContent, _splashSceneName, CoinSceneName);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            // On fallback, any custom content that was created is disposed, and both fields point
            // at the default objects, which HideSplash relies on.
            if (_splashContent == null || !validationSuccessful)
            {
                _splashContent?.Dispose();

                _splashContent = _defaultSplashContent;
                _splashStorage = _defaultSplashStorage;

                Log.Info($"Using default splash screen");
            }
            else
            {
                Log.Info($"Using custom splash screen, scene url is " + customScreen.SceneUrl);
            }
        }

        private void CreateDefaultContentManager()
        {
            Log.Info($"Before creating Assets storage");

            // The default assets come from a folder named after the coordinate system height, with
            // a Lobby subfolder holding Login.zip.
            _defaultSplashStorage = _game.Platform.FileSystem.CreateAssetStorage(Path.Combine(_coordinateSystemInfoProvider.CoordinateSystemHeight.ToString(), "Lobby"));
            
            Log.Info($"Before creating Zip storage");

            ZipStorage loginStorage = new ZipStorage(_defaultSplashStorage.CreateZipArchive("Login.zip"), "");
            
            Log.Info($"Before creating Content manager");

            _defaultSplashContent = new ContentManager(_game, loginStorage);

        }

        private void LoadSoundSettings()
        {
            ISettingsSection section = _settingsManager.GetMainSection("Settings");
            // The stored volume falls back to 0.5 when missing and is clamped to 0..1, so a stored
            // 1.7 plays at 1.
            float masterVolume = section.KeyExists("sounds") ? section.GetSafe<float>("sounds", 0.5f) : 0.5f;
            _game.Platform.AudioDevice.MasteringVoice.Volume = MathHelper.Clamp(masterVolume, 0, 1);
        }
    }
}
