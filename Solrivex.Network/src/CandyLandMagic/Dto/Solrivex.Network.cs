/*
 * Declares plain data classes that Newtonsoft.Json fills from, and writes back to, JSON payloads;
 * they hold no logic and make no calls. Each public field carries a JsonProperty attribute binding
 * it to an exact camelCase key, so renaming a field is safe but changing the attribute string
 * breaks the wire format. The same four piggy-bank shapes (state, collectibles, promotions,
 * payment wrappers) are declared again in several game namespaces, alongside a dice result, a slot
 * bonus tree and two purchase-event classes. Scalar fields are Nullable, so a missing or null key
 * leaves null rather than zero.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.CandyLandMagic.Dto {
	/// <summary>
	/// One reward inside a piggy bank's state. CurrencyType is a free string, so the set of
	/// accepted values is not checked here, and CurrencyParams is a list of map entries rather than
	/// a dictionary, which keeps duplicate keys and their order exactly as received.
	/// </summary>
	public class HeadlinePiggyBankCollectibleDTO {
		/// <summary>
		/// Nullable so that an absent "amount" stays null and can be told apart from an explicit 0.
		/// </summary>
		[JsonProperty("amount")]
		public Nullable<Double> Amount;
		[JsonProperty("currencyParams")]
		public List<MapEntryStringValueDTO> CurrencyParams;
		[JsonProperty("currencyType")]
		public String CurrencyType;
	}
	/// <summary>
	/// Top-level piggy-bank payload. It groups the current State, the active Promotions and two
	/// payment option wrappers of the same type, one bound to "paymentOptionWrapper" and one to
	/// "paymentOptionNoPromoWrapper".
	/// </summary>
	public class HeadlinePiggyBankInfoDTO {
		[JsonProperty("paymentOptionNoPromoWrapper")]
		public SourceAwarePaymentOptionWrapperDTO PaymentOptionNoPromoWrapper;
		[JsonProperty("paymentOptionWrapper")]
		public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper;
		/// <summary>
		/// Null when the key is missing, an empty list when the JSON holds [], so callers must
		/// check both before iterating.
		/// </summary>
		[JsonProperty("promotions")]
		public List<HeadlinePiggyBankPromotionDTO> Promotions;
		[JsonProperty("state")]
		public HeadlinePiggyBankStateDTO State;
	}
	/// <summary>
	/// One promotion applied to the piggy bank. Every field is nullable, so a partially filled
	/// promotion deserializes without error and any value may be absent.
	/// </summary>
	public class HeadlinePiggyBankPromotionDTO {
		[JsonProperty("finalValue")]
		public Nullable<Double> FinalValue;
		[JsonProperty("highRollerOnly")]
		public Nullable<Boolean> HighRollerOnly;
		[JsonProperty("multiplier")]
		public Nullable<Double> Multiplier;
		[JsonProperty("promotionType")]
		public String PromotionType;
		/// <summary>
		/// Int64 rather than Int32, so values above 2,147,483,647 read without overflow.
		/// </summary>
		[JsonProperty("timeToEndMS")]
		public Nullable<Int64> TimeToEndMS;
	}
	/// <summary>
	/// Current fill of the piggy bank. The amounts are Double, which is binary floating point, so a
	/// value such as 0.1 is not stored exactly and an equality test between CurrentAmount and
	/// MaxAmount is subject to rounding.
	/// </summary>
	public class HeadlinePiggyBankStateDTO {
		/// <summary>
		/// Each element is this namespace's own collectible class, not the one in any other
		/// namespace.
		/// </summary>
		[JsonProperty("collectibles")]
		public List<HeadlinePiggyBankCollectibleDTO> Collectibles;
		[JsonProperty("currentAmount")]
		public Nullable<Double> CurrentAmount;
		[JsonProperty("headline")]
		public String Headline;
		[JsonProperty("initialAmount")]
		public Nullable<Double> InitialAmount;
		[JsonProperty("maxAmount")]
		public Nullable<Double> MaxAmount;
		[JsonProperty("price")]
		public Nullable<Double> Price;
	}
}

namespace Solrivex.Network.Api.XmasMagic.Dto {
	/// <summary>
	/// Same shape and JSON keys as the CandyLandMagic classes, but a distinct type; moving an
	/// instance between namespaces needs a field-by-field copy or a serialize and deserialize round
	/// trip, since C# will not assign one to the other.
	/// </summary>
	public class HeadlinePiggyBankCollectibleDTO {
		[JsonProperty("amount")]
		public Nullable<Double> Amount;
		[JsonProperty("currencyParams")]
		public List<MapEntryStringValueDTO> CurrencyParams;
		[JsonProperty("currencyType")]
		public String CurrencyType;
	}
	public class HeadlinePiggyBankInfoDTO {
		[JsonProperty("paymentOptionNoPromoWrapper")]
		public SourceAwarePaymentOptionWrapperDTO PaymentOptionNoPromoWrapper;
		[JsonProperty("paymentOptionWrapper")]
		public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper;
		[JsonProperty("promotions")]
		public List<HeadlinePiggyBankPromotionDTO> Promotions;
		[JsonProperty("state")]
		public HeadlinePiggyBankStateDTO State;
	}
	public class HeadlinePiggyBankPromotionDTO {
		[JsonProperty("finalValue")]
		public Nullable<Double> FinalValue;
		[JsonProperty("highRollerOnly")]
		public Nullable<Boolean> HighRollerOnly;
		[JsonProperty("multiplier")]
		public Nullable<Double> Multiplier;
		[JsonProperty("promotionType")]
		public String PromotionType;
		[JsonProperty("timeToEndMS")]
		public Nullable<Int64> TimeToEndMS;
	}
	public class HeadlinePiggyBankStateDTO {
		[JsonProperty("collectibles")]
		public List<HeadlinePiggyBankCollectibleDTO> Collectibles;
		[JsonProperty("currentAmount")]
		public Nullable<Double> CurrentAmount;
		[JsonProperty("headline")]
		public String Headline;
		[JsonProperty("initialAmount")]
		public Nullable<Double> InitialAmount;
		[JsonProperty("maxAmount")]
		public Nullable<Double> MaxAmount;
		[JsonProperty("price")]
		public Nullable<Double> Price;
	}
}

namespace Solrivex.Network.Api.SnakesAndLadders.Dto {
	/// <summary>
	/// Outcome of one dice roll, read as plain values. Both positions are nullable, so a roll that
	/// reports only one of them still deserializes, and the move distance can only be computed when
	/// both are present.
	/// </summary>
	public class DiceResultDTO {
		[JsonProperty("positionAfter")]
		public Nullable<Int32> PositionAfter;
		[JsonProperty("positionBefore")]
		public Nullable<Int32> PositionBefore;
		/// <summary>
		/// Double, so a fractional reward is kept as sent.
		/// </summary>
		[JsonProperty("rewardAmount")]
		public Nullable<Double> RewardAmount;
		[JsonProperty("type")]
		public String Type;
	}
}

namespace Solrivex.Network.Api.Album.Dto {
	/// <summary>
	/// Album repeats the piggy-bank classes with identical keys; a change to the JSON contract has
	/// to be applied to every copy, or the namespaces will drift apart.
	/// </summary>
	public class HeadlinePiggyBankCollectibleDTO {
		[JsonProperty("amount")]
		public Nullable<Double> Amount;
		[JsonProperty("currencyParams")]
		public List<MapEntryStringValueDTO> CurrencyParams;
		[JsonProperty("currencyType")]
		public String CurrencyType;
	}
	public class HeadlinePiggyBankInfoDTO {
		[JsonProperty("paymentOptionNoPromoWrapper")]
		public SourceAwarePaymentOptionWrapperDTO PaymentOptionNoPromoWrapper;
		[JsonProperty("paymentOptionWrapper")]
		public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper;
		[JsonProperty("promotions")]
		public List<HeadlinePiggyBankPromotionDTO> Promotions;
		[JsonProperty("state")]
		public HeadlinePiggyBankStateDTO State;
	}
	public class HeadlinePiggyBankPromotionDTO {
		[JsonProperty("finalValue")]
		public Nullable<Double> FinalValue;
		[JsonProperty("highRollerOnly")]
		public Nullable<Boolean> HighRollerOnly;
		[JsonProperty("multiplier")]
		public Nullable<Double> Multiplier;
		[JsonProperty("promotionType")]
		public String PromotionType;
		[JsonProperty("timeToEndMS")]
		public Nullable<Int64> TimeToEndMS;
	}
	public class HeadlinePiggyBankStateDTO {
		[JsonProperty("collectibles")]
		public List<HeadlinePiggyBankCollectibleDTO> Collectibles;
		[JsonProperty("currentAmount")]
		public Nullable<Double> CurrentAmount;
		[JsonProperty("headline")]
		public String Headline;
		[JsonProperty("initialAmount")]
		public Nullable<Double> InitialAmount;
		[JsonProperty("maxAmount")]
		public Nullable<Double> MaxAmount;
		[JsonProperty("price")]
		public Nullable<Double> Price;
	}
}

namespace Solrivex.Network.Api.Slots.Dto {
	/// <summary>
	/// Slot bonus payload. BonusInfo and ScatterInfo are of this same class, so the object forms a
	/// tree of any depth that ends wherever one of those keys is missing or null.
	/// </summary>
	public class BonusInfoDTO {
		[JsonProperty("bonusFinished")]
		public Nullable<Boolean> BonusFinished;
		/// <summary>
		/// Recursive reference: deserializing a deeply nested payload recurses once per level.
		/// </summary>
		[JsonProperty("bonusInfo")]
		public BonusInfoDTO BonusInfo;
		[JsonProperty("bonusStarted")]
		public Nullable<Boolean> BonusStarted;
		[JsonProperty("bonusType")]
		public String BonusType;
		[JsonProperty("challengeProgress")]
		public ChallengeProgressDTO ChallengeProgress;
		/// <summary>
		/// Three nested dictionaries whose innermost key is Double. JSON object keys are always
		/// strings, so Newtonsoft converts a key such as "0.5" to 0.5 on read and back to text on
		/// write; a key that does not parse as a number makes deserialization fail.
		/// </summary>
		[JsonProperty("configuredBets")]
		public Dictionary<String, Dictionary<String, Dictionary<Double, List<Double>>>> ConfiguredBets;
		[JsonProperty("currentRound")]
		public BonusRoundDTO CurrentRound;
		[JsonProperty("freeSpinReBuyInfo")]
		public FreeSpinReBuyInfoDTO FreeSpinReBuyInfo;
		[JsonProperty("freeSpinsInfo")]
		public FreeSpinsInfoDTO FreeSpinsInfo;
		/// <summary>
		/// Keyed by string; JSON with a repeated key inside this object cannot produce two entries.
		/// </summary>
		[JsonProperty("gifts")]
		public Dictionary<String, SocialGiftBonusDTO> Gifts;
		[JsonProperty("nextRound")]
		public BonusRoundDTO NextRound;
		/// <summary>
		/// Int64 id, nullable so a spin with no parent leaves it null.
		/// </summary>
		[JsonProperty("parentSpinId")]
		public Nullable<Int64> ParentSpinId;
		/// <summary>
		/// Ordered as in the JSON array; together with CurrentRound and NextRound it lets a reader
		/// walk the rounds from past to next.
		/// </summary>
		[JsonProperty("previousRounds")]
		public List<BonusRoundDTO> PreviousRounds;
		[JsonProperty("result")]
		public BonusResultDTO Result;
		[JsonProperty("rubyRushProgress")]
		public RubyRushProgress RubyRushProgress;
		[JsonProperty("scatterInfo")]
		public BonusInfoDTO ScatterInfo;
		[JsonProperty("sideBetsProgress")]
		public SideBetsProgress SideBetsProgress;
		[JsonProperty("type")]
		public String Type;
		[JsonProperty("userInfo")]
		public UserDTO UserInfo;
		/// <summary>
		/// Two different keys map to the same response type, so each is filled independently and
		/// either may be null.
		/// </summary>
		[JsonProperty("wheelOfEpicSpinsProgress")]
		public WheelOfWinsProgressResponse WheelOfEpicSpinsProgress;
		[JsonProperty("wheelOfWinsProgress")]
		public WheelOfWinsProgressResponse WheelOfWinsProgress;
	}
	/// <summary>
	/// In this namespace the collectible is the only piggy-bank shape declared, and it keeps the
	/// same keys as the other copies.
	/// </summary>
	public class HeadlinePiggyBankCollectibleDTO {
		[JsonProperty("amount")]
		public Nullable<Double> Amount;
		[JsonProperty("currencyParams")]
		public List<MapEntryStringValueDTO> CurrencyParams;
		[JsonProperty("currencyType")]
		public String CurrencyType;
	}
}

namespace Solrivex.Network.Api.Pirates.Dto {
	/// <summary>
	/// Pirates repeats all four piggy-bank classes; references inside them resolve to the Pirates
	/// types, not those of other namespaces.
	/// </summary>
	public class HeadlinePiggyBankCollectibleDTO {
		[JsonProperty("amount")]
		public Nullable<Double> Amount;
		[JsonProperty("currencyParams")]
		public List<MapEntryStringValueDTO> CurrencyParams;
		[JsonProperty("currencyType")]
		public String CurrencyType;
	}
	public class HeadlinePiggyBankInfoDTO {
		[JsonProperty("paymentOptionNoPromoWrapper")]
		public SourceAwarePaymentOptionWrapperDTO PaymentOptionNoPromoWrapper;
		[JsonProperty("paymentOptionWrapper")]
		public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper;
		[JsonProperty("promotions")]
		public List<HeadlinePiggyBankPromotionDTO> Promotions;
		[JsonProperty("state")]
		public HeadlinePiggyBankStateDTO State;
	}
	public class HeadlinePiggyBankPromotionDTO {
		[JsonProperty("finalValue")]
		public Nullable<Double> FinalValue;
		[JsonProperty("highRollerOnly")]
		public Nullable<Boolean> HighRollerOnly;
		[JsonProperty("multiplier")]
		public Nullable<Double> Multiplier;
		[JsonProperty("promotionType")]
		public String PromotionType;
		[JsonProperty("timeToEndMS")]
		public Nullable<Int64> TimeToEndMS;
	}
	public class HeadlinePiggyBankStateDTO {
		[JsonProperty("collectibles")]
		public List<HeadlinePiggyBankCollectibleDTO> Collectibles;
		[JsonProperty("currentAmount")]
		public Nullable<Double> CurrentAmount;
		[JsonProperty("headline")]
		public String Headline;
		[JsonProperty("initialAmount")]
		public Nullable<Double> InitialAmount;
		[JsonProperty("maxAmount")]
		public Nullable<Double> MaxAmount;
		[JsonProperty("price")]
		public Nullable<Double> Price;
	}
}

namespace Solrivex.Network.Api.Meta.Dto {
	/// <summary>
	/// One purchased item in a commerce event. Prices are Single, which holds about seven
	/// significant digits, so larger amounts lose precision compared with the Double fields used
	/// elsewhere in this document.
	/// </summary>
	public class Content {
		[JsonProperty("brand")]
		public String Brand;
		[JsonProperty("category")]
		public String Category;
		[JsonProperty("deliveryCategory")]
		public String DeliveryCategory;
		[JsonProperty("description")]
		public String Description;
		[JsonProperty("itemPrice")]
		public Nullable<Single> ItemPrice;
		[JsonProperty("productId")]
		public String ProductId;
		/// <summary>
		/// Int64 count, nullable when the item omits it.
		/// </summary>
		[JsonProperty("quantity")]
		public Nullable<Int64> Quantity;
		[JsonProperty("title")]
		public String Title;
	}
	/// <summary>
	/// Event payload listing content ids, item details and money fields. ContentIds is a list of
	/// strings while Contents holds full Content objects; nothing here keeps the two lists aligned.
	/// </summary>
	public class CustomData {
		[JsonProperty("contentCategory")]
		public String ContentCategory;
		[JsonProperty("contentIds")]
		public List<String> ContentIds;
		[JsonProperty("contentName")]
		public String ContentName;
		[JsonProperty("contentType")]
		public String ContentType;
		[JsonProperty("contents")]
		public List<Content> Contents;
		[JsonProperty("currency")]
		public String Currency;
		/// <summary>
		/// Arbitrary extra key and value pairs, both strings; numbers have to be formatted before
		/// being stored here.
		/// </summary>
		[JsonProperty("customProperties")]
		public Dictionary<String, String> CustomProperties;
		[JsonProperty("deliveryCategory")]
		public String DeliveryCategory;
		[JsonProperty("itemNumber")]
		public String ItemNumber;
		/// <summary>
		/// A string, not a number, so it is written to JSON quoted exactly as assigned.
		/// </summary>
		[JsonProperty("numItems")]
		public String NumItems;
		[JsonProperty("orderId")]
		public String OrderId;
		/// <summary>
		/// Single, like Value below, so fractional amounts carry float rounding.
		/// </summary>
		[JsonProperty("predictedLtv")]
		public Nullable<Single> PredictedLtv;
		[JsonProperty("searchString")]
		public String SearchString;
		[JsonProperty("status")]
		public String Status;
		[JsonProperty("value")]
		public Nullable<Single> Value;
	}
}

namespace Solrivex.Network.Api.Fanrace.Dto {
	/// <summary>
	/// Fanrace copy of the piggy-bank classes, field for field the same as the others.
	/// </summary>
	public class HeadlinePiggyBankCollectibleDTO {
		[JsonProperty("amount")]
		public Nullable<Double> Amount;
		[JsonProperty("currencyParams")]
		public List<MapEntryStringValueDTO> CurrencyParams;
		[JsonProperty("currencyType")]
		public String CurrencyType;
	}
	public class HeadlinePiggyBankInfoDTO {
		[JsonProperty("paymentOptionNoPromoWrapper")]
		public SourceAwarePaymentOptionWrapperDTO PaymentOptionNoPromoWrapper;
		[JsonProperty("paymentOptionWrapper")]
		public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper;
		[JsonProperty("promotions")]
		public List<HeadlinePiggyBankPromotionDTO> Promotions;
		[JsonProperty("state")]
		public HeadlinePiggyBankStateDTO State;
	}
	public class HeadlinePiggyBankPromotionDTO {
		[JsonProperty("finalValue")]
		public Nullable<Double> FinalValue;
		[JsonProperty("highRollerOnly")]
		public Nullable<Boolean> HighRollerOnly;
		[JsonProperty("multiplier")]
		public Nullable<Double> Multiplier;
		[JsonProperty("promotionType")]
		public String PromotionType;
		[JsonProperty("timeToEndMS")]
		public Nullable<Int64> TimeToEndMS;
	}
	public class HeadlinePiggyBankStateDTO {
		[JsonProperty("collectibles")]
		public List<HeadlinePiggyBankCollectibleDTO> Collectibles;
		[JsonProperty("currentAmount")]
		public Nullable<Double> CurrentAmount;
		[JsonProperty("headline")]
		public String Headline;
		[JsonProperty("initialAmount")]
		public Nullable<Double> InitialAmount;
		[JsonProperty("maxAmount")]
		public Nullable<Double> MaxAmount;
		[JsonProperty("price")]
		public Nullable<Double> Price;
	}
}

namespace Solrivex.Network.Api.GalacticAdventure.Dto {
	/// <summary>
	/// GalacticAdventure copy; same keys, separate types.
	/// </summary>
	public class HeadlinePiggyBankCollectibleDTO {
		[JsonProperty("amount")]
		public Nullable<Double> Amount;
		[JsonProperty("currencyParams")]
		public List<MapEntryStringValueDTO> CurrencyParams;
		[JsonProperty("currencyType")]
		public String CurrencyType;
	}
	public class HeadlinePiggyBankInfoDTO {
		[JsonProperty("paymentOptionNoPromoWrapper")]
		public SourceAwarePaymentOptionWrapperDTO PaymentOptionNoPromoWrapper;
		[JsonProperty("paymentOptionWrapper")]
		public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper;
		[JsonProperty("promotions")]
		public List<HeadlinePiggyBankPromotionDTO> Promotions;
		[JsonProperty("state")]
		public HeadlinePiggyBankStateDTO State;
	}
	public class HeadlinePiggyBankPromotionDTO {
		[JsonProperty("finalValue")]
		public Nullable<Double> FinalValue;
		[JsonProperty("highRollerOnly")]
		public Nullable<Boolean> HighRollerOnly;
		[JsonProperty("multiplier")]
		public Nullable<Double> Multiplier;
		[JsonProperty("promotionType")]
		public String PromotionType;
		[JsonProperty("timeToEndMS")]
		public Nullable<Int64> TimeToEndMS;
	}
	public class HeadlinePiggyBankStateDTO {
		[JsonProperty("collectibles")]
		public List<HeadlinePiggyBankCollectibleDTO> Collectibles;
		[JsonProperty("currentAmount")]
		public Nullable<Double> CurrentAmount;
		[JsonProperty("headline")]
		public String Headline;
		[JsonProperty("initialAmount")]
		public Nullable<Double> InitialAmount;
		[JsonProperty("maxAmount")]
		public Nullable<Double> MaxAmount;
		[JsonProperty("price")]
		public Nullable<Double> Price;
	}
}

namespace Solrivex.Network.Api.Cashinvegas.Dto {
	/// <summary>
	/// Cashinvegas copy, the last in the document, again identical in keys and nullability to the
	/// first.
	/// </summary>
	public class HeadlinePiggyBankCollectibleDTO {
		[JsonProperty("amount")]
		public Nullable<Double> Amount;
		[JsonProperty("currencyParams")]
		public List<MapEntryStringValueDTO> CurrencyParams;
		[JsonProperty("currencyType")]
		public String CurrencyType;
	}
	public class HeadlinePiggyBankInfoDTO {
		[JsonProperty("paymentOptionNoPromoWrapper")]
		public SourceAwarePaymentOptionWrapperDTO PaymentOptionNoPromoWrapper;
		[JsonProperty("paymentOptionWrapper")]
		public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper;
		[JsonProperty("promotions")]
		public List<HeadlinePiggyBankPromotionDTO> Promotions;
		[JsonProperty("state")]
		public HeadlinePiggyBankStateDTO State;
	}
	public class HeadlinePiggyBankPromotionDTO {
		[JsonProperty("finalValue")]
		public Nullable<Double> FinalValue;
		[JsonProperty("highRollerOnly")]
		public Nullable<Boolean> HighRollerOnly;
		[JsonProperty("multiplier")]
		public Nullable<Double> Multiplier;
		[JsonProperty("promotionType")]
		public String PromotionType;
		[JsonProperty("timeToEndMS")]
		public Nullable<Int64> TimeToEndMS;
	}
	/// <summary>
	/// Collectibles here refers to the Cashinvegas collectible class declared just above.
	/// </summary>
	public class HeadlinePiggyBankStateDTO {
		[JsonProperty("collectibles")]
		public List<HeadlinePiggyBankCollectibleDTO> Collectibles;
		[JsonProperty("currentAmount")]
		public Nullable<Double> CurrentAmount;
		[JsonProperty("headline")]
		public String Headline;
		[JsonProperty("initialAmount")]
		public Nullable<Double> InitialAmount;
		[JsonProperty("maxAmount")]
		public Nullable<Double> MaxAmount;
		/// <summary>
		/// Nullable Double; null when the payload carries no price.
		/// </summary>
		[JsonProperty("price")]
		public Nullable<Double> Price;
	}
}
