/*
 * One bonus round's state: attempt counts, buttons grouped by how they were selected, a round type
 * and number, and the round paytable.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class BonusRound
	{
		/// <summary>
		/// The server keys are spelled attemps and attempsUsed. Renaming the C# field keeps the
		/// binding, but changing the attribute string breaks it.
		/// </summary>
		[JsonProperty("attemps")]
		public int? Attemps;

		[JsonProperty("notSelectedButtons")]
		public List<BonusButton> NotSelectedButtons;

		[JsonProperty("selectedButtons")]
		public List<BonusButton> SelectedButtons;

		[JsonProperty("attempsUsed")]
		public int? AttempsUsed;

		[JsonProperty("roundType")]
		public string RoundType;

		[JsonProperty("roundNumber")]
		public int? RoundNumber;

		[JsonProperty("serverSelectedButtons")]
		public List<BonusButton> ServerSelectedButtons;

		[JsonProperty("cheatButtons")]
		public List<BonusButton> CheatButtons;

		[JsonProperty("paytable")]
		public List<RoundPaytableItem> Paytable;
	}
}
