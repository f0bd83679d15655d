/*
 * Wheel reward result bundling a gift token, the wheel state, an UpdatedUserDTO and one win entry.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
public class WheelOfWinsRewardDTO
{
	[JsonProperty("giftToken")]
	public string GiftToken;

	[JsonProperty("state")]
	public WheelOfWinsStateDTO State;

	[JsonProperty("updatedUser")]
	public UpdatedUserDTO UpdatedUser;

	[JsonProperty("win")]
	public WheelOfWinsWinStateDTO Win;
}
}
