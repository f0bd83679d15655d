/*
 * Describes a payment page read from JSON: an int id, a type string, its images and the payment
 * options shown on it.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Payment.Dto
{
	public class PaymentPage
	{
		[JsonProperty("imageList")]
		public List<PaymentPageImage> ImageList;

		[JsonProperty("type")]
		public string Type;

		/// <summary>
		/// A plain int, so a missing id reads as 0.
		/// </summary>
		[JsonProperty("id")]
		public int Id;

		[JsonProperty("paymentOptions")]
		public List<PaymentOption> PaymentOptions;
	}
}
