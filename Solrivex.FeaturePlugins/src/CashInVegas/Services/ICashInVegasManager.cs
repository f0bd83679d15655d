/*
 * Declares the contract for the CashInVegas chip service. It exposes remaining time, state, chip
 * counts, bet chances and timing settings, plus async calls that take a ChipType, restart the
 * challenge, collect daily or piggy chips and refresh bet chances. It extends
 * IHeadlineManagerWithPiggy and IRefreshService, so any implementation meets both contracts.
 * ChipReceived and InfoUpdated notify callers. The settable flags record whether the feature is
 * open, whether chip use is under way and whether the current round has spins.
 */
namespace Solrivex.FeaturePlugins.CashInVegas.Services {
	public interface ICashInVegasManager : Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces.IHeadlineManagerWithPiggy, Solrivex.Features.Common.IRefreshService {
		System.TimeSpan TimeToEnd { get; }
		Solrivex.Network.Api.Cashinvegas.Dto.CashInVegasStateDTO State { get; }
		bool Enabled { get; }
		int ChipCount { get; }
		/// <summary>
		/// Keyed by double with string values, the same dictionary shape that
		/// RefreshBetChancesForChips returns.
		/// </summary>
		System.Collections.Generic.Dictionary<double,string> BetChances { get; }
		double Qb { get; }
		int HighlightWheelEverySeconds { get; }
		int GetChipCount(Solrivex.FeaturePlugins.CashInVegas.ChipType type);
		/// <summary>
		/// Returns the plain progress result, the same type UpdateUser takes; ProgressWithState
		/// returns a result type that also carries state.
		/// </summary>
		System.Threading.Tasks.Task<Solrivex.Network.Api.Cashinvegas.Dto.CashInVegasProgressResultDTO> UseChips(Solrivex.FeaturePlugins.CashInVegas.ChipType chip);
		System.Threading.Tasks.Task<Solrivex.Network.Api.Cashinvegas.Dto.CashInVegasProgressResultWithStateDTO> ProgressWithState(Solrivex.FeaturePlugins.CashInVegas.ChipType chip);
		System.Threading.Tasks.Task<Solrivex.Network.Api.Cashinvegas.Dto.CashInVegasStateDTO> RestartChallenge();
		System.Threading.Tasks.Task UpdateUser(Solrivex.Network.Api.Cashinvegas.Dto.CashInVegasProgressResultDTO result);
		System.Threading.Tasks.Task<string> CollectDailyChips();
		void CollectPiggyChips(System.Collections.Generic.Dictionary<string,int> piggyChips);
		event System.Action<Solrivex.FeaturePlugins.CashInVegas.Services.ChipReceivedArgs> ChipReceived;
		event System.Action<bool> InfoUpdated;
		System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<double,string>> RefreshBetChancesForChips();
		bool HasSpinsInCurrentRound { get; set; }
		System.Collections.Generic.List<string> SessionMachines { get; }
		/// <summary>
		/// Takes the chip type as a string, unlike GetChipCount and UseChips, which take ChipType.
		/// </summary>
		bool ProcessNewChips(string chipType, int amount, Solrivex.Network.Api.Slots.Dto.HeadlinePiggyBankUpdateInfoDTO piggyUpdate);
		System.TimeSpan GetChipChallengeTimeToEnd(Solrivex.Network.Api.Cashinvegas.Dto.CashInVegasChipChallengeDTO challenge);
		System.DateTime ChipChallengeShownLastTime { get; set; }
		bool IsFeatureOpened { get; set; }
		bool UseChipsInProgress { get; set; }
		/// <summary>
		/// Each of these four checks takes one chip challenge and answers asynchronously with a
		/// bool.
		/// </summary>
		System.Threading.Tasks.Task<bool> ChallengeEndTooltipIsShown(Solrivex.Network.Api.Cashinvegas.Dto.CashInVegasChipChallengeDTO challenge);
		System.Threading.Tasks.Task<bool> ChallengeKeepTrackTooltipIsShown(Solrivex.Network.Api.Cashinvegas.Dto.CashInVegasChipChallengeDTO challenge);
		System.Threading.Tasks.Task<bool> ChallengeFirstWarningTooltipIsShown(Solrivex.Network.Api.Cashinvegas.Dto.CashInVegasChipChallengeDTO challenge);
		System.Threading.Tasks.Task<bool> ChallengeSecondWarningTooltipIsShown(Solrivex.Network.Api.Cashinvegas.Dto.CashInVegasChipChallengeDTO challenge);
	}
}
