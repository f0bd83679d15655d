/*
 * Store product id with its price as localized text, amount and currency code.
 */
namespace Solrivex.Common
{
	public interface IProduct
	{
		string LocalCurrencyString { get; }
		double LocalCurrencyAmount { get; }
		string LocalCurrencyCode { get; }
		string ProductId { get; }
	}
}
