/*
 * Groups optional game-feature data blocks, each bound by Newtonsoft.Json from its own JSON key.
 * Any key missing from the payload leaves its field null, so readers must null-check each block
 * before use.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using Newtonsoft.Json;
	
	public class AdditionalDataTypes
	{
		[JsonProperty("baseSpecGroup")]
		public BaseSpecGroup BaseSpecGroup;
		[JsonProperty("jackPotsSpecGroup")]
		public JackPotsSpecGroup JackPotsSpecGroup;
		/// <summary>
		/// The key pokerWinLines binds to a wrapper that holds a list, while pokerWinLine below
		/// binds a single PokerWinLine; the two keys differ only by the final s.
		/// </summary>
		[JsonProperty("pokerWinLines")]
		public PokerWinLinesAdditionalData PokerWinLines;
		[JsonProperty("reSpinGroup")]
		public ReSpinGroup ReSpinGroup;
		[JsonProperty("reSpinRound")]
		public ReSpinRound ReSpinRound;
		[JsonProperty("extraWinSymbolsSpecGroup")]
		public ExtraWinSymbolsSpecGroup ExtraWinSymbolsSpecGroup;
		[JsonProperty("collapsingSpecGroup")]
		public CollapsingSpecGroup CollapsingSpecGroup;
		[JsonProperty("collapsingRound")]
		public CollapsingRound CollapsingRound;
		[JsonProperty("winLine")]
		public WinLine WinLine;
		/// <summary>
		/// The field is named PositionSpecGroup and its type PositionsSpecGroup, but binding
		/// depends only on the JSON key positionSpecGroup.
		/// </summary>
		[JsonProperty("positionSpecGroup")]
		public PositionsSpecGroup PositionSpecGroup;
		[JsonProperty("pokerWinLine")]
		public PokerWinLine PokerWinLine;
	}
}
