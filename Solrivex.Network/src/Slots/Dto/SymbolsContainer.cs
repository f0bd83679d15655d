/*
 * Lists a machine's symbols along with the highest-paying symbol, special and wild symbol ids, and
 * a map of feature symbols.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using System.Collections.Generic;
	using Newtonsoft.Json;
	
	public class SymbolsContainer
	{
		[JsonProperty("symbols")]
		public List<Symbol> Symbols;
		/// <summary>
		/// A full Symbol object, while SpecialSymbols and WildSymbols below hold only nullable int
		/// ids.
		/// </summary>
		[JsonProperty("maxPayableSymbol")]
		public Symbol MaxPayableSymbol;
		[JsonProperty("featureSymbolsMap")]
		public JsonMap FeatureSymbolsMap;
		[JsonProperty("specialSymbols")]
		public List<int?> SpecialSymbols;
		[JsonProperty("wildSymbols")]
		public List<int?> WildSymbols;
	}
}
