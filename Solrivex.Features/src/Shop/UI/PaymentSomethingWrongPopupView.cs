/*
 * Binds the payment error popup to its base view over a scene node.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.Shop.UI
{
    public class PaymentSomethingWrongPopupView : PopupsSystemPopupssomethingWentWrongPopupViewBase
    {
        public PaymentSomethingWrongPopupView(Node root) : base(root)
        {
        }
    }
}
