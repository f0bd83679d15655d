/*
 * Uses the booster in one contest and wraps the returned booster data.
 */
using System.Threading.Tasks;
using Solrivex.Features.Contests.Network;

namespace Solrivex.Features.Contests.Services
{
	public class UseBoosterRequest : ContestRequest
	{
		public long ContestId { get; private set; }

		public UseBoosterRequest(long contestId)
		{
			ContestId = contestId;
		}

		/// <summary>
		/// Accepts only booster use results, while booster info requests accept these as well.
		/// </summary>
		public override bool NeedRequestResult(ContestRequest request)
		{
			return request is UseBoosterRequest;
		}

		public override async Task<ContestResponse> Execute(IContestService contestService)
		{
			return new UseBoosterResponse(this, await contestService.UseBooster(ContestId).ConfigureAwait(continueOnCapturedContext: false));
		}
	}
}
