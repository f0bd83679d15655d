/*
 * Holds booster data returned after using a booster, through the same holder interface as booster
 * info.
 */
using Solrivex.Network.Api.Contests.Dto;

namespace Solrivex.Features.Contests.Services
{
	public class UseBoosterResponse : ContestResponse, IContestBoosterResponseHolder
	{
		public ContestBoosterDTO Result { get; private set; }

		public UseBoosterResponse(UseBoosterRequest request, ContestBoosterDTO result)
			: base(request)
		{
			Result = result;
		}
	}
}
