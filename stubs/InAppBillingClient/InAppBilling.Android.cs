// Plain stand-in for the InAppBilling.Android billing service in the version that runs on the Google
// Play Billing Library (Android.BillingClient.Api), written from the callers in
// Solrivex.Android. No store stands behind it and nothing is paid: the service connects, knows
// only the products that a test puts in Products, answers every purchase with PurchaseAnswer
// (BillingUnavailable unless a test sets otherwise) and owns only what such a purchase bought.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.BillingClient.Api;
using Android.Content;

namespace InAppBilling.Android
{
	public interface IBillingService : IDisposable
	{
		bool Connected { get; }

		bool PurchasesSupported { get; }

		Task Connect();

		void Disconect();

		Task<TResponse> SendRequest<TResponse>(BillingRequest<TResponse> request) where TResponse : BillingResponse;

		void QueryPurchases(string itemType, Action<BillingResult, List<Purchase>> action);
	}

	public abstract class BillingResponse
	{
		public int ResponseCode { get; internal set; }

		public bool Success => ResponseCode == (int)BillingResponseCode.Ok;

		public string Message { get; internal set; }
	}

	public class GetSkuDetailsResponse : BillingResponse
	{
		public List<SkuDetails> Details { get; internal set; }
	}

	public class GetBuyIntentResponse : BillingResponse
	{
		public Purchase Purchase { get; internal set; }
	}

	public class ConsumePurchaseResponse : BillingResponse
	{
	}

	public abstract class BillingRequest<TResponse> where TResponse : BillingResponse
	{
		internal abstract TResponse AnswerFrom(BillingService service);
	}

	public class GetSkuDetails : BillingRequest<GetSkuDetailsResponse>
	{
		readonly string _itemType;
		readonly IList<string> _skus;

		public GetSkuDetails(string itemType, IList<string> skus)
		{
			_itemType = itemType;
			_skus = skus;
		}

		internal override GetSkuDetailsResponse AnswerFrom(BillingService service)
		{
			return new GetSkuDetailsResponse
			{
				Details = service.Products.Where(p => p.Type == _itemType && _skus.Contains(p.Sku)).ToList(),
			};
		}
	}

	public class GetBuyIntent : BillingRequest<GetBuyIntentResponse>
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

		internal override GetBuyIntentResponse AnswerFrom(BillingService service)
		{
			var response = new GetBuyIntentResponse { ResponseCode = (int)service.PurchaseAnswer, Message = service.PurchaseAnswer.ToString() };
			if (response.Success)
			{
				response.Purchase = new Purchase
				{
					OrderId = Guid.NewGuid().ToString(),
					DeveloperPayload = _developerPayload,
					OriginalJson = "{\"productId\":\"" + _sku + "\"}",
					Signature = string.Empty,
					PurchaseState = PurchaseState.Purchased,
				};
				service.Owned.Add((_itemType, response.Purchase));
			}
			return response;
		}
	}

	public class ConsumePurchase : BillingRequest<ConsumePurchaseResponse>
	{
		readonly Purchase _purchase;

		public ConsumePurchase(Purchase purchase)
		{
			_purchase = purchase;
		}

		internal override ConsumePurchaseResponse AnswerFrom(BillingService service)
		{
			service.Owned.RemoveAll(owned => owned.Purchase == _purchase);
			return new ConsumePurchaseResponse();
		}
	}

	public class BillingService : IBillingService
	{
		public BillingService(Context context)
		{
		}

		/// <summary>The products the store knows: none unless a test puts some in.</summary>
		public IList<SkuDetails> Products { get; } = new List<SkuDetails>();

		/// <summary>How every purchase is answered: nothing is paid unless a test sets Ok.</summary>
		public BillingResponseCode PurchaseAnswer { get; set; } = BillingResponseCode.BillingUnavailable;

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

		public Task<TResponse> SendRequest<TResponse>(BillingRequest<TResponse> request) where TResponse : BillingResponse
		{
			return Task.FromResult(request.AnswerFrom(this));
		}

		public void QueryPurchases(string itemType, Action<BillingResult, List<Purchase>> action)
		{
			action(new BillingResult(BillingResponseCode.Ok), Owned.Where(owned => owned.ItemType == itemType).Select(owned => owned.Purchase).ToList());
		}

		public void Dispose()
		{
			Connected = false;
		}
	}
}
