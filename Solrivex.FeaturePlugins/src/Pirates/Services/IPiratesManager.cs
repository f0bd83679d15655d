/*
 * Contract for Pirates feature state and actions. It exposes read-only settings and timers, and
 * flags that callers set, such as IsBattling, BetDisabled and IsTutorial. Its asynchronous attack,
 * chest and wheel actions return reward state, and it raises events for progress, battle start and
 * feature end. It also takes on the refresh and headline piggy contracts.
 */
using System;
using System.Threading.Tasks;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Pirates.Dto;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.FeaturePlugins.Pirates.Services
{
	public interface IPiratesManager : IRefreshService, IHeadlineManagerWithPiggy {
		int MapsCount { get; }
		bool Enabled { get; }
		bool FeatureCheckerEnabled { get; }
		bool ShowTimer { get; }
		bool IsBattling { get; set; }
		bool BetDisabled { get; set; }
		bool IsTutorial { get; set; }
		PiratesStateDTO State { get;}
		TimeSpan TimeToEnd { get; }
		DateTime UpdateTime { get; }
		DateTime TreasureShownLastTime { get; set; }
		/// <summary>
		/// These durations are whole seconds as int, while TimeToEnd and GetTreasureChestTimeToEnd
		/// give TimeSpan values.
		/// </summary>
		int ShowWarningTooltipTreasureChestInSeconds { get; }
		int RegularDurationInSeconds { get; }
		int TreasureDurationInSeconds { get; }
		bool ProcessProgress(int cannonBalls);
      	Task UpdateQB();
      	Task<PiratesRewardStateDTO> Attack();
		Task StartNextCycle();
		Task CollectDailyBonus ();
		Task<PiratesRewardStateDTO> OpenDrowningChest();
		Task<PiratesRewardStateDTO> PlayLighthouseWheel();
	    TimeSpan GetTreasureChestTimeToEnd(PiratesDrowningChestStateDTO treasureChest);
	    /// <summary>
	    /// Both tooltip checks are asynchronous and take a map index together with the chest state.
	    /// </summary>
	    Task<bool> BlimeyTooltipIsShown(int mapIndex, PiratesDrowningChestStateDTO treasureChest);
	    Task<bool> BelayTooltipIsShown(int mapIndex, PiratesDrowningChestStateDTO treasureChest);
		event Action<bool> ProgressUpdate;
		event Action<CannonballsReceivedArgs> SpinProgressUpdate;
		event Action EndFeature;
		event Action BattleStarted;
	}
}
