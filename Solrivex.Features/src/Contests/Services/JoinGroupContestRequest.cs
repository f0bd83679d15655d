/*
 * Joins one group contest through the service and keeps the response it built, so callers can tell
 * whether the join has already run.
 */
using System.Threading.Tasks;
using Solrivex.Features.Contests.Network;

namespace Solrivex.Features.Contests.Services
{
	public class JoinGroupContestRequest : ContestRequest
	{
		private readonly long _contestId;

		/// <summary>
		/// Stays null until an Execute call completes, which is what NeedUpdate reports.
		/// </summary>
		private JoinGroupContestResponse _response;

		public JoinGroupContestRequest(long contestId)
		{
			_contestId = contestId;
		}

		public override async Task<ContestResponse> Execute(IContestService contestService)
		{
			Solrivex.Network.Api.Contests.Dto.JoinGroupContestResponse result =
				await contestService.JoinGroupContest(_contestId).ConfigureAwait(continueOnCapturedContext: false);
			_response = new JoinGroupContestResponse(this, result);
			return _response;
		}

		/// <summary>
		/// True until Execute has completed once; a service error leaves it true.
		/// </summary>
		public bool NeedUpdate()
		{
			return _response == null;
		}

		public override bool NeedRequestResult(ContestRequest request)
		{
			// Also accepts results of by-machine running contest requests.
			return request is JoinGroupContestRequest || request is RunningContestByMachineRequest;
		}
	}
}
