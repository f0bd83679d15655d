/*
 * Piggy bank state with amounts, thresholds, timestamps and collectibles; every field is optional,
 * so partial payloads still deserialize.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Common.Dto
{
public class PiggyBankStateDTO
{
	/// <summary>
	/// Both a single Collectible and a Collectibles list are mapped; this type keeps no rule
	/// linking the two.
	/// </summary>
	[JsonProperty("collectible")]
	public PiggyBankCollectibleStateDTO Collectible;

	[JsonProperty("collectibles")]
	public List<PiggyBankCollectibleStateDTO> Collectibles;

	[JsonProperty("currentAmount")]
	public double? CurrentAmount;

	[JsonProperty("initialAmount")]
	public double? InitialAmount;

	[JsonProperty("initialMultiplier")]
	public double? InitialMultiplier;

	/// <summary>
	/// LastSyncTs and StartTs are kept as raw long values with no unit conversion in this type.
	/// </summary>
	[JsonProperty("lastSyncTs")]
	public long? LastSyncTs;

	[JsonProperty("maxAmount")]
	public double? MaxAmount;

	[JsonProperty("multiplyMode")]
	public string MultiplyMode;

	[JsonProperty("nextThreshold")]
	public double? NextThreshold;

	[JsonProperty("piggyId")]
	public long? PiggyId;

	[JsonProperty("price")]
	public double? Price;

	[JsonProperty("savingPercent")]
	public double? SavingPercent;

	[JsonProperty("startTs")]
	public long? StartTs;
}
}
