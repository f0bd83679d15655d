/*
 * Describes a wheel read from JSON as two lists, sector values and multipliers, with the winning
 * entry of each given as an index.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.CandyLandMagic.Dto {

	public class CandyLandMagicWheelDTO {

		[JsonProperty(PropertyName = "currency")]
		public string Currency;

		[JsonProperty(PropertyName = "mapIndex")]
		public int? MapIndex;

		/// <summary>
		/// Elements are nullable, so JSON null entries keep their place in the list.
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
