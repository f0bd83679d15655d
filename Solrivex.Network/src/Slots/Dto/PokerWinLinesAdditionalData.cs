/*
 * Wraps a list of poker win lines under the pokerWinLines key.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using System.Collections.Generic;
	using Newtonsoft.Json;
	
	public class PokerWinLinesAdditionalData
	{
		[JsonProperty("pokerWinLines")]
		public List<PokerWinLine> PokerWinLines;
	}
}
