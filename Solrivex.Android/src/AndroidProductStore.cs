/*
 * Looks up a product's SkuDetails through the billing facade and wraps it in an AndroidProduct.
 * Any exception the facade throws reaches the caller unchanged.
 */
using System.Threading.Tasks;
using Solrivex.Common;

namespace Solrivex.Android
{
	public class AndroidProductStore : IProductStore
	{
		private readonly BillingServiceFacade _billingService;

		public AndroidProductStore(BillingServiceFacade billingService)
		{
			_billingService = billingService;
		}

		public async Task<IProduct> GetProductAsync(string productId, bool isSubscription)
		{
			var product = await _billingService.GetProduct(productId, isSubscription);

			return new AndroidProduct(product);
		}
	}
}
