/*
 * Fetches booster info for one contest and wraps it in a GetBoosterInfoResponse.
 */
using System.Threading.Tasks;
using Solrivex.Features.Contests.Network;

namespace Solrivex.Features.Contests.Services
{
	public class GetBoosterInfoRequest : ContestRequest
	{
		public long ContestId { get; private set; }

		public GetBoosterInfoRequest(long contestId)
		{
			ContestId = contestId;
		}

		/// <summary>
		/// Accepts results of both booster info and booster use requests, matched by type alone,
		/// because both responses carry booster data.
		/// </summary>
		public override bool NeedRequestResult(ContestRequest request)
		{
			return request is GetBoosterInfoRequest || request is UseBoosterRequest;
		}

		public override async Task<ContestResponse> Execute(IContestService contestService)
		{
			return new GetBoosterInfoResponse(this, await contestService.GetBoosterInfo(ContestId).ConfigureAwait(continueOnCapturedContext: false));
		}
	}
}
