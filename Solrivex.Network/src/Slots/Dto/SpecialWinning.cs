/*
 * A named special win paired with its coefficient.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class SpecialWinning
	{
		[JsonProperty("winningCoefficient")]
		public double? WinningCoefficient;

		[JsonProperty("winningName")]
		public string WinningName;
	}
}
