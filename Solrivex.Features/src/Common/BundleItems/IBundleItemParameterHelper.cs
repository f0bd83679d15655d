using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Pulse.Scene;

namespace Solrivex.Features.Common.BundleItems
{
	/// <summary>
	/// Provides typical set of parameters used in item descriptors.
	/// </summary>
	public interface IBundleItemParameterHelper
	{
		/// <summary>
		/// Sets typical set of params on compensation item view defined by itemNode
		/// </summary>
		/// <param name="view">Item node root</param>
		/// <param name="compensationGift">Defines parameters to set</param>
		/// <param name="noMask">Set if no mask required on icon</param>
		void SetCompensationItem(Node view, CompensationGiftDTO compensationGift, bool noMask = true);

		/// <summary>
		/// Sets parameters on itemNode/view
		/// </summary>
		/// <param name="itemType">item type to sent as item_type param</param>
		/// <param name="view">item node to send parameters to</param>
		/// <param name="parameters">Parameters to display in the item</param>
		/// <param name="count">Count to display</param>
		/// <param name="currencyParams">args joined in string to display</param>
		/// <param name="combineKeyValueParams">should key and value combined together</param>
		/// <param name="noMask">Set if no mask required on icon</param>
		void SetWithCountAndCurrencyParams(string itemType, Node view, List<MapEntryStringValueDTO> parameters, string count, string currencyParams, bool combineKeyValueParams, bool noMask = true);

		/// <summary>
		/// noMask has no default here, unlike the other setters.
		/// </summary>
		void SetCollectibleItem(string itemType, Node view, PiggyBankCollectibleStateDTO collectible, bool noMask);

		/// <summary>
		/// Amount is shown together with the currency params string.
		/// </summary>
		void SetGeneralCollectibleItem(string itemType, Node view, string currencyParams, double amount);

		/// <summary>
		/// Same shape as SetGeneralCollectibleItem, but for reward collectibles.
		/// </summary>
		void SetRewardCollectibleItem(string itemType, Node view, string currencyParams, double amount);

		/// <summary>
		/// noMask defaults to true, meaning the icon gets no mask.
		/// </summary>
		void SetupExtraPurchaseItem(string itemType, Node view, ExtraPurchaseItemDTO extraPurchaseItem, bool noMask = true);

		/// <summary>
		/// List overload. Entries are key/value pairs from the server DTO.
		/// </summary>
		void SetupParameters(string itemType, Node view, List<MapEntryStringValueDTO> parameters, bool noMask = true);
		
		/// <summary>
		/// Dictionary overload, so each key appears at most once, unlike the list form.
		/// </summary>
		void SetupParameters(string itemType, Node view, Dictionary<string, string> parameters, bool noMask = true);

		/// <summary>
		/// fieldId is optional. When it is null, no target field is named.
		/// </summary>
		void SetupExtraPurchaseParameter(string itemType, Node view, MapEntryStringValueDTO parameter, string fieldId = null, bool noMask = true);

		/// <summary>
		/// GetCountText overloads take each DTO that carries a count, and return the count as
		/// display text.
		/// </summary>
		string GetCountText(List<MapEntryStringValueDTO> parameters);

		string GetCountText( ExtraPurchaseItemDTO extraItem );
		
		string GetCountText( CompensationsGiftDTO compensationGift );

		string GetCountText( CompensationGiftDTO compensationGift );

		string GetCountText(PiggyBankCollectibleStateDTO piggyBankCollectible);

		/// <summary>
		/// Turns a JSON string into parameter entries. combineKeyValueParams has the same meaning
		/// as in SetWithCountAndCurrencyParams.
		/// </summary>
		List<MapEntryStringValueDTO> TryExtractParamsFromJson(string jsonString, bool combineKeyValueParams = false);

		/// <summary>
		/// Builds parameter entries from the currency params string and an amount.
		/// </summary>
		List<MapEntryStringValueDTO> ConvertCurrencyParams(string currencyParams, double amount);
	}
}
