/*
 * Declares the fantastic race manager, an IRefreshService with state, envelope counts, bet
 * chances, timing settings and challenge tooltip checks. It parallels ICashInVegasManager with
 * envelopes in place of chips: GetEnvelopeCount, Progress, RefreshBetChancesForEnvelopes and
 * ProcessNewEnvelopes take the place of the chip calls. EnvelopeReceived, ProgressUpdate and
 * EndFeature notify callers.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Network.Api.Fanrace.Dto;

namespace Solrivex.FeaturePlugins.FantasticRace.Services {
    public interface IFantasticRaceManager : Solrivex.Features.Common.IRefreshService {
        bool Enabled { get; }
        bool FeatureCheckerEnabled { get; }
        FantasticRaceStateDTO State { get; }
        int EnvelopesCount { get; }
        Dictionary<double, string> BetChances { get; }
        double Qb { get; }
        TimeSpan TimeToEnd { get; }
        int GetEnvelopeCount(EnvelopeType type);
        Task<string> CollectDailyBonus();
        Task<FantasticRaceProgressResultDTO> Progress(EnvelopeType envelopeType);
        Task<Dictionary<double, string>> RefreshBetChancesForEnvelopes();
        Task StartNextCycle();
        event Action<EnvelopeReceivedArgs> EnvelopeReceived;
        event Action ProgressUpdate;
        event Action EndFeature;
        List<string> SessionMachines { get; }
        List<Continent> Continents { get; }
        bool ShowTimer { get; }
        int EndingToastSecondsBeforeEnd { get; }
        /// <summary>
        /// The only timing setting here with a setter, so callers can change the interval at run
        /// time.
        /// </summary>
        int AnimateEnvelopeEverySeconds { get; set; }
        int TutorialStepDuration { get; }
        /// <summary>
        /// Takes the envelope type as a string, while GetEnvelopeCount and Progress take
        /// EnvelopeType.
        /// </summary>
        bool ProcessNewEnvelopes(string envelopeType, int amount, Solrivex.Network.Api.Slots.Dto.HeadlinePiggyBankUpdateInfoDTO piggyUpdate);
        bool UseEnvelopesInProgress { get; set; }
        DateTime ChallengeShownLastTime { get; set; }
        /// <summary>
        /// Time to end is asked for each WormHoleDTO challenge, separately from the feature-wide
        /// TimeToEnd.
        /// </summary>
        TimeSpan GetChallengeTimeToEnd(WormHoleDTO challenge);
        /// <summary>
        /// Two tooltip checks here, each taking one challenge and answering asynchronously with a
        /// bool.
        /// </summary>
        Task<bool> ChallengeEndTooltipIsShown(WormHoleDTO challenge);
        Task<bool> ChallengeWarningTooltipIsShown(WormHoleDTO challenge);
        bool IsFeatureOpened { get; set; }
    }
}
