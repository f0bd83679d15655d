/*
 * Contract for Plinko state and actions: refresh, drop balls manually or automatically, check
 * whether a round reward is due and claim it, and add balls. It raises update, balls-received and
 * end events.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Network.Api.Plinko.Dto;

namespace Solrivex.FeaturePlugins.Plinko.Services
{
	public interface IPlinkoService
	{
		Task Refresh();
		bool FeatureEnabled { get; }
		bool Enabled { get; }
		PlinkoStateDTO State { get; }
		TimeSpan TimeToEnd {get;}
		event Action InfoUpdated;
		event Action<int> BallsReceived;
		event Action EndFeature;

		Task<PlinkoDropBallDTO> DropBalls(bool autoDrop);

		bool RewardNeeded();

		Task<PlinkoRewardRoundDTO> RewardRound();

		Task<bool> AddBalls(int addedBallsCount);
	}
}
