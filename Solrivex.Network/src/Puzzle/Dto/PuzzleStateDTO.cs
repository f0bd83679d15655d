/*
 * Full puzzle state from the server: chip counts and daily free chips, grand prize, headline, room
 * flag, current map index and progress, every map with its steps, payment options, puzzle ids and
 * timing. Every number and flag is nullable, so a key absent from the JSON stays null rather than
 * zero or false.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Puzzle.Dto
{
	public class PuzzleStateDTO
	{
		[JsonProperty("chips")]
		public Dictionary<string, int> Chips;

		[JsonProperty("dailyFreeChipType")]
		public string DailyFreeChipType;

		[JsonProperty("dailyFreeChips")]
		public int? DailyFreeChips;

		[JsonProperty("grandPrize")]
		public double? GrandPrize;

		[JsonProperty("headlineName")]
		public string HeadlineName;

		[JsonProperty("isHighRollerRoom")]
		public bool? IsHighRollerRoom;

		/// <summary>
		/// Taken as an index into Maps; nothing in this class checks that it is in range.
		/// </summary>
		[JsonProperty("mapIndex")]
		public int? MapIndex;

		[JsonProperty("mapProgress")]
		public double? MapProgress;

		[JsonProperty("maps")]
		public List<PuzzleMapDTO> Maps;

		[JsonProperty("nextStepChip")]
		public int? NextStepChip;

		[JsonProperty("paymentOptionWrapper")]
		public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper;

		[JsonProperty("puzzleIds")]
		public List<int?> PuzzleIds;

		[JsonProperty("roundFinished")]
		public bool? RoundFinished;

		[JsonProperty("timeToEnd")]
		public long? TimeToEnd;

		[JsonProperty("totalQualifyBet")]
		public double? TotalQualifyBet;

		[JsonProperty("uncollectedProgress")]
		public double? UncollectedProgress;
	}
}
