/*
 * Specializes CashInVegasManager for the Halloween feature by supplying its feature, bundle,
 * background refresh and server names, and reads Halloween tuning values from client properties
 * with defaults. Two methods turn a server time-to-end into a remaining TimeSpan measured from the
 * base class's UpdateTime. The tooltip methods share one check-and-set pattern: each builds a key
 * for the current challenge and returns true if its stored property already holds that key;
 * otherwise it saves the key and returns false. Only the latest key is kept per property, so each
 * tooltip shows once per challenge, and again if an older challenge comes back.
 */
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.CashInVegas.Services;
using Solrivex.FeaturePlugins.HeadlinePiggy;
using Solrivex.Network.Api.Cashinvegas;
using Solrivex.Network.Api.Cashinvegas.Dto;
using Solrivex.Network.Services;
using System;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.Halloween.Services
{
    public class HalloweenManager : CashInVegasManager, IHalloweenManager
    {
        /// <summary>
        /// Kept for the tooltip flags; the same instance is also passed to the base constructor.
        /// </summary>
        private readonly IStoredProperties _storedProperties;

        /// <summary>
        /// A 10-second margin cut from the mini game's time to end; the chip challenge uses 2000 ms
        /// instead.
        /// </summary>
        const int ErrorInMilliseconds = 10 * 1000;

        public HalloweenManager(CashinvegasApiService apiService,
            ISessionHolder sessionHolder,
            IClientProperties clientProperties,
            IUserInfoHolder userInfoHolder,
            ISlotApiWatcher slotApiWatcher,
            IDownloadableResourceManager downloadableResourceManager,
            IFlowCoordinator flowCoordinator,
            IFeaturePatchManager featurePatchManager,
            IStoredProperties storedProperties,
            AppPauseResumeAwareTimer timer,
            IAuthorizationHolder authorizationHolder) : base(apiService, sessionHolder, clientProperties, userInfoHolder, slotApiWatcher,
            downloadableResourceManager, flowCoordinator, featurePatchManager, storedProperties, timer, authorizationHolder)
        {
            _storedProperties = storedProperties;
        }

        /// <summary>
        /// These overrides give the base class the Halloween names and keys.
        /// </summary>
        protected override string FeatureName => "features.halloween.enabled";

        protected override string DownloadableBundleName => "Halloween";
        protected override string BackgroundRefreshActionName => "halloween.background_refresh_start";
        protected override string ServerFeatureName => "HALLOWEEN_HEADLINE";

        /// <summary>
        /// The defaults are 300, 10 and 5 seconds when the client properties are absent.
        /// </summary>
        public int ShowWarningTooltipChallengeInSeconds => _clientProperties.Get("halloween.showWarningTooltipChallengeBeforeEnd.seconds", 300);
        public int RegularDurationInSeconds => _clientProperties.Get("halloween.indicator.regularDurationInSeconds", 10);
        public int MiniGameDurationInSeconds => _clientProperties.Get("halloween.miniGameDurationInSeconds", 5);
        public DateTime MiniGameShownLastTime { get; set; }
        /// <summary>
        /// Not tied to a challenge: once "shown" is stored, it returns true for good.
        /// </summary>
        public async Task<bool> FirstTooltipIsShown()
        {
            // An absent property reads as an empty string, which never equals shown.
            var lastChallengeFirstTooltipShown = _storedProperties.GetClientProperty("halloween.lastChallengeFirstTooltipShownV1", string.Empty);
            var challengeFirstTooltipShown = lastChallengeFirstTooltipShown == "shown";

            if (challengeFirstTooltipShown)
                return true;

            await _storedProperties.SaveProperty("halloween.lastChallengeFirstTooltipShownV1", "shown")
                .ConfigureAwait(false);
            return false;
        }

        /// <summary>
        /// Example: a stored value of 2 with mapIndex 2 returns true. mapIndex 3 saves 3 and
        /// returns false, so a later call with 2 returns false again.
        /// </summary>
        public async Task<bool> HurryTooltipIsShown(int mapIndex)
        {
            var currentChallenge = mapIndex + "";
            var lastChallengeHurryTooltipShown =
                _storedProperties.GetClientProperty("halloween.lastChallengeHurryTooltipShownV1", string.Empty);
            var challengeHurryTooltipShown = lastChallengeHurryTooltipShown == currentChallenge;

            if (challengeHurryTooltipShown)
                return true;

            await _storedProperties.SaveProperty("halloween.lastChallengeHurryTooltipShownV1", currentChallenge)
                .ConfigureAwait(false);
            return false;
        }

        /// <summary>
        /// Same pattern as HurryTooltipIsShown with its own property, so the hurry and end tooltips
        /// for one map index are tracked separately.
        /// </summary>
        public async Task<bool> EndChallengeTooltipIsShown(int mapIndex)
        {
            var currentChallenge = mapIndex + "";
            var lastChallengeEndTooltipShown =
                _storedProperties.GetClientProperty("halloween.lastCasperChallengeEndTooltipShownV1", string.Empty);
            var challengeEndTooltipShown = lastChallengeEndTooltipShown == currentChallenge;

            if (challengeEndTooltipShown)
                return true;
            
            await _storedProperties.SaveProperty("halloween.lastCasperChallengeEndTooltipShownV1", currentChallenge)
                .ConfigureAwait(false);
            return false;
        }

        /// <summary>
        /// Example: MinigameTimeToEnd 65000 leaves 55000 ms, giving UpdateTime plus 55 s minus now.
        /// A null value or anything up to 10000 returns zero, and the result turns negative once
        /// DateTime.Now passes that point.
        /// </summary>
        public TimeSpan GetChallengeRemainTime(CashInVegasMiniGameDTO miniGame)
        {
            var timeToEnd = miniGame.MinigameTimeToEnd.GetValueOrDefault() - ErrorInMilliseconds;

            if (timeToEnd <= 0)
            {
                return TimeSpan.Zero;
            }

            return UpdateTime.AddMilliseconds(timeToEnd) - DateTime.Now;
        }

        /// <summary>
        /// Same computation with a 2000 ms margin: a TimeToEnd of 1500, or null, returns zero.
        /// </summary>
        public TimeSpan GetChipChallengeTimeToEnd(CashInVegasChipChallengeDTO challenge)
        {
            var timeToEnd = challenge.TimeToEnd.GetValueOrDefault() - 2000;

            if (timeToEnd <= 0)
            {
                return TimeSpan.Zero;
            }

            return UpdateTime.AddMilliseconds(timeToEnd) - DateTime.Now;
        }

        public DateTime ChipChallengeShownLastTime { get; set; }
        public bool IsFeatureOpened { get; set; }
        public bool UseChipsInProgress { get; set; }
        /// <summary>
        /// The key is campaign.mapIndex.ceil(ChallengeEnd): CampaignId 7, MapIndex 3 and
        /// ChallengeEnd 4.2 give 7.3.5. Missing values count as 0.
        /// </summary>
        public async Task<bool> ChallengeEndTooltipIsShown(CashInVegasChipChallengeDTO challenge)
        {
            var challengeMapIndex = challenge.MapIndex.GetValueOrDefault();
            var challengeStepIndex = Math.Ceiling(challenge.ChallengeEnd.GetValueOrDefault());
            var currentChallengeStep = $"{State.CampaignId}.{challengeMapIndex}.{challengeStepIndex}";
            var lastChallengeEndTooltipShown =
                _storedProperties.GetClientProperty("halloween.lastChallengeEndTooltipShown", string.Empty);
            var challengeEndTooltipShown = lastChallengeEndTooltipShown == currentChallengeStep;

            if (challengeEndTooltipShown)
                return true;

            await _storedProperties
                .SaveProperty("halloween.lastChallengeEndTooltipShown", currentChallengeStep)
                .ConfigureAwait(false);
            return false;
        }

        /// <summary>
        /// Unlike ChallengeEndTooltipIsShown, the middle part is ceil(ChallengeStart) instead of
        /// MapIndex: start 2.1 and end 4 in campaign 7 give 7.3.4.
        /// </summary>
        public async Task<bool> ChallengeKeepTrackTooltipIsShown(CashInVegasChipChallengeDTO challenge)
        {
            var challengeMapIndex = Math.Ceiling(challenge.ChallengeStart.GetValueOrDefault());
            var challengeStepIndex = Math.Ceiling(challenge.ChallengeEnd.GetValueOrDefault());
            var currentChallengeStep = $"{State.CampaignId}.{challengeMapIndex}.{challengeStepIndex}";
            var keepTrackTooltipShown =
                _storedProperties.GetClientProperty("halloween.keepTrackTooltipShown", string.Empty);
            var challengeTooltipShown = keepTrackTooltipShown == currentChallengeStep;

            if (challengeTooltipShown)
                return true;

            await _storedProperties.SaveProperty("halloween.keepTrackTooltipShown", currentChallengeStep)
                .ConfigureAwait(false);
            return false;
        }

        /// <summary>
        /// Same key as the keep-track tooltip but its own property, so each warning is recorded
        /// independently per challenge.
        /// </summary>
        public async Task<bool> ChallengeFirstWarningTooltipIsShown(CashInVegasChipChallengeDTO challenge)
        {
            var challengeMapIndex = Math.Ceiling(challenge.ChallengeStart.GetValueOrDefault());
            var challengeStepIndex = Math.Ceiling(challenge.ChallengeEnd.GetValueOrDefault());
            var currentChallengeStep = $"{State.CampaignId}.{challengeMapIndex}.{challengeStepIndex}";
            var firstWarningTooltipShown =
                _storedProperties.GetClientProperty("halloween.firstWarningTooltipShown",
                    string.Empty);
            var challengeWarningTooltipShown = firstWarningTooltipShown == currentChallengeStep;

            if (challengeWarningTooltipShown)
                return true;

            await _storedProperties.SaveProperty("halloween.firstWarningTooltipShown",
                currentChallengeStep).ConfigureAwait(false);
            return false;
        }

        /// <summary>
        /// Mirrors the first warning with a separate property, so both warnings can be shown for
        /// the same challenge.
        /// </summary>
        public async Task<bool> ChallengeSecondWarningTooltipIsShown(CashInVegasChipChallengeDTO challenge)
        {
            var challengeMapIndex = Math.Ceiling(challenge.ChallengeStart.GetValueOrDefault());
            var challengeStepIndex = Math.Ceiling(challenge.ChallengeEnd.GetValueOrDefault());
            var currentChallengeStep = $"{State.CampaignId}.{challengeMapIndex}.{challengeStepIndex}";
            var secondWarningTooltipShown =
                _storedProperties.GetClientProperty("halloween.secondWarningTooltipShown",
                    string.Empty);
            var challengeWarningTooltipShown = secondWarningTooltipShown == currentChallengeStep;

            if (challengeWarningTooltipShown)
                return true;

            await _storedProperties.SaveProperty("halloween.secondWarningTooltipShown",
                currentChallengeStep).ConfigureAwait(false);
            return false;
        }
    }
}
