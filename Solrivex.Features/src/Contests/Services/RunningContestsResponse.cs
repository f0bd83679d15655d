/*
 * Result wrappers for joining a group contest and for the all-contests and by-machine running
 * contest queries.
 */
using Solrivex.Network.Api.Contests.Dto;

namespace Solrivex.Features.Contests.Services
{
	public class JoinGroupContestResponse : ContestResponse
	{
		/// <summary>
		/// Details of the joined contest, taken from the service's join response.
		/// </summary>
		public DetailedContestInfoDTO Result { get; private set; }

		public JoinGroupContestResponse(ContestRequest request, Solrivex.Network.Api.Contests.Dto.JoinGroupContestResponse response)
			: base(request)
		{
			// A null service response leaves Result null instead of throwing.
			if (response != null)
			{
				Result = response.Contest;
			}
		}
	}

	public class RunningContestsResponse : ContestResponse
	{
		public GetRunningContestsResponse Result { get; private set; }

		public RunningContestsResponse(RunningContestsRequest request, GetRunningContestsResponse result)
			: base(request)
		{
			Result = result;
		}
	}

	public class RunningContestsByMachineResponse : ContestResponse
	{
		public GetRunningContestsByMachineResponse Result { get; private set; }

		public RunningContestsByMachineResponse(RunningContestByMachineRequest request, GetRunningContestsByMachineResponse result)
			: base(request)
		{
			Result = result;
		}
	}
}
