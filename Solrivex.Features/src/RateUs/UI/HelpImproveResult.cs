/*
 * Lists the outcomes of the help-improve prompt: cancel, yes or no.
 */
namespace Solrivex.Features.RateUs.UI
{
    public enum HelpImproveResult
    {
        Cancel,
        Yes,
        No
    }
}
