/*
 * Short jackpot record: a generation number, a config id, a name, a gift id and the current user's
 * win.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class ProgressiveJPShortInfo
	{
		[JsonProperty("generation")]
		public long? Generation;

		[JsonProperty("currentUserWin")]
		public double? CurrentUserWin;

		[JsonProperty("jackpotConfigId")]
		public long? JackpotConfigId;

		[JsonProperty("jpName")]
		public string JpName;

		[JsonProperty("giftId")]
		public string GiftId;
	}
}
