/*
 * Base for contest query results, each keeping the request that produced it.
 */
namespace Solrivex.Features.Contests.Services
{
	public abstract class ContestResponse
	{
		public ContestRequest Request { get; private set; }

		protected ContestResponse(ContestRequest request)
		{
			Request = request;
		}
	}
}
