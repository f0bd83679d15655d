/*
 * Holds the booster data from a booster info request, exposed through the holder interface it
 * shares with UseBoosterResponse.
 */
using Solrivex.Network.Api.Contests.Dto;

namespace Solrivex.Features.Contests.Services
{
	public class GetBoosterInfoResponse : ContestResponse, IContestBoosterResponseHolder
	{
		public ContestBoosterDTO Result { get; private set; }

		public GetBoosterInfoResponse(GetBoosterInfoRequest request, ContestBoosterDTO result)
			: base(request)
		{
			Result = result;
		}
	}
}
