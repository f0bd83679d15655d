/*
 * Gives the purchase-success stamp item a view type that PurchaseSuccessfulView creates through
 * its view factory.
 */
using Pulse.Scene;

namespace Solrivex.Features.PaymentSituations.UI
{
    public class StampSuccessItem : Solrivex.BaseViews.Popups.PopupsPurchaseSuccessfulItemsStampViewBase
    {
        public StampSuccessItem(Node root) : base(root)
        {
        }
    }
}
