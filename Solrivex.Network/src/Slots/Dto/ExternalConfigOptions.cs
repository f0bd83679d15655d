/*
 * Groups a machine's option tables by value kind: int, string, bool, int-array and double-array
 * options, plus round options, mappings, reels and output tables. Each table is typed as JsonMap,
 * which declares no members, so the contents under these keys have no fields here to bind into.
 * Several keys differ only slightly, for example intArraysOptions, externalIntArraysOptions and
 * externalIntArrayOptions, so each attribute string must match the server's key exactly.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class ExternalConfigOptions
	{
		[JsonProperty("externalIntOptions")]
		public JsonMap ExternalIntOptions;

		[JsonProperty("externalStringOptions")]
		public JsonMap ExternalStringOptions;

		[JsonProperty("intMappingOptions")]
		public JsonMap IntMappingOptions;

		[JsonProperty("roundIntOptions")]
		public JsonMap RoundIntOptions;

		[JsonProperty("intArraysOptions")]
		public JsonMap IntArraysOptions;

		[JsonProperty("outTables")]
		public JsonMap OutTables;

		[JsonProperty("externalIntArrayOptions")]
		public JsonMap ExternalIntArrayOptions;

		[JsonProperty("roundStringOptions")]
		public JsonMap RoundStringOptions;

		[JsonProperty("reels")]
		public JsonMap Reels;

		[JsonProperty("externalDoubleArraysOptions")]
		public JsonMap ExternalDoubleArraysOptions;

		[JsonProperty("externalStringsOptions")]
		public JsonMap ExternalStringsOptions;

		[JsonProperty("externalIntArraysOptions")]
		public JsonMap ExternalIntArraysOptions;

		[JsonProperty("externalBoolOptions")]
		public JsonMap ExternalBoolOptions;
	}
}
