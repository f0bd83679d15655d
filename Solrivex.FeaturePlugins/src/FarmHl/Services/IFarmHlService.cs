/*
 * Contract for the farm service. It exposes feature flags, the current state DTO, and time spans
 * to the week end and campaign end. It offers async calls that return updated state or reward
 * DTOs, and events that announce info updates and received cash.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Network.Api.Farm.Dto;

namespace Solrivex.FeaturePlugins.FarmHl.Services
{
	public interface IFarmHlService
	{
		bool FeatureEnabled { get; }
		FarmOfFunStateDTO State { get; }

		DateTime WeekEndTime { get;}
		TimeSpan TimeToWeekEnd { get; }
		TimeSpan TimeToEnd { get; }
		TimeSpan CampaignDuration { get; }
		bool Enabled { get; }
		Task Refresh();
		Task<FarmOfFunStateDTO> PassStage(int cropId);
		Task<FarmOfFunRewardDTO> RewardGrandPrize();
		Task<FarmOfFunRewardDTO> RewardCrop(int cropId);
		event Action InfoUpdated;
		event Action<double> CashReceived;
		FarmOfFunStateDTO GetState();
		Task CollectDailyCash();
		Task<bool> UpdateProgress(int? cashAmount);
		bool NeedShowTutorial { get; }
		Task SetTutorialShown();
	}
}
