/*
 * Looks up products through the billing facade and wraps each result as an AndroidProduct.
 * Unreachable stores and unknown ids arrive as exceptions from the facade, not as null.
 */
using System.Threading.Tasks;
using Solrivex.Common;

namespace SlotSimulator.Android
{
	public class AndroidProdustStore : IProductStore
	{
		private readonly BillingServiceFacade _billingService;

		public AndroidProdustStore(BillingServiceFacade billingService)
		{
			_billingService = billingService;
		}

		public async Task<IProduct> GetProductAsync(string productId)
		{
			return new AndroidProduct(await _billingService.GetProduct(productId));
		}

		public async Task<IProduct> GetProductAsync(string productId, bool isSubscription)
		{
			return new AndroidProduct(await _billingService.GetProduct(productId, isSubscription));
		}
	}
}
