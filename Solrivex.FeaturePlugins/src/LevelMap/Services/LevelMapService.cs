/*
 * Keeps the player's level map. It is fetched whole by Refresh and patched between fetches by
 * OnLevelUp, which receives spin results through a slot listener registered in the constructor.
 * Refresh, OnLevelUp and GetAndClearLastLevelUpEvent share one lock around state changes.
 * InitializationTask completes after the first Refresh attempt, whether that attempt succeeded,
 * failed or found the map disabled. A challenge's time left is worked out from its server-given
 * milliseconds counted from UpdateTime. A timer uses that time left to raise the elapsing and
 * elapsed events. The shown and rewarded levels and the last reported elapsed challenge are saved
 * in stored properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.LevelMap;
using Solrivex.Network.Api.LevelMap.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Services;
using MetroLog;

namespace Solrivex.FeaturePlugins.LevelMap.Services
{
    /// <summary>
    /// Holds the player's level map: the steps from the start level to the end level, the prizes
    /// on the big steps and the level challenges. Level-ups arrive with spin results; the levels
    /// last shown and last rewarded are kept in the stored properties.
    /// </summary>
    public class LevelMapService : ILevelMapService, IFeatureUnlockLevels, IDisposable
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<LevelMapService>();

        private readonly LevelMapApiService _apiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IStoredProperties _storedProperties;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly AppPauseResumeAwareTimer _timer;
        private readonly LevelMapSlotListener _slotListener;
        /// <summary>
        /// Completed with TrySetResult in Refresh's finally block, so repeated refreshes do not
        /// throw and waiters resume even when the fetch failed.
        /// </summary>
        private readonly TaskCompletionSource<bool> _initialized = new TaskCompletionSource<bool>();
        /// <summary>
        /// Guards State, UpdateTime and the pending level-up event, because Refresh and OnLevelUp
        /// can both replace or patch them.
        /// </summary>
        private readonly object _syncLock = new object();
        /// <summary>
        /// These hold the challenges for which each event was last raised. They are compared by
        /// reference, so each event is raised once per challenge object.
        /// </summary>
        private LevelMapChallengeDTO _elapsingNotified;
        private LevelMapChallengeDTO _elapsedNotified;

        /// <summary>
        /// The warning before a challenge runs out is raised this long before its end.
        /// </summary>
        private static readonly TimeSpan ElapsingWarning = TimeSpan.FromMinutes(5);

        /// <summary>
        /// Starting with empty delegates lets the timer raise the events without a null check.
        /// </summary>
        public event Action ChallengeElapsing = () => { };
        public event Action ChallengeElapsed = () => { };

        public LevelMapService(LevelMapApiService apiService, ISessionHolder sessionHolder, IClientProperties clientProperties,
            IStoredProperties storedProperties, IUserInfoHolder userInfoHolder, ISlotApiWatcher slotApiWatcher, AppPauseResumeAwareTimer timer)
        {
            _apiService = apiService;
            _sessionHolder = sessionHolder;
            _clientProperties = clientProperties;
            _storedProperties = storedProperties;
            _userInfoHolder = userInfoHolder;
            _slotApiWatcher = slotApiWatcher;
            _timer = timer;

            // The listener and the timer both call back into this service; Dispose stops the timer
            // and unregisters the listener.
            _slotListener = new LevelMapSlotListener(this);
            _slotApiWatcher.RegisterListener(_slotListener);
            _timer.Setup(1000, 1000, OnTimerElapsed, true);
        }

        public bool Enabled => _clientProperties.Get(LevelMapConstants.ClientProperties.Enabled, false);

        public LevelMapStateDTO State { get; private set; }

        public DateTime UpdateTime { get; private set; }

        public LevelMapSpinResultDTO LastLevelUpEvent { get; private set; }

        public LevelMapChallengeDTO FinishedChallenge { get; private set; }

        public LevelMapChallengeDTO StartedChallenge { get; private set; }

        public int EndLevel => State?.EndLevel ?? 0;

        /// <summary>
        /// Needs the feature switched on and at least one step in the loaded state.
        /// </summary>
        public bool HasActiveMap => Enabled && State?.Steps != null && State.Steps.Count > 0;

        /// <summary>
        /// Both stored levels read as 0 until first saved.
        /// </summary>
        public int LastRewardedLevel => _storedProperties.GetClientProperty(LevelMapConstants.StoredProperties.LastRewardedLevel, 0);

        public int LastDisplayedLevel => _storedProperties.GetClientProperty(LevelMapConstants.StoredProperties.LastDisplayedLevel, 0);

        public bool IsNextBigLevelTooltipShown => _clientProperties.Get(LevelMapConstants.ClientProperties.IsNextBigLevelTooltipShown, false);

        public Task InitializationTask => _initialized.Task;

        /// <summary>
        /// Prefers the level from user info, then the map's current level, then 0.
        /// </summary>
        private int UserLevel => _userInfoHolder.User?.Level ?? State?.CurrentLevel ?? 0;

        /// <summary>
        /// The first challenge the player runs that is neither finished nor out of time.
        /// </summary>
        public LevelMapChallengeDTO ActiveChallenge =>
            State?.StartedChallenges?.FirstOrDefault(c => c.Finished != true && GetTimeToChallengeEnd(c, UpdateTime) > TimeSpan.Zero);

        public TimeSpan TimeToChallengeEnd => ActiveChallenge == null ? TimeSpan.Zero : GetTimeToChallengeEnd(ActiveChallenge, UpdateTime);

        /// <summary>
        /// The server's milliseconds were counted from updateTime, so the time since then is
        /// subtracted. For example, a value of 600000 received four minutes ago leaves six minutes.
        /// A null challenge, a null value or a past end all give zero.
        /// </summary>
        public TimeSpan GetTimeToChallengeEnd(LevelMapChallengeDTO challenge, DateTime updateTime)
        {
            if (challenge?.TimeToEndMs == null)
                return TimeSpan.Zero;
            var left = updateTime.AddMilliseconds(challenge.TimeToEndMs.Value) - DateTime.Now;
            return left > TimeSpan.Zero ? left : TimeSpan.Zero;
        }

        public async Task Refresh()
        {
            try
            {
                // A disabled map drops any old state; the finally block still completes
                // initialization.
                if (!Enabled)
                {
                    State = null;
                    return;
                }

                var state = await _apiService.GetCurrentState(new BaseRequest { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);
                // State and UpdateTime change together, so challenge times are measured from the
                // moment this state was fetched.
                lock (_syncLock)
                {
                    State = state;
                    UpdateTime = DateTime.Now;
                }
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException)
            {
                // Server and parse errors are only logged and keep the previous state. A missing
                // connection is ignored silently. Any other exception propagates after the finally
                // block runs.
                Log.Error("Error on refresh level map state", e);
            }
            finally
            {
                _initialized.TrySetResult(true);
            }
        }

        /// <summary>
        /// A level-up from a spin: its rewarded steps wait for the reward popup, and its started
        /// and finished challenges update the map's challenge list.
        /// </summary>
        public void OnLevelUp(LevelMapSpinResultDTO levelUpEvent)
        {
            lock (_syncLock)
            {
                // Kept until GetAndClearLastLevelUpEvent takes it; the reward checks below read
                // it.
                LastLevelUpEvent = levelUpEvent;
                // Only the first finished and first started challenge of an event are kept. An
                // event without any keeps the earlier pending one, so it is not lost before
                // GetAndClear is called.
                FinishedChallenge = levelUpEvent.FinishedChallenges?.FirstOrDefault() ?? FinishedChallenge;
                StartedChallenge = levelUpEvent.StartedChallenges?.FirstOrDefault() ?? StartedChallenge;

                // Without a loaded state only the pending values above are recorded.
                if (State == null)
                    return;

                // A null list is replaced so that finished challenges can be removed and new ones
                // added. Finished ones are matched by their start and end levels, not by
                // reference.
                var challenges = State.StartedChallenges ?? new List<LevelMapChallengeDTO>();
                if (levelUpEvent.FinishedChallenges != null)
                    challenges.RemoveAll(c => levelUpEvent.FinishedChallenges.Any(f => f.StartLevel == c.StartLevel && f.EndLevel == c.EndLevel));
                if (levelUpEvent.StartedChallenges != null)
                    challenges.AddRange(levelUpEvent.StartedChallenges);
                State.StartedChallenges = challenges;

                // Takes the highest step level in the event; no steps gives 0. For example, steps
                // 12 and 15 against a current level of 11 set it to 15. The current level is only
                // ever raised.
                var reached = levelUpEvent.Steps?.Select(s => s.Level).DefaultIfEmpty(0).Max() ?? 0;
                if (reached > (State.CurrentLevel ?? 0))
                    State.CurrentLevel = reached;
                UpdateTime = DateTime.Now;
            }
        }

        /// <summary>
        /// Takes and clears under the lock, so each level-up event is handed out once.
        /// </summary>
        public LevelMapSpinResultDTO GetAndClearLastLevelUpEvent()
        {
            lock (_syncLock)
            {
                var levelUpEvent = LastLevelUpEvent;
                LastLevelUpEvent = null;
                return levelUpEvent;
            }
        }

        /// <summary>
        /// Returns the pending challenge and clears it, so the next call returns null until another
        /// level-up sets one.
        /// </summary>
        public LevelMapChallengeDTO GetAndClearFinishedChallenge()
        {
            var challenge = FinishedChallenge;
            FinishedChallenge = null;
            return challenge;
        }

        public LevelMapChallengeDTO GetAndClearStartedChallenge()
        {
            var challenge = StartedChallenge;
            StartedChallenge = null;
            return challenge;
        }

        /// <summary>
        /// True only when the pending level-up has at least one step left after invisible gifts are
        /// filtered out; with no pending event it is false.
        /// </summary>
        public bool NeedRewardPopup() => LastLevelUpEvent?.Steps?.WithoutInvisibleGifts().Any() == true;

        /// <summary>
        /// True when any gift of the pending level-up names a currency or a feature.
        /// </summary>
        public bool NeedFeatureRefreshAfterLevelUp() =>
            LastLevelUpEvent?.Steps?.Any(s => s.Gifts != null && s.Gifts.Any(g => g.Currency != null || g.Feature != null)) == true;

        public bool NeedLevelUpNotificationAfterRewardPopup() =>
            LastLevelUpEvent?.Steps?.Any(s => s.Gifts != null && s.Gifts.Any(g => g.NeedLevelUpNotificationAfterRewardPopup())) == true;

        /// <summary>
        /// Big steps are the ones with a prize a player can see.
        /// </summary>
        public List<LevelMapStepDTO> GetBigStepsFilteringInvisiblePrizes()
        {
            // Sorted by level; gives an empty list when there is no state or no steps.
            return State?.Steps?
                .Where(step => step.Gifts != null && step.Gifts.Any(gift => !gift.IsInvisibleGift()))
                .OrderBy(step => step.Level)
                .ToList() ?? new List<LevelMapStepDTO>();
        }

        public LevelMapStepDTO GetBigStepBefore(int userLevel)
        {
            // Strictly below, so a big step on the given level itself is not counted.
            return GetBigStepsFilteringInvisiblePrizes().LastOrDefault(step => step.Level < userLevel);
        }

        public LevelMapPositionInfo GetLevelMapPositionInfo()
        {
            var userLevel = UserLevel;
            // Passing userLevel + 1 counts a big step on the player's own level as passed. Without
            // one, the map start is used, then the player's level. With big steps 10 and 20 and
            // the player at 15, last is 10, next is 20 and progress is 0.25.
            var lastBigStepLevel = GetBigStepBefore(userLevel + 1)?.Level ?? State?.StartLevel ?? userLevel;
            var nextBigStep = GetBigStepsFilteringInvisiblePrizes().FirstOrDefault(step => step.Level > userLevel);
            // Past the last big step, progress runs toward the map's end level.
            var nextBigStepLevel = nextBigStep?.Level ?? EndLevel;
            var challenge = ActiveChallenge;

            // Challenge progress is 0 when no challenge is active.
            return new LevelMapPositionInfo(userLevel, lastBigStepLevel, nextBigStepLevel,
                Progress(userLevel, lastBigStepLevel, nextBigStepLevel),
                nextBigStep, challenge,
                challenge == null ? 0 : Progress(userLevel, challenge.StartLevel, challenge.EndLevel));
        }

        /// <summary>
        /// The share of the way from one level to another, from 0 to 1.
        /// </summary>
        internal static double Progress(int level, int fromLevel, int toLevel)
        {
            // An empty or reversed range would divide by zero or go negative, so it counts as 1
            // once reached and 0 before.
            if (toLevel <= fromLevel)
                return level >= toLevel ? 1 : 0;
            // Clamped to 0..1. For example, level 15 from 10 to 30 gives 5/20 = 0.25; a level
            // below the start gives 0 and one past the end gives 1.
            return Math.Max(0, Math.Min(1, (double)(level - fromLevel) / (toLevel - fromLevel)));
        }

        /// <summary>
        /// Levels are saved as strings and read back as numbers by the stored-property getters.
        /// </summary>
        public Task UpdateLastDisplayedLevel(int level) =>
            _storedProperties.SaveProperty(LevelMapConstants.StoredProperties.LastDisplayedLevel, level.ToString());

        public Task UpdateLastRewardedLevel(int level) =>
            _storedProperties.SaveProperty(LevelMapConstants.StoredProperties.LastRewardedLevel, level.ToString());

        /// <summary>
        /// A new map, or the test switch, starts the shown and rewarded levels again from the
        /// map's start.
        /// </summary>
        public void CheckLastSeenLevelState()
        {
            // State is read once, so both checks use the same map even if a refresh replaces it.
            var state = State;
            if (state == null)
                return;

            var startLevel = state.StartLevel ?? 0;
            // Resets when the test switch is set or when the shown level lies outside the map. For
            // a map from 30 to 50, a stored 20 or 60 resets both levels to 30. A never-saved 0
            // resets whenever the map starts above 0.
            if (_clientProperties.Get(LevelMapConstants.ClientProperties.Test.ResetOnEveryLaunch, false)
                || LastDisplayedLevel < startLevel || LastDisplayedLevel > EndLevel)
            {
                // The saves are not awaited, so the method returns before they finish.
                _ = UpdateLastDisplayedLevel(startLevel);
                _ = UpdateLastRewardedLevel(startLevel);
            }
        }

        /// <summary>
        /// Start and end level identify a challenge across refreshes, since the objects are
        /// replaced.
        /// </summary>
        private static string ChallengeKey(LevelMapChallengeDTO challenge) => $"{challenge.StartLevel}.{challenge.EndLevel}";

        /// <summary>
        /// A challenge that ran out unfinished and has not been told to the player yet.
        /// </summary>
        public LevelMapChallengeDTO GetElapsedChallengeToNotify()
        {
            var notified = _storedProperties.GetClientProperty(LevelMapConstants.StoredProperties.LastNotifiedElapsedChallenge, string.Empty);
            // Picks the first unfinished challenge with no time left that was not the last one
            // reported. A challenge without an end time also counts as having no time left.
            return State?.StartedChallenges?.FirstOrDefault(c => c.Finished != true
                && GetTimeToChallengeEnd(c, UpdateTime) <= TimeSpan.Zero
                && ChallengeKey(c) != notified);
        }

        public async Task UpdateLastNotifiedElapsedChallenge()
        {
            // Saving its key makes GetElapsedChallengeToNotify skip this challenge afterwards.
            var challenge = GetElapsedChallengeToNotify();
            if (challenge != null)
                await _storedProperties.SaveProperty(LevelMapConstants.StoredProperties.LastNotifiedElapsedChallenge, ChallengeKey(challenge)).ConfigureAwait(false);
        }

        private Task OnTimerElapsed()
        {
            // Only the first unfinished challenge with an end time is watched.
            var challenge = State?.StartedChallenges?.FirstOrDefault(c => c.Finished != true && c.TimeToEndMs != null);
            if (challenge == null)
                return Task.CompletedTask;

            var left = GetTimeToChallengeEnd(challenge, UpdateTime);
            // Elapsed is raised once when time runs out. Elapsing is raised once when under five
            // minutes remain. For example, at three minutes left elapsing fires, and at zero
            // elapsed fires.
            if (left <= TimeSpan.Zero && _elapsedNotified != challenge)
            {
                _elapsedNotified = challenge;
                ChallengeElapsed();
            }
            else if (left > TimeSpan.Zero && left < ElapsingWarning && _elapsingNotified != challenge)
            {
                _elapsingNotified = challenge;
                ChallengeElapsing();
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// The level of the map step whose gift opens the feature, or 0 when the map does not
        /// open it.
        /// </summary>
        public int GetUnlockLevel(string featureName)
        {
            // The lowest level whose gift names the feature; 0 when no step opens it or no state
            // is loaded.
            return State?.Steps?
                .Where(step => step.Gifts != null && step.Gifts.Any(g => g.Feature == featureName))
                .Select(step => step.Level)
                .DefaultIfEmpty(0)
                .Min() ?? 0;
        }

        public bool IsFeatureLocked(string featureName)
        {
            var unlockLevel = GetUnlockLevel(featureName);
            // A feature the map does not open (level 0) is never locked here; otherwise it stays
            // locked until the player reaches its level.
            return unlockLevel > 0 && UserLevel < unlockLevel;
        }

        public void Dispose()
        {
            // Stops the callbacks set up in the constructor.
            _timer.Stop();
            _slotApiWatcher.UnregisterListener(_slotListener);
        }
    }
}
