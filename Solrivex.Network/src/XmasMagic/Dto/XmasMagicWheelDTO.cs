/*
 * Binds a wheel payload: a currency string, lists of sectors and multipliers, and nullable indices
 * named for a winning sector and multiplier.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.XmasMagic.Dto
{
	public class XmasMagicWheelDTO
	{
		[JsonProperty(PropertyName = "currency")]
		public string Currency;

		[JsonProperty(PropertyName = "mapIndex")]
		public int? MapIndex;

		/// <summary>
		/// The elements are nullable, so a JSON null inside the array stays null instead of failing
		/// to convert to float.
		/// </summary>
		[JsonProperty(PropertyName = "multipliers")]
		public List<float?> Multipliers;

		[JsonProperty(PropertyName = "sectors")]
		public List<long?> Sectors;

		[JsonProperty(PropertyName = "stepIndex")]
		public int? StepIndex;

		[JsonProperty(PropertyName = "winMultiplierIndex")]
		public int? WinMultiplierIndex;

		[JsonProperty(PropertyName = "winSectorIndex")]
		public int? WinSectorIndex;
	}
}
