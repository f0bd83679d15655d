/*
 * Answers, for a trigger string from the server, whether the piggy bank popup or the personal
 * offer popup may be shown.
 */
using Solrivex.Common.Operations;

namespace Solrivex.Features.PiggyBank.Services
{
    public interface IPiggyBankTriggerChecker
    {
        bool CanShowPiggyBankPopup(string serverTrigger);
        bool CanShowPersonalOfferPopup(string serverTrigger);
    }
}
