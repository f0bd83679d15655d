/*
 * Compensation record with an id, a type, display and image data, gifts, and three kinds of extra
 * parameters.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Common.Dto
{
public class SimpleCompensationDTO
{
	/// <summary>
	/// AdditionalParams maps a JSON object to a dictionary, while Params maps an array of key/value
	/// entries.
	/// </summary>
	[JsonProperty("additionalParams")]
	public Dictionary<string,string> AdditionalParams;

	[JsonProperty("displayType")]
	public string DisplayType;

	[JsonProperty("gifts")]
	public List<CompensationGiftDTO> Gifts;

	[JsonProperty("id")]
	public long Id;

	[JsonProperty("imageLocation")]
	public string ImageLocation;

	[JsonProperty("params")]
	public List<MapEntryStringValueDTO> Params;

	[JsonProperty("triggerParams")]
	public List<ActionExtraParamsDTO> TriggerParams;

	[JsonProperty("type")]
	public string Type;
}
}
