/*
 * Fetches all running contests; it accepts only results of its own type.
 */
using System.Threading.Tasks;
using Solrivex.Features.Contests.Network;

namespace Solrivex.Features.Contests.Services
{
	public class RunningContestsRequest : ContestRequest
	{
		public override bool NeedRequestResult(ContestRequest request)
		{
			return request is RunningContestsRequest;
		}

		public override async Task<ContestResponse> Execute(IContestService contestService)
		{
			return new RunningContestsResponse(this, await contestService.GetRunningContests().ConfigureAwait(continueOnCapturedContext: false));
		}
	}
}
