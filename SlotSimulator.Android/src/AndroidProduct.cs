/*
 * Adapts a store SKU detail to the product interface, copying id, price text, currency code and a
 * decimal price.
 */
using Solrivex.Common;
using InAppBilling.Android;

namespace SlotSimulator.Android
{
	public class AndroidProduct : IProduct
	{
		private readonly SkuDetail _product;

		public AndroidProduct(SkuDetail product)
		{
			_product = product;
			LocalCurrencyCode = product.PriceCurrencyCode;ProductId = _product.Sku;
			// Prices arrive in millionths of the currency unit: 990000 micros become 0.99.
			LocalCurrencyAmount = _product.PriceAmountMicros / 1000000f;
			LocalCurrencyString = _product.Price;
		}

		public SkuDetail NativeProduct
		{
			get { return _product; }
		}

		public string LocalCurrencyString { get; private set; }

		public double LocalCurrencyAmount { get; private set; }

		public string LocalCurrencyCode { get; private set; }

		public string ProductId { get; private set; }
	}
}
