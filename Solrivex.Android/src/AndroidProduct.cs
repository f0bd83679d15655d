/*
 * Adapts SkuDetails to IProduct by copying the SKU, currency code, display price and numeric
 * amount once, in the constructor.
 */
using Android.BillingClient.Api;
using Solrivex.Common;

namespace Solrivex.Android
{
	public class AndroidProduct : IProduct
	{
		private readonly SkuDetails _product;

		public AndroidProduct(SkuDetails product)
		{
			_product = product;

			LocalCurrencyCode = product.PriceCurrencyCode;
			ProductId = _product.Sku;
			// Micros are millionths of the currency unit, so 4990000 becomes 4.99. The division is
			// done in float before the result widens to double.
			LocalCurrencyAmount = _product.PriceAmountMicros / 1000000f;
			LocalCurrencyString = _product.Price;
		}

		public SkuDetails NativeProduct => _product;

		public string LocalCurrencyString { get; private set; }

		public double LocalCurrencyAmount { get; private set; }

		public string LocalCurrencyCode { get; private set; }

		public string ProductId { get; private set; }
	}
}
