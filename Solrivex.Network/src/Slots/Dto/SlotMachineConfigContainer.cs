/*
 * Collects a slot machine's whole configuration: title, volatilities, symbols, default config
 * object, and separate containers for bonus, gamble and scatter configs. Some config groups arrive
 * as JsonMap, a loosely typed map, rather than as fixed types.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using System.Collections.Generic;
	using Newtonsoft.Json;
	
	public class SlotMachineConfigContainer
	{
		[JsonProperty("volatilities")]
		public List<int?> Volatilities;
		/// <summary>
		/// Gamble, bonus and scatter configs all reuse BonusConfigContainer, so each pairs a round
		/// buttons map with a BonusConfig.
		/// </summary>
		[JsonProperty("gambleConfigContainer")]
		public BonusConfigContainer GambleConfigContainer;
		[JsonProperty("title")]
		public string Title;
		[JsonProperty("symbolsContainer")]
		public SymbolsContainer SymbolsContainer;
		[JsonProperty("bonusConfigContainer")]
		public BonusConfigContainer BonusConfigContainer;
		/// <summary>
		/// The JSON key is bonusGamesConfigsCotainer exactly as written, and the field only binds
		/// if the payload uses that spelling.
		/// </summary>
		[JsonProperty("bonusGamesConfigsCotainer")]
		public JsonMap BonusGamesConfigsCotainer;
		[JsonProperty("scatterConfigContainer")]
		public BonusConfigContainer ScatterConfigContainer;
		[JsonProperty("defaultConfigObject")]
		public SlotMachineConfig DefaultConfigObject;
		[JsonProperty("volatility")]
		public int? Volatility;
		/// <summary>
		/// Plural scattersConfigContainer is a JsonMap, separate from the typed
		/// scatterConfigContainer above.
		/// </summary>
		[JsonProperty("scattersConfigContainer")]
		public JsonMap ScattersConfigContainer;
	}
}
