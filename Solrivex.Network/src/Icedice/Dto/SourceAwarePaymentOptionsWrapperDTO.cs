/*
 * List of PaymentOptionDTO paired with a source string; IceDiceStateDTO holds one as
 * PaymentOptionsWrapper.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Icedice.Dto
{
	public class SourceAwarePaymentOptionsWrapperDTO
	{
		[JsonProperty("paymentOptions")]
		public List<PaymentOptionDTO> PaymentOptions;
		[JsonProperty("source")]
		public String Source;
	}
}
