/*
 * Names the inform popup's displayed and closed events, with Description labels.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.DeleteAccount
{
    public enum DeleteAccountInformPopupEventValue
    {
        [Description("displayed")]
        Displayed,

        [Description("closed")]
        Closed
    }
}
