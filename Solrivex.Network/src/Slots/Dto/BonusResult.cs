/*
 * Carries a bonus outcome as nullable numbers. totalWin, additionWin and bet are doubles, while
 * bonusWin is a long and lines and multiplier are ints.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using Newtonsoft.Json;
	
	public class BonusResult
	{
		[JsonProperty("additionWin")]
		public double? AdditionWin;
		[JsonProperty("winningName")]
		public string WinningName;
		[JsonProperty("lines")]
		public int? Lines;
		[JsonProperty("totalWin")]
		public double? TotalWin;
		/// <summary>
		/// A long, unlike the double win fields, so it holds whole amounts only.
		/// </summary>
		[JsonProperty("bonusWin")]
		public long? BonusWin;
		[JsonProperty("multiplier")]
		public int? Multiplier;
		[JsonProperty("bet")]
		public double? Bet;
	}
}
