/*
 * Runs rewarded video ads. It learns from the server which triggers and providers are offered,
 * keeps one initialized provider ready, plays it on request and reports the view back for a
 * reward. Initialize resets state, fetches the ads available, collects views counted locally as
 * unrewarded while collections remain, and then starts a background loop that tries the known
 * providers until one initializes. _currentAds holds the ready provider. Each show or collect call
 * clears it and restarts loading, and so does a provider's AdExpired event.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Services;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.VideoAds.ClientEvents;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Inapp.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;

namespace Solrivex.Features.VideoAds
{
    public class VideoAdsService : IVideoAdsService, IBackHandler, IDisposable
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("VideoAdsService");
        /// <summary>
        /// Prefix of the settings section name. The user id is appended, so each user has a
        /// separate unrewarded-view counter.
        /// </summary>
        private const string VideoAdsSection = "VA";
        private const string UnrewardedVideosKey = "unrewardedVideos";

        /// <summary>
        /// Caches resolved providers by name, so each one is resolved and subscribed to AdExpired
        /// once and Dispose can unsubscribe it.
        /// </summary>
        private Dictionary<string, IAdsProvider> _providerCollection = new Dictionary<string, IAdsProvider>();
        
        private readonly Game _game;
        private readonly ILifetimeScope _scope;
        private readonly IAdsRewardService _rewardService;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly ISettingsManager _settingsManager;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAnalyticsService _analytics;
        private readonly INavigationStack _navigationStack;
        private readonly Pulse.Audio.AudioDevice _audioDevice;
        /// <summary>
        /// Reset fills in every AdsTrigger value, so IsAdsSupported can index by any defined
        /// trigger without a missing-key error.
        /// </summary>
        private readonly Dictionary<AdsTrigger, bool> _triggerSupportedMap = new Dictionary<AdsTrigger, bool>();
        /// <summary>
        /// Union of usable provider names from every ads response. It is locked because the
        /// background loader reads it while responses add to it.
        /// </summary>
        private readonly HashSet<string> _providers = new HashSet<string>();
        private IAdsProvider _currentAds;
        private AdsProviders _currentProvider;
        
        private bool _disposed;
        /// <summary>
        /// Retry pause in milliseconds. Initialize replaces it with videoAds.retryTimeout seconds
        /// times 1000, so 30 gives 30000.
        /// </summary>
        private int _beforeRetrying = 60 * 1000;
        /// <summary>
        /// Number of reward collections the server still allows. Zero or less turns off trigger
        /// updates and the unrewarded-view replay.
        /// </summary>
        private long _collectionsLeft = 0;
        

        public VideoAdsService(ILifetimeScope scope, IAdsRewardService rewardService,
            IBalanceUpdater balanceUpdater, ISettingsManager settingsManager, IUserInfoHolder userInfoHolder,
            IClientProperties clientProperties, IAuthorizationHolder authorizationHolder,
            Game game, IAnalyticsService analytics, INavigationStack navigationStack)
        {
            _game = game;
            _scope = scope;
            _rewardService = rewardService;
            _balanceUpdater = balanceUpdater;
            _settingsManager = settingsManager;
            _userInfoHolder = userInfoHolder;
            _clientProperties = clientProperties;
            _authorizationHolder = authorizationHolder;
            _analytics = analytics;
            _navigationStack = navigationStack;
            _audioDevice = game.Platform.AudioDevice;
            // Fills the trigger map before Initialize runs, so IsAdsSupported answers false
            // instead of failing.
            Reset();
        }

        /// <summary>
        /// Only zeroes the collections count and marks every trigger unsupported. The provider set,
        /// the provider cache and _currentAds are kept.
        /// </summary>
        private void Reset()
        {
            _collectionsLeft = 0;
            foreach (AdsTrigger tr in Enum.GetValues(typeof(AdsTrigger)))
            {
                _triggerSupportedMap[tr] = false;
            }
        }

        public async Task Initialize()
        {
            Reset();
            if (FeatureEnabled)
            {
                // Property in seconds with a default of 60, so the pause is 60000 ms when the
                // property is absent.
                _beforeRetrying = _clientProperties.Get("videoAds.retryTimeout", 60)*1000;
                var listAds = await _rewardService.ListAdsAvailable().ConfigureAwait(false);
                if (listAds.HasValue)
                {
                    var ads = listAds.Value.AdsAvailable;
                    InitFromAdsAvailable(ads);
                }

                // Collects views that played but were never rewarded. Each success refreshes state
                // from the response and lowers the counter. The loop ends when the counter reaches
                // 0, the server reports no collections left, or a call returns no value. Example:
                // counter 2 with 5 collections left gives two collects.
                while (GetUnrewardedVideos() > 0 && AreCollectionsLeft)
                {
                    var res = await _rewardService.CollectAdViewed(AdsTrigger.None.GetDescription()).ConfigureAwait(false);
                    if (res.HasValue)
                    {
                        InitFromAdsAvailable(res.Value.AdsAvailable);
                        // The false argument is passed to the balance updater. The shown-ad path
                        // in CollectVideoAds passes true.
                        _balanceUpdater.ResumeUpdate(false);
                        DecUnrewardedVideos();
                    }
                    else
                    {
                        break;
                    }
                }

                // Not awaited, so Initialize returns before any provider is ready.
                Task.Run(StartAdsInitialization);
            }
        }

        public bool FeatureEnabled => _clientProperties.Get<bool>("features.videoAds.enabled", false);

        /// <summary>
        /// False when no provider is loaded. A loaded provider that is not an IVideoAdsProvider
        /// counts as prepared, and otherwise the provider's own flag decides.
        /// </summary>
        public bool HavePreparedVideo()
        {
            if(_currentAds == null) return false;
            return (_currentAds as IVideoAdsProvider)?.HavePreparedVideo ?? true;
        }

        /// <summary>
        /// Background loader that runs until disposal or until a video is prepared. While the game
        /// is paused it waits for Resumed and checks again. Otherwise it tries each provider from a
        /// snapshot, stops at the first one that initializes, and logs any provider that throws
        /// before moving on. If all fail, it waits _beforeRetrying ms and starts over.
        /// </summary>
        private async Task StartAdsInitialization()
        {
            while (!_disposed)
            {
                if (HavePreparedVideo())
                {
                    return;
                }
                
                if (_game.IsPaused != true)
                {
                    foreach (var provider in GetProvidersSafe())
                    {
                        try
                        {
                            var res = await LoadAdsForProvider(provider).ConfigureAwait(false);
                            // Sends one initProvider event per attempt, with "true" or "false" as
                            // the value and the provider name as the feature id.
                            _analytics.TrackEvent(
                                new FluentClientEvent("videoAds", "initProvider").WithEventValue(res.ToString().ToLower()).WithFeatureId(provider));
                            if (res)
                            {
                                return;
                            }
                        }
                        catch (Exception e)
                        {
                            Log.Error("Error during providers initialization", e);
                        }
                    }
                    await Task.Delay(_beforeRetrying).ConfigureAwait(false);
                }
                else
                {
                    //wait until the game is resumed
                    await EventHelper.TaskFromEvent(act => _game.Resumed += act, act => _game.Resumed -= act).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Copies the set under the lock, so the loader can iterate while InitFromAdsAvailable adds
        /// names.
        /// </summary>
        private List<string> GetProvidersSafe()
        {
            List<string> result;
            lock (_providers)
            {
                result = new List<string>(_providers);
            }
            return result;
        }

        /// <summary>
        /// Applies one server ads snapshot. The reward amount is set every time, and a null
        /// CollectionsLeft becomes 0. Triggers and providers are updated only while collections
        /// remain.
        /// </summary>
        private void InitFromAdsAvailable(AdsAvailableDTO ads)
        {
            RewardCoins = ads.Reward;
            _collectionsLeft = ads.CollectionsLeft ?? 0;
            if (AreCollectionsLeft)
            {
                foreach (AdsTrigger trigger in Enum.GetValues(typeof(AdsTrigger)))
                {
                    // Matches a server entry to a trigger by the trigger's description string,
                    // using the first match only.
                    var ad = ads.Ads?.FirstOrDefault(a => a.Trigger == trigger.GetDescription());
                    if (ad == null)
                    {
                        continue;
                    }

                    // Keeps only the names registered as IAdsProvider in the Autofac scope.
                    // Example: ["a","b"] with only "b" registered keeps ["b"].
                    var availableProviders = ad.Providers?.Where(provider => _scope.IsRegisteredWithName<IAdsProvider>(provider)).ToList() ?? new List<string>();
                    lock (_providers)
                    {
                        availableProviders.DoForEach(provider => _providers.Add(provider));
                    }
                    // Support is sticky. Once a trigger is true it stays true until Reset, even if
                    // a later response lists no usable providers for it.
                    _triggerSupportedMap[trigger] = _triggerSupportedMap[trigger] || ad.Providers != null && availableProviders.Count > 0;
                }
            }
        }

        public double? RewardCoins { get; private set; }

        public bool IsAdsSupported(AdsTrigger trigger)
        {
            return _triggerSupportedMap[trigger];
        }

        public bool AreCollectionsLeft => _collectionsLeft > 0;

        /// <summary>
        /// Plays the ready ad and then asks the server for the reward. With no provider loaded it
        /// returns null and sends no events.
        /// </summary>
        public async Task<RewardAdsViewedResponse> ShowAds(AdsTrigger trigger, bool resumeUpdate)
        {
            if(_currentAds == null) return null;
            try
            {
                float volume = 1f;
                try
                {
                    // Registered as a back handler only during playback, so HandleBackKey passes
                    // back presses to the playing provider.
                    _navigationStack.Register(this);
                    
                    // The counter goes up before playback, so a view that plays but is never
                    // collected is still counted for the replay in Initialize.
                    IncUnrewardedVideos();
                    _analytics.TrackEvent(new StartShowAdsEvent(trigger, _currentProvider));
                    volume = _audioDevice.MasteringVoice.Volume;
                    // Playback runs muted. The inner finally restores the saved volume, or 1 if
                    // reading it threw first.
                    _audioDevice.MasteringVoice.Volume = 0;
                    var playResult = await _currentAds.PlayAds().ConfigureAwait(false);
                    if (!playResult)
                    {
                        // Takes back the increment made before playback because no ad was watched.
                        DecUnrewardedVideos();
                        _analytics.TrackEvent(new CancelShowAdsEvent(trigger, _currentProvider));
                        return null;
                    }
                } 
                catch (OperationCanceledException)
                {
                    DecUnrewardedVideos();
                    _analytics.TrackEvent(new CancelShowAdsEvent(trigger, _currentProvider));
                    return null;
                }
                finally
                {
                    _navigationStack.Unregister(this);
                    _audioDevice.MasteringVoice.Volume = volume;
                }
            
                // Runs only after a successful play, once the back handler is removed and the
                // volume restored.
                return await CollectVideoAds(trigger, resumeUpdate).ConfigureAwait(false);
            }
            finally
            {
                // Runs whatever the outcome, so a provider is used for one show at most and
                // loading starts again for the next ad.
                _currentAds = null;
                Task.Run(StartAdsInitialization);
            }
        }

        /// <summary>
        /// Reports a shown ad to the server. The unrewarded counter drops and state refreshes only
        /// when the response has an updated user with a positive BalanceDelta. Otherwise the view
        /// stays counted for the next Initialize. The finish event is sent either way, and the
        /// method returns null when the response has no value.
        /// </summary>
        private async Task<RewardAdsViewedResponse> CollectVideoAds(AdsTrigger trigger, bool resumeUpdate)
        {
            var res = await _rewardService.CollectAdViewed(trigger.GetDescription()).ConfigureAwait(false);
            if (resumeUpdate)
            {
                _balanceUpdater.ResumeUpdate(true);
            }
            if ((res.HasValue) && (res.Value.UpdatedUser != null) && (res.Value.UpdatedUser.BalanceDelta.GetValueOrDefault()>0))
            {
                DecUnrewardedVideos();
                InitFromAdsAvailable(res.Value.AdsAvailable);
            }
            // _currentProvider still holds the provider just played here, because the caller's
            // finally clears only _currentAds.
            _analytics.TrackEvent(new FinishShowAdsEvent(trigger, _currentProvider));
            return res.HasValue ? res.Value : null;
        }

        /// <summary>
        /// Plays the ready ad with no server collection and no unrewarded counter. It returns true
        /// only when playback succeeded without cancellation.
        /// </summary>
        public async Task<bool> ShowAdsSimple(AdsTrigger trigger)
        {
            if(_currentAds == null) return false;
            try
            {
                float volume = 1f;
                try
                {
                    _navigationStack.Register(this);
                    
                    _analytics.TrackEvent(new StartShowAdsEvent(trigger, _currentProvider));
                    volume = _audioDevice.MasteringVoice.Volume;
                    _audioDevice.MasteringVoice.Volume = 0;
                    var playResult = await _currentAds.PlayAds().ConfigureAwait(false);
                    Log.Info("ShowAdsSimple playResult {0}", playResult);
                    if (!playResult)
                    {
                        _analytics.TrackEvent(new CancelShowAdsEvent(trigger, _currentProvider));
                        return false;
                    }
                }
                catch (OperationCanceledException)
                {
                    _analytics.TrackEvent(new CancelShowAdsEvent(trigger, _currentProvider));
                    return false;
                }
                finally
                {
                    _navigationStack.Unregister(this);
                    _audioDevice.MasteringVoice.Volume = volume;
                }

                _analytics.TrackEvent(new FinishShowAdsEvent(trigger, _currentProvider));
                return true;
            }
            finally
            {
                _currentAds = null;
                Task.Run(StartAdsInitialization);
            }
        }

        /// <summary>
        /// Reports a view to the server without playing anything and leaves the unrewarded counter
        /// unchanged. State refreshes only for a positive balance delta.
        /// </summary>
        public async Task<RewardAdsViewedResponse> CollectAdsInApp(AdsTrigger trigger, bool resumeUpdate)
        {
            try
            {
                var res = await _rewardService.CollectAdViewed(trigger.GetDescription()).ConfigureAwait(false);
                if (resumeUpdate)
                {
                    _balanceUpdater.ResumeUpdate(true);
                }
                if ((res.HasValue) && (res.Value.UpdatedUser != null) && (res.Value.UpdatedUser.BalanceDelta.GetValueOrDefault()>0))
                {
                    InitFromAdsAvailable(res.Value.AdsAvailable);
                }
                _analytics.TrackEvent(new FinishShowAdsEvent(trigger, _currentProvider));
                return res.HasValue ? res.Value : null;
            }
            finally
            {
                // Drops the ready provider and restarts loading, even though nothing was played.
                _currentAds = null;
                Task.Run(StartAdsInitialization);
            }
        }

        /// <summary>
        /// Reads the per-user counter and returns 0 when the key is absent or any exception occurs,
        /// which skips the replay loop in Initialize.
        /// </summary>
        private int GetUnrewardedVideos()
        {
            try
            {
                using (var editor = _settingsManager
                    .GetMainSection(VideoAdsSection + _authorizationHolder.UserId).GetEditor())
                {

                    if (editor.KeyExists(UnrewardedVideosKey))
                    {
                        return editor.GetSafe(UnrewardedVideosKey, 0);
                    }
                    return 0;
                }
            }
            catch (Exception e)
            {
                return 0;
            }
        }

        /// <summary>
        /// A missing key counts as 0, so the first increment stores 1.
        /// </summary>
        private void IncUnrewardedVideos()
        {
            using (var editor = _settingsManager.GetMainSection(VideoAdsSection + _userInfoHolder.User.UserId).GetEditor())
            {
                int unrewardedVideos = 0;
                if (editor.KeyExists(UnrewardedVideosKey))
                {
                    unrewardedVideos = editor.GetSafe(UnrewardedVideosKey, 0);
                }
                editor.Set(UnrewardedVideosKey, unrewardedVideos + 1);
            }
        }

        /// <summary>
        /// A missing key counts as 1, so the first decrement stores 0. The value is not clamped at
        /// zero.
        /// </summary>
        private void DecUnrewardedVideos()
        {
            using (var editor = _settingsManager.GetMainSection(VideoAdsSection+ _userInfoHolder.User.UserId).GetEditor())
            {
                int unrewardedVideos = 1;
                if (editor.KeyExists(UnrewardedVideosKey))
                {
                    unrewardedVideos = editor.GetSafe(UnrewardedVideosKey, 1);
                }
                editor.Set(UnrewardedVideosKey, unrewardedVideos - 1);
            }
        }

        /// <summary>
        /// Resolves the named provider once and then initializes it with a time limit. On success
        /// the provider becomes current and an adsLoaded event is sent. Exceptions other than
        /// cancellation go back to the loader's catch. Callers pass no trigger, so the event
        /// carries Unknown.
        /// </summary>
        private async Task<bool> LoadAdsForProvider(string provider,  AdsTrigger trigger  = AdsTrigger.Unknown)
        {
            if (!_providerCollection.TryGetValue(provider, out var currentAds))
            {
                currentAds = _scope.ResolveNamed<IAdsProvider>(provider);
                currentAds.AdExpired += OnAdExpired;
                _providerCollection.Add(provider, currentAds);
            }

            Log.Info("Initializing {0}", provider);
            try
            {
                var sw = Stopwatch.StartNew();
                // Property in seconds with a default of 60.
                var initTimeout = TimeSpan.FromSeconds(_clientProperties.Get<int>("videoAds.initTimeout", 60));
                bool isAdsSupported = await currentAds.Initialize().ComposeTask(initTimeout, CancellationToken.None)
                    .ConfigureAwait(false);
                Log.Info("Provider {0} initialize result = {1}", provider, isAdsSupported);
                if (isAdsSupported)
                {
                    _currentAds = currentAds;
                    // Turns the provider name back into the AdsProviders value whose description
                    // matches it.
                    _currentProvider = provider.GetValueFromDescription<AdsProviders>();
                    _analytics.TrackEvent(new AdsLoadedEvent(sw.ElapsedMilliseconds, trigger, _currentProvider));
                }

                return isAdsSupported;
            }
            catch (TaskCanceledException e)
            {
                // A TaskCanceledException, logged as a timeout, yields false, so the loader goes
                // on to the next provider.
                Log.Info("Initialization cancelled by timeout");
                return false;
            }
        }

        /// <summary>
        /// Raised by a cached provider. It drops the ready ad and starts a new load in the
        /// background.
        /// </summary>
        private void OnAdExpired()
        {
            _currentAds = null;
            Task.Run(StartAdsInitialization);
        }


        /// <summary>
        /// Returns true and forwards the press to the loaded provider when one exists, and false
        /// otherwise.
        /// </summary>
        public bool HandleBackKey()
        {
            if (_currentAds != null)
            {
                _currentAds.HandleBackKey();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unsubscribes from every cached provider and sets the flag checked by the loader loop. A
        /// loop waiting on Delay or Resumed sees the flag only after it wakes.
        /// </summary>
        public void Dispose()
        {
            foreach (var provider in _providerCollection.Values)
            {
                provider.AdExpired -= OnAdExpired;
            }
            _disposed = true;
        }
    }
}
