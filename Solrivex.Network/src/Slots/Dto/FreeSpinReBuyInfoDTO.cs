/*
 * Describes a free-spin rebuy offer as a payment option, a list of spec groups and a spin count.
 * SpinCount is left null when its key is absent.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class FreeSpinReBuyInfoDTO
	{
		[JsonProperty("paymentOption")]
		public PaymentOptionDTO PaymentOption;

		[JsonProperty("specGroups")]
		public List<DefaultSpecGroupDTO> SpecGroups;

		[JsonProperty("spinCount")]
		public int? SpinCount;
	}
}
