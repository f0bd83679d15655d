/*
 * Full description of one personal offer: identity and version, timing windows, display and inbox
 * settings, limits, trigger settings, images and the payment options it offers.
 * PersonalOfferResponse uses it both in lists and as the single validated offer, and
 * NamedPersonalOffersDTO wraps it with a name. Most scalars are nullable, so absent keys read
 * null, but id, cooldownInSeconds and durationInSeconds are plain ints.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Payment.Dto
{
    public class PersonalOfferDTO
    {
        /// <summary>
        /// A plain int, so an absent key reads 0 and a JSON null fails deserialization; the same
        /// holds for durationInSeconds and id.
        /// </summary>
        [JsonProperty("cooldownInSeconds")]
        public int CooldownInSeconds;
        [JsonProperty("customParams")]
        public PersonalOfferCustomParamsDto CustomParams;
        [JsonProperty("delayInSeconds")]
        public int? DelayInSeconds;
        [JsonProperty("displayType")]
        public string DisplayType;
        [JsonProperty("durationInSeconds")]
        public int DurationInSeconds;
        [JsonProperty("endTimeInMillis")]
        public long? EndTimeInMillis;
        [JsonProperty("excludeEndMultipliers")]
        public bool? ExcludeEndMultipliers;
        [JsonProperty("id")]
        public int Id;
        [JsonProperty("imageList")]
        public List<PersonalOfferImageDTO> ImageList;
        [JsonProperty("impressionLimit")]
        public int? ImpressionLimit;
        [JsonProperty("inboxPriority")]
        public int? InboxPriority;
        /// <summary>
        /// Both a single option and a list are mapped; nothing here ties them together or says
        /// which one the server fills.
        /// </summary>
        [JsonProperty("paymentOption")]
        public PaymentOptionDTO PaymentOption;
        [JsonProperty("paymentOptions")]
        public List<PaymentOptionDTO> PaymentOptions;
        [JsonProperty("priority")]
        public int? Priority;
        [JsonProperty("purchaseLimit")]
        public int? PurchaseLimit;
        [JsonProperty("segmentId")]
        public int? SegmentId;
        /// <summary>
        /// The attribute string must match the server key exactly, or the flag stays null on read.
        /// </summary>
        [JsonProperty("showInIndox")]
        public bool? ShowInIndox;
        [JsonProperty("startTimeInMillis")]
        public long? StartTimeInMillis;
        [JsonProperty("timeToCooldownInSeconds")]
        public int? TimeToCooldownInSeconds;
        [JsonProperty("triggerExtraParams")]
        public List<ActionExtraParamsDTO> TriggerExtraParams;
        [JsonProperty("triggerParams")]
        public List<MapEntryStringValueDTO> TriggerParams;
        [JsonProperty("triggerType")]
        public string TriggerType;
        [JsonProperty("version")]
        public int? Version;
    }
}
