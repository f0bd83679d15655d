/*
 * Symbol description bound from JSON: an id, a type, a custom name, a stacked count, feature
 * parameters and three gains lists. The lists are List<int?>, so a JSON null inside a list stays
 * null at that index.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class BaseSymbol
	{
		[JsonProperty("typeGains")]
		public List<int?> TypeGains;

		[JsonProperty("stacked")]
		public int? Stacked;

		[JsonProperty("gains")]
		public List<int?> Gains;

		[JsonProperty("featureParametrs")]
		public FeatureParametrs FeatureParametrs;

		[JsonProperty("customName")]
		public string CustomName;

		[JsonProperty("type")]
		public string Type;

		[JsonProperty("id")]
		public int? Id;

		[JsonProperty("freeSpinGains")]
		public List<int?> FreeSpinGains;
	}
}
