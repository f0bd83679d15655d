/*
 * Base for contest queries: each runs itself against the contest service and says which other
 * requests' results it can use.
 */
using System.Threading.Tasks;
using Solrivex.Features.Contests.Network;

namespace Solrivex.Features.Contests.Services
{
	public abstract class ContestRequest
	{
		public abstract bool NeedRequestResult(ContestRequest request);
		public abstract Task<ContestResponse> Execute(IContestService contestService);
	}
}
