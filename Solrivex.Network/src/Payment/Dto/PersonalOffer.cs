/*
 * Describes a personal offer deserialized from JSON: trigger type and parameters, display
 * settings, limits, a time window and the payment options it offers. It holds a single
 * PaymentOption and a list of PaymentOptions under separate keys. Most fields are nullable, but
 * Id, DurationInSeconds and CooldownInSeconds are plain ints.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Payment.Dto
{
	public class PersonalOffer
	{
		[JsonProperty("triggerExtraParams")]
		public List<ActionExtraParams> TriggerExtraParams;

		[JsonProperty("segmentId")]
		public Nullable<int> SegmentId;

		[JsonProperty("showInIndox")]
		public Nullable<bool> ShowInIndox;

		[JsonProperty("excludeEndMultipliers")]
		public Nullable<bool> ExcludeEndMultipliers;

		[JsonProperty("paymentOption")]
		public PaymentOption PaymentOption;

		[JsonProperty("delayInSeconds")]
		public Nullable<int> DelayInSeconds;

		[JsonProperty("impressionLimit")]
		public Nullable<int> ImpressionLimit;

		[JsonProperty("priority")]
		public Nullable<int> Priority;

		[JsonProperty("displayType")]
		public string DisplayType;

		[JsonProperty("triggerParams")]
		public List<MapEntryStringValue> TriggerParams;

		/// <summary>
		/// An absent start or end key leaves null here, which is distinct from 0.
		/// </summary>
		[JsonProperty("endTimeInMillis")]
		public Nullable<long> EndTimeInMillis;

		/// <summary>
		/// A missing key leaves 0 here, and a JSON null throws instead of deserializing.
		/// </summary>
		[JsonProperty("durationInSeconds")]
		public int DurationInSeconds;

		[JsonProperty("version")]
		public Nullable<int> Version;

		[JsonProperty("triggerType")]
		public string TriggerType;

		[JsonProperty("startTimeInMillis")]
		public Nullable<long> StartTimeInMillis;

		[JsonProperty("imageList")]
		public List<PersonalOfferImage> ImageList;

		[JsonProperty("purchaseLimit")]
		public Nullable<int> PurchaseLimit;

		[JsonProperty("cooldownInSeconds")]
		public int CooldownInSeconds;

		[JsonProperty("id")]
		public int Id;

		[JsonProperty("paymentOptions")]
		public List<PaymentOption> PaymentOptions;
	}
}
