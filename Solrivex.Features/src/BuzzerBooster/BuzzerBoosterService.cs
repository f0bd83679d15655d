/*
 * Keeps the client-side view of buzzer boosters: the campaign config, the active booster with the
 * time it was fetched, the ready boosters, the compensation booster ids, and the current spin win
 * state. The constructor registers a listener with the slot API watcher, and that listener calls
 * Update on machine start and UpdateState on spins. Update replaces all booster data from the
 * server and raises ActiveBoosterStateChanged. UpdateState replaces the win state and raises
 * WinStateChanged unless it is locked. ActivateBooster and CollectBuzzerBoosterCompensations send
 * server requests built from this state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Api.Slotsfeatures.Dto;
using Solrivex.Shared.Utils;
using JetBrains.Annotations;

namespace Solrivex.Features.BuzzerBooster
{
    [UsedImplicitly]
    public class BuzzerBoosterService : IBuzzerBoosterService
    {
        private readonly IClientProperties _clientProperties;
        private readonly ISlotFeaturesApiService _slotFeaturesApiService;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly IDownloadableResourceManager _downloadableResourceManager;
        private readonly BuzzerBoosterListener _buzzerBoosterListener;

        /// <summary>
        /// Both the client property (default false) and the downloaded bundle are required, so the
        /// feature stays off until its resources are ready.
        /// </summary>
        public bool Enabled => _clientProperties.Get(BuzzerBoosterConstants.ClientProperties.Enabled, false) && _downloadableResourceManager.IsBundleReady(BuzzerBoosterConstants.BundleName);
        /// <summary>
        /// Remaining time is the server's TimeToEndMs counted from when the booster was fetched,
        /// not from now. Example: fetched at time T with TimeToEndMs 90000, checked at T plus 60 s,
        /// this gives 30 s. It turns negative after expiry and is zero when there is no active
        /// booster.
        /// </summary>
        public TimeSpan TimeToEnd => ActiveBoosterInfo?.Value == null ? TimeSpan.Zero : ActiveBoosterInfo.Time.AddMilliseconds(ActiveBoosterInfo.Value.TimeToEndMs.GetValueOrDefault()) - DateTime.UtcNow;
        public BuzzerBoosterConfigResponse CampaignInfo { get; private set; }
        public TimedValue<BuzzerBoosterResponse> ActiveBoosterInfo { get; private set; }
        public List<BuzzerBoosterResponse> ReadyBoostersInfo { get; private set; }
        public List<string> CompensationBoosterIds { get; private set; }
        public BuzzerBoosterGameStateDTO CurrentWinState { get; private set; }

        public bool TimeAboutToEndTooltipShown { get; set; }

        /// <summary>
        /// Both events start with empty handlers, so they can be invoked without a null check even
        /// when nobody has subscribed.
        /// </summary>
        public event Action ActiveBoosterStateChanged = () => {};
        public event Action WinStateChanged = () => {};

        /// <summary>
        /// When set, UpdateState drops incoming states, so a winning state survives the spins that
        /// follow. See the comment in ActivateBooster.
        /// </summary>
        private bool _updateWinStateLocked;

        public BuzzerBoosterService(IClientProperties clientProperties, ISlotFeaturesApiService slotFeaturesApiService,
            ISlotApiWatcher slotApiWatcher, IDownloadableResourceManager downloadableResourceManager)
        {
            _clientProperties = clientProperties;
            _slotFeaturesApiService = slotFeaturesApiService;
            _slotApiWatcher = slotApiWatcher;
            _downloadableResourceManager = downloadableResourceManager;

            _buzzerBoosterListener = new BuzzerBoosterListener(this);
            _slotApiWatcher.RegisterListener(_buzzerBoosterListener);
        }

        public async Task Update()
        {
            try
            {
                await Refresh().ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any failure clears every cached field before the exception is rethrown, so stale
                // booster data is not kept after a failed fetch.
                Reset();
                throw;
            }
        }

        private async Task Refresh()
        {
            var state = await _slotFeaturesApiService.GetBuzzerBoosterInfo().ConfigureAwait(false);
            CampaignInfo = state?.Config;
            // Only the first booster in the Active state is kept. State strings are compared
            // against each enum value's description.
            var activeBooster = state?.Boosters?.Where(b => b.State == BuzzerBoosterStates.Active.GetDescription()).FirstOrDefault();
            // The UtcNow stamp recorded here is the starting point TimeToEnd counts from.
            ActiveBoosterInfo = activeBooster != null ? new TimedValue<BuzzerBoosterResponse>(DateTime.UtcNow, activeBooster) : null;
            // Sorted by TimeToEndMs ascending, so the booster ending soonest comes first. This is
            // null when the response or its booster list is null.
            ReadyBoostersInfo = state?.Boosters?.Where(b => b.State == BuzzerBoosterStates.Ready.GetDescription()).OrderBy(b => b.TimeToEndMs).ToList();
            CompensationBoosterIds = state?.Boosters?.Where(b => b.State == BuzzerBoosterStates.Compensation.GetDescription()).Select(b => b.Id).ToList();

            // Raised even when the response was null and every field was cleared.
            ActiveBoosterStateChanged();
        }

        public void UpdateState(BuzzerBoosterGameStateDTO state)
        {
            // While locked, the new state is discarded and no event is raised.
            if (_updateWinStateLocked)
                return;

            CurrentWinState = state;
            WinStateChanged();
        }

        public void LockUpdateWinState()
        {
            _updateWinStateLocked = true;
        }

        public void UnlockUpdateWinState()
        {
            _updateWinStateLocked = false;
        }

        public async Task<BuzzerBoosterCollectResultResponse> ActivateBooster()
        {
            // After winning and while the win sequence is playing the currently active booster might expire
            // and change to compensation state (request from product). This means that the compensation state cannot be changed 
            // while the win sequence is playing and the user would have to wait until the win sequence if viewed. Then each new spin of the machine
            // will get the updated buzzer booster state (now compensation) and will overwrite the winning booster state. 
            // For this reason we lockdown the state after the win notification so that it is not overwritten in the spins that will follow.
            if (CurrentWinState == null)
            {
                // With no win state there is nothing to activate, so callers get null and no
                // request is sent.
                return null;
            }
            
            // The id comes from the spin's win state, not from ActiveBoosterInfo.
            return await _slotFeaturesApiService.ActivateBuzzerBooster(CurrentWinState.ActiveId).ConfigureAwait(false);
        }

        public async Task<BuzzerBoosterCollectResultResponse> CollectBuzzerBoosterCompensations()
        {
            // An active booster whose time has run out is added to the compensation ids and
            // collected with them. Example: a TimeToEnd of -5 s puts its id in the list. Each such
            // call appends the id again.
            if (ActiveBoosterInfo != null && TimeToEnd.TotalSeconds <= 0)
            {
                CompensationBoosterIds.Add(ActiveBoosterInfo?.Value.Id);
            }

            // Returns null without a request when there is nothing to collect.
            if (CompensationBoosterIds != null && CompensationBoosterIds.Any())
            {
                return await _slotFeaturesApiService.CollectBoosterCompensations(CompensationBoosterIds).ConfigureAwait(false);
            }

            return null;
        }

        /// <summary>
        /// Leaves the win-state lock and the tooltip flag unchanged, and raises no events.
        /// </summary>
        public void Reset()
        {
            CampaignInfo = null;
            ActiveBoosterInfo = null;
            ReadyBoostersInfo = null;
            CompensationBoosterIds = null;
            CurrentWinState = null;
        }
    }
}
