/*
 * Names the two outcomes the card popup can end with: Shop or Close.
 */
namespace Solrivex.Features.ContinuesPurchase.UI
{
    public enum CardPopupResult
    {
        Shop,
        Close
    }
}
