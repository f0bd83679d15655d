/*
 * Configures one bonus round: how buttons look, plain gains, extra gains with a chance attached,
 * attempt count, and routing indexes.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using System.Collections.Generic;
	using Newtonsoft.Json;
	
	public class BonusRoundConfig
	{
		[JsonProperty("buttonsView")]
		public List<string> ButtonsView;
		/// <summary>
		/// Each element is nullable, so a JSON null inside the array is kept as a null entry.
		/// </summary>
		[JsonProperty("gains")]
		public List<int?> Gains;
		/// <summary>
		/// Shuffled and Chanced are strings rather than booleans, so checks must compare against
		/// the exact text the server sends.
		/// </summary>
		[JsonProperty("shuffled")]
		public string Shuffled;
		/// <summary>
		/// An array of arrays; each inner item carries its own chance, type and value.
		/// </summary>
		[JsonProperty("extraGains")]
		public List<List<ExtraGains>> ExtraGains;
		[JsonProperty("attempts")]
		public int? Attempts;
		[JsonProperty("defaultRouting")]
		public int? DefaultRouting;
		[JsonProperty("types")]
		public List<string> Types;
		[JsonProperty("bonusRouting")]
		public List<int?> BonusRouting;
		[JsonProperty("chanced")]
		public string Chanced;
		[JsonProperty("type")]
		public string Type;
		[JsonProperty("staticTypes")]
		public List<string> StaticTypes;
		[JsonProperty("countForWin")]
		public int? CountForWin;
	}
}
