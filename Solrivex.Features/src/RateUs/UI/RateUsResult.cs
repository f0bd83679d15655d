/*
 * Lists the outcomes of the rate-us prompt: rate, cancel or later.
 */
namespace Solrivex.Features.RateUs.UI
{
    public enum RateUsResult
    {
        Rate,
        Cancel,
        Later
    }
}
