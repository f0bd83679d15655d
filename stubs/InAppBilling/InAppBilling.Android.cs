// Plain stand-in for the InAppBilling.Android billing service (the in-app billing v3 version that
// the slot simulator uses), written from the callers in SlotSimulator.Android. No store stands
// behind it and nothing is paid: the service connects, knows only the products that a test puts in
// Products, answers every purchase with PurchaseAnswer (billing unavailable unless a test sets
// otherwise) and owns only what such a purchase bought.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;

namespace InAppBilling.Android
{
	public static class BillingResponseCodes
	{
		public const int Ok = 0;
		public const int BillingUnavailable = 3;
		public const int UserCancelled = -1005;
	}

	public class SkuDetail
	{
		public string Sku { get; set; }

		public string Type { get; set; }

		public string Price { get; set; }

		public long PriceAmountMicros { get; set; }

		public string PriceCurrencyCode { get; set; }
	}

	public class Purchase
	{
		public string DeveloperPayload { get; set; }

		public string OriginalJson { get; set; }

		public string Signature { get; set; }
	}

	public interface IBillingService : IDisposable
	{
		bool Connected { get; }

		bool PurchasesSupported { get; }

		Task Connect();

		void Disconect();

		Task<BillingResponse> SendRequest(BillingRequest request);

		void HandleActivityResult(int requestCode, int resultCode, Intent data);
	}

	public class BillingResponse
	{
		public int ResponseCode { get; internal set; }

		public bool Success => ResponseCode == BillingResponseCodes.Ok;

		public string Message { get; internal set; }
	}

	public class GetSkuDetailsResponse : BillingResponse
	{
		public IList<SkuDetail> Details { get; internal set; }
	}

	public class GetPurchasesResponse : BillingResponse
	{
		public IList<Purchase> PurchasedItems { get; internal set; }
	}

	public class GetBuyIntentResponse : BillingResponse
	{
		public Purchase Purchase { get; internal set; }
	}

	public abstract class BillingRequest
	{
		internal abstract BillingResponse AnswerFrom(BillingService service);
	}

	public class GetSkuDetails : BillingRequest
	{
		readonly string _itemType;
		readonly string[] _skus;

		public GetSkuDetails(string itemType, string[] skus)
		{
			_itemType = itemType;
			_skus = skus;
		}

		internal override BillingResponse AnswerFrom(BillingService service)
		{
			return new GetSkuDetailsResponse
			{
				Details = service.Products.Where(p => p.Type == _itemType && _skus.Contains(p.Sku)).ToList(),
			};
		}
	}

	public class GetPurchases : BillingRequest
	{
		readonly string _itemType;

		public GetPurchases(string itemType)
		{
			_itemType = itemType;
		}

		internal override BillingResponse AnswerFrom(BillingService service)
		{
			return new GetPurchasesResponse
			{
				PurchasedItems = service.Owned.Where(owned => owned.ItemType == _itemType).Select(owned => owned.Purchase).ToList(),
			};
		}
	}

	public class GetBuyIntent : BillingRequest
	{
		readonly string _sku;
		readonly string _itemType;
		readonly string _developerPayload;

		public GetBuyIntent(string sku, string itemType, string developerPayload)
		{
			_sku = sku;
			_itemType = itemType;
			_developerPayload = developerPayload;
		}

		internal override BillingResponse AnswerFrom(BillingService service)
		{
			var response = new GetBuyIntentResponse { ResponseCode = service.PurchaseAnswer, Message = "Purchase answered " + service.PurchaseAnswer };
			if (response.Success)
			{
				response.Purchase = new Purchase
				{
					DeveloperPayload = _developerPayload,
					OriginalJson = "{\"productId\":\"" + _sku + "\"}",
					Signature = string.Empty,
				};
				service.Owned.Add((_itemType, response.Purchase));
			}
			return response;
		}
	}

	public class ConsumePurchase : BillingRequest
	{
		readonly Purchase _purchase;

		public ConsumePurchase(Purchase purchase)
		{
			_purchase = purchase;
		}

		internal override BillingResponse AnswerFrom(BillingService service)
		{
			service.Owned.RemoveAll(owned => owned.Purchase == _purchase);
			return new BillingResponse();
		}
	}

	public class BillingService : IBillingService
	{
		public BillingService(Context context)
		{
		}

		/// <summary>The products the store knows: none unless a test puts some in.</summary>
		public IList<SkuDetail> Products { get; } = new List<SkuDetail>();

		/// <summary>How every purchase is answered: nothing is paid unless a test sets Ok.</summary>
		public int PurchaseAnswer { get; set; } = BillingResponseCodes.BillingUnavailable;

		internal List<(string ItemType, Purchase Purchase)> Owned { get; } = new List<(string, Purchase)>();

		public bool Connected { get; private set; }

		public bool PurchasesSupported => Connected;

		public Task Connect()
		{
			Connected = true;
			return Task.CompletedTask;
		}

		public void Disconect()
		{
			Connected = false;
		}

		public Task<BillingResponse> SendRequest(BillingRequest request)
		{
			return Task.FromResult(request.AnswerFrom(this));
		}

		/// <summary>No purchase screen is ever opened, so no result comes back to handle.</summary>
		public void HandleActivityResult(int requestCode, int resultCode, Intent data)
		{
		}

		public void Dispose()
		{
			Connected = false;
		}
	}
}
