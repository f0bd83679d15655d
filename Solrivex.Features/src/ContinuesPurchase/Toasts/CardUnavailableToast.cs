/*
 * A temporary toast that shows the card-unavailable message on the toasts view and hides it with
 * the continuing-purchase hide call.
 */
using Solrivex.Features.Toasts;

// ReSharper disable once CheckNamespace
namespace Solrivex.Features.ContinuesPurchase.Toasts
{
    public class CardUnavailableToast : TemporaryToast
    {
        protected override void ShowToast(ToastsView view)
        {
            view.ContinuousPurchase_card_unavailable();
        }

        protected override void HideToast(ToastsView view)
        {
            view.ContinuousPurchase_hide();
        }
    }
}
