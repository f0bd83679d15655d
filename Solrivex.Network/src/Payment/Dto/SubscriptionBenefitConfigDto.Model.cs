/*
 * Wraps the JSON "configs" array as a list of subscription benefit entries.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Payment.Dto
{
	public class SubscriptionBenefitConfigDto
	{
		[JsonProperty("configs")]
		public List<SubscriptionBenefitConfigEntryDto> Configs;
	}
}
