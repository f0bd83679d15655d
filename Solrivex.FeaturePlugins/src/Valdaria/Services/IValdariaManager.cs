/*
 * Valdaria manager contract with an enabled flag, a state response and the time to end. It has
 * refresh, ball draw and next-cycle calls, and events for progress, state updates and the
 * feature's end.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Network.Api.ValdaRia.Dto;

namespace Solrivex.FeaturePlugins.Valdaria.Services
{
	public interface IValdariaManager
	{
		bool Enabled { get; }
		ValdaRiaStateResponse State { get; }
		Task Refresh();
		Task<ValdaRiaDrawBallsResponse> DrawBalls();
		Task<ValdaRiaStateResponse> StartNextCycle();
		TimeSpan TimeToEnd { get; }
		event Action<double, int> ProgressUpdate;
		event Action StateUpdated;
		event Action EndValdaria;
		Task<bool> RefreshDraws();
	}
}
