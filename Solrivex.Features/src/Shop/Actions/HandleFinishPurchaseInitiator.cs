/*
 * Tells whether a finish-purchase flow was started from the shop or from somewhere else.
 */
namespace Solrivex.Features.Shop.Actions
{
    public enum HandleFinishPurchaseInitiator
    {
        Shop,
        Other
    }
}
