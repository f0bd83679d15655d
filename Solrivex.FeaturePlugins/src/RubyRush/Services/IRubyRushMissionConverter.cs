/*
 * Turns a mission into description and state text, and says whether it may show in free spins on a
 * given machine.
 */
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.RubyRush.Services
{
	public interface IRubyRushMissionConverter
	{
		string GetMissionDescription(MissionDTO mission);
		string GetMissionState(MissionDTO mission);
		bool CanBeShownInFreeSpins(MissionDTO mission, string currentMachineId);
	}
}
