/*
 * One benefit config entry: a type string, a description, and its benefits as string-valued
 * key-value map entries.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Payment.Dto
{
	public class SubscriptionBenefitConfigEntryDto
	{
		[JsonProperty("type")]
		public string Type;

		[JsonProperty("benefits")]
		public List<MapEntryStringValue> Benefits;

		[JsonProperty("description")]
		public string Description;
	}
}
