/*
 * Reward payload whose only content is the updated user object.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Challenge.Dto
{
    public class ChallengeRewardDTO
    {
		[JsonProperty("updatedUser")]
		public UpdatedUserDTO UpdatedUser;
	}
}
