/*
 * Carries the opponents and prize data returned for an OpponentsRequest.
 */
using Solrivex.Network.Api.Contests.Dto;

namespace Solrivex.Features.Contests.Services
{
	public class OpponentsResponse : ContestResponse
	{
		public OpponentsAndPrizeDTO Result { get; private set; }

		public OpponentsResponse(OpponentsRequest request, OpponentsAndPrizeDTO opponentsAndPrize)
			: base(request)
		{
			Result = opponentsAndPrize;
		}
	}
}
