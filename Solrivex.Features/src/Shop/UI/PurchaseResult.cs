/*
 * Lists the two outcomes of a purchase: purchased or cancelled.
 */
namespace Solrivex.Features.Shop.UI
{
    public enum PurchaseResult
    {
        Purchased,
        Cancelled
    }
}
