/*
 * Holds the client-side state of the farm campaign and keeps it current. Refresh loads the state
 * from the server once the feature flag, resource bundle and patch allow it. PassStage,
 * RewardCrop, RewardGrandPrize and CollectDailyCash replace it with server responses, storing each
 * one under _syncLock together with UpdateTime, from which the countdown properties are derived.
 * Spin results arriving through FarmSlotListener patch cash and countdowns in place and raise
 * CashReceived. Dispose detaches the event and listener registrations made by the constructor.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Farm;
using Solrivex.Network.Api.Farm.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Services;
using MetroLog;

namespace Solrivex.FeaturePlugins.FarmHl.Services
{
    public class FarmHlService : IFarmHlService, IDisposable
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FarmHlService");

        private readonly FarmApiService _apiService;
        private readonly IClientProperties _clientProperties;
        private readonly IDownloadableResourceManager _downloadableResourceManager;
        private readonly ISessionHolder _sessionHolder;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly FarmSlotListener _farmSlotListener;
        private readonly IFeaturePatchManager _featurePatchManager;
        private readonly IStoredProperties _storedProperties;
        private readonly IAuthorizationHolder _authorizationHolder;

        /// <summary>
        /// Guards State and UpdateTime so that a reader inside the lock sees a response together
        /// with the time it arrived; GetState reads under it.
        /// </summary>
        private readonly object _syncLock = new object();

        /// <summary>
        /// Both events start with empty handlers so they can be raised without a null check.
        /// </summary>
        public event Action InfoUpdated = () => { };
        public event Action<double> CashReceived = _ => { };

        public FarmHlService(FarmApiService apiService, IClientProperties clientProperties, 
            IDownloadableResourceManager downloadableResourceManager, ISessionHolder sessionHolder,
            IUserInfoHolder userInfoHolder,
            ISlotApiWatcher slotApiWatcher,
            IFeaturePatchManager featurePatchManager,
            IStoredProperties storedProperties,
            IAuthorizationHolder authorizationHolder)
        {
            _apiService = apiService;
            _clientProperties = clientProperties;
            _downloadableResourceManager = downloadableResourceManager;
            _sessionHolder = sessionHolder;
            _userInfoHolder = userInfoHolder;
            _slotApiWatcher = slotApiWatcher;
            _featurePatchManager = featurePatchManager;
            _storedProperties = storedProperties;
            _authorizationHolder = authorizationHolder;

            // The bundle and the patch can finish in either order; each handler refreshes only
            // when the other half is already in place.
            _downloadableResourceManager.BundleReady += OnBundleReady;
            _featurePatchManager.PatchDownloaded += OnPatchDownloaded;

            // Created here and registered with the watcher so spin results reach UpdateProgress;
            // Dispose unregisters this same instance.
            _farmSlotListener = new FarmSlotListener(this);
            _slotApiWatcher.RegisterListener(_farmSlotListener);
        }

        public void Dispose()
        {
            _downloadableResourceManager.BundleReady -= OnBundleReady;
            _featurePatchManager.PatchDownloaded -= OnPatchDownloaded;

            _slotApiWatcher.UnregisterListener(_farmSlotListener);
        }

        private async void OnBundleReady(string bundleName)
        {
            // Handles the case where the bundle finishes last; if the patch is still pending,
            // OnPatchDownloaded triggers the refresh instead.
            if (bundleName == "FarmHl" && ResourcePatchReady)
            {
                await Refresh().ConfigureAwait(false);
            }
        }

        private async void OnPatchDownloaded(string featureName)
        {
            if (featureName == "FarmHl" && IsResourceBundleReady)
            {
                await Refresh().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Needs the remote flag, a bundle that is either ready or flagged for download, and a
        /// patch that is absent or ready. For example, flag on, bundle not yet downloaded but
        /// flagged, and no patch gives true.
        /// </summary>
        public bool Enabled => FeatureEnabled && (IsResourceBundleReady || ResourceBundleShouldBeDownloaded) && ResourcePatchReady;

        public bool ResourceBundleShouldBeDownloaded =>
            _clientProperties.Get<bool>(WaitDownloadableResourcesOperation.ShouldDownloadPropertyName("FarmHl"), false);

        public bool IsResourceBundleReady => _downloadableResourceManager.IsBundleReady("FarmHl");

        /// <summary>
        /// True when the feature has no patch at all.
        /// </summary>
        private bool ResourcePatchReady => !_featurePatchManager.HasPatch("FarmHl") || _featurePatchManager.IsPatchReady("FarmHl");

        public bool FeatureEnabled => _clientProperties.Get<bool>("features.farmHl.enabled", false);

        public async Task Refresh()
        {
            // Without a usable feature or authorization key the state is dropped; InfoUpdated
            // fires only when something was actually cleared, so repeated calls do not notify
            // again.
            if (!Enabled || _authorizationHolder.GetAuthorizationKey() == null)
            {
                if (State != null)
                {
                    State = null;
                    InfoUpdated();
                }
                return;
            }

            // NoInternetException is ignored and the previous State stays; server, parse and
            // config errors are logged; any other exception propagates to the caller.
            try
            {
                var request = new BaseRequest { Session = _sessionHolder.SessionToken };
                var response = await _apiService.GetCurrentState(request).ConfigureAwait(false);

                lock (_syncLock)
                {
                    State = response;
                    UpdateTime = DateTime.Now;
                }

                InfoUpdated();
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException || e is SegmentableConfigNotFoundException)
            {
                Log.Error("Error on refresh Farm State", e);
            }
        }

        /// <summary>
        /// Local time at which State was last stored; the server's countdowns are counted from this
        /// moment.
        /// </summary>
        public DateTime UpdateTime { get; private set; }

        /// <summary>
        /// TimeEst is parsed as a date; a missing or unparsable value gives DateTime.MinValue.
        /// </summary>
        public DateTime WeekEndTime => State != null && DateTime.TryParse(State.TimeEst, out var endTime) ? endTime : DateTime.MinValue;
        public TimeSpan TimeToWeekEnd => State?.TimeToWeekEnd > 0 ? UpdateTime.AddMilliseconds(State.TimeToWeekEnd.GetValueOrDefault()) - DateTime.Now : TimeSpan.Zero;
        /// <summary>
        /// The server countdown in milliseconds is anchored at UpdateTime and measured against now.
        /// A state stored at 12:00:00 with TimeToCampaignEnd 60000 gives 40 seconds at 12:00:20 and
        /// a negative span after 12:01:00. A missing or non-positive value gives zero.
        /// </summary>
        public TimeSpan TimeToEnd => State?.TimeToCampaignEnd > 0 ? UpdateTime.AddMilliseconds(State.TimeToCampaignEnd.GetValueOrDefault()) - DateTime.Now : TimeSpan.Zero;
        /// <summary>
        /// A total length rather than remaining time, so it is not anchored to UpdateTime.
        /// </summary>
        public TimeSpan CampaignDuration => State?.TimeCampaign > 0 ? TimeSpan.FromMilliseconds(State.TimeCampaign.GetValueOrDefault()) : TimeSpan.Zero;

        public async Task<FarmOfFunStateDTO> PassStage(int cropId)
        {
            var request = new PassStageRequest {Session = _sessionHolder.SessionToken, CropId = cropId};
            var response = await _apiService.PassStage(request).ConfigureAwait(false);

            lock (_syncLock)
            {
                State = response;
                UpdateTime = DateTime.Now;
            }

            return response;
        }

        public async Task<FarmOfFunRewardDTO> RewardCrop(int cropId)
        {
            var request = new RewardCropRequest { Session = _sessionHolder.SessionToken, CropId = cropId};
            var response = await _apiService.RewardCrop(request).ConfigureAwait(false);

            lock (_syncLock)
            {
                State = response.State;
                UpdateTime = DateTime.Now;
            }

            // After the new farm state is stored, the user info carried in the response is
            // applied.
            await _userInfoHolder.UpdateUserInfoSafe(response?.UpdatedUserDTO?.User).ConfigureAwait(false);

            return response;
        }

        public async Task<FarmOfFunRewardDTO> RewardGrandPrize()
        {
            // Uses the same request type as RewardCrop, but without a crop id.
            var request = new RewardCropRequest { Session = _sessionHolder.SessionToken };
            var response = await _apiService.RewardGrandPrize(request).ConfigureAwait(false);

            lock (_syncLock)
            {
                State = response.State;
                UpdateTime = DateTime.Now;
            }

            await _userInfoHolder.UpdateUserInfoSafe(response?.UpdatedUserDTO?.User).ConfigureAwait(false);

            return response;
        }

        public FarmOfFunStateDTO GetState()
        {
            lock (_syncLock)
            {
                // Returns null once the campaign countdown has run out, even though State still
                // holds the last response.
                return Enabled && State != null && TimeToEnd.TotalMilliseconds > 0 ? State : null;
            }
        }

        public async Task CollectDailyCash()
        {
            var request = new BaseRequest { Session = _sessionHolder.SessionToken };
            var response = await _apiService.CollectDailyBonus(request).ConfigureAwait(false);

            lock (_syncLock)
            {
                State = response;
                UpdateTime = DateTime.Now;
            }

            // Unlike PassStage and the reward calls, collection raises InfoUpdated.
            InfoUpdated();
        }

        /// <summary>
        /// Adds cash to the current state and raises CashReceived. It returns false when disabled,
        /// or when no state is loaded, in which case a Refresh is awaited instead. A null
        /// cashAmount makes the lifted sum null, and CashReceived then gets 0.
        /// </summary>
        public async Task<bool> UpdateProgress(int? cashAmount)
        {
            if (!Enabled)
            {
                return false;
            }

            var state = State;
            if (state == null)
            {
                await Refresh().ConfigureAwait(false);
                return false;
            }

            lock (_syncLock)
            {
                state.CashValue = state.CashValue + cashAmount;
            }

            CashReceived(cashAmount.GetValueOrDefault());
            return true;
        }

        /// <summary>
        /// Compares the stored "campaignId.date" marker with one built from the current state; an
        /// empty or malformed stored marker means the tutorial should show, otherwise it shows only
        /// when both the campaign id and the date differ.
        /// </summary>
        public bool NeedShowTutorial
        {
            get
            {
                var tutorialKey = _storedProperties.GetClientProperty("farmHl.tutorialShown", "");
                if (string.IsNullOrEmpty(tutorialKey))
                {
                    return true;
                }

                var arr = tutorialKey.Split('.');
                if (arr.Length != 2)
                {
                    return true;
                }

                var campaignId = arr[0];
                var endAt = arr[1];

                var savedArr = GetTutorialPropertyValue().Split('.');
                var savedCampaignId = savedArr[0];
                var savedEndAt = savedArr[1];

                return campaignId != savedCampaignId && endAt != savedEndAt;
            }
        }

        /// <summary>
        /// Stores the marker for the current campaign, which NeedShowTutorial later compares
        /// against.
        /// </summary>
        public async Task SetTutorialShown()
        {
            var tutorialShownProperty = GetTutorialPropertyValue();
            await _storedProperties.SaveProperty("farmHl.tutorialShown", tutorialShownProperty);
        }

        private string GetTutorialPropertyValue()
        {
            var campaignId = State?.CampaignId;
            // The end date comes from the live countdown truncated to the day, so calls made at
            // slightly different moments produce the same marker.
            var endAt = DateTime.UtcNow.Add(TimeToEnd).Date;
            var tutorialShownProperty = $"{campaignId}.{endAt:u}";
            return tutorialShownProperty;
        }

        public FarmOfFunStateDTO State { get; private set; }

        public async Task UpdateProgress(FarmOfFunSpinProgressDTO resultFarmOfFunSpinProgress)
        {
            if (!Enabled)
            {
                return;
            }

            var state = State;
            if (state == null)
            {
                await Refresh().ConfigureAwait(false);
                return;
            }

            // Gained cash is the difference between the spin's total and the stored total: a
            // stored 120 and a reported 150 raise 30 through CashReceived.
            var newCash = resultFarmOfFunSpinProgress.SpinFarmCash.GetValueOrDefault() - state.CashValue.GetValueOrDefault();

            lock (_syncLock)
            {
                // Overwrites cash and both countdowns and resets UpdateTime, so TimeToEnd and
                // TimeToWeekEnd restart from the new server values.
                state.CashValue = resultFarmOfFunSpinProgress.SpinFarmCash;
                state.TimeToWeekEnd = resultFarmOfFunSpinProgress.TimeToWeekEnd;
                state.TimeToCampaignEnd = resultFarmOfFunSpinProgress.TimeToCampaignEnd;
                UpdateTime = DateTime.Now;
            }

            CashReceived(newCash);
        }
    }
}
