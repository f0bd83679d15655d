/*
 * Names the request popup events reported through RequestPopup, each tagged with a Description
 * label.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.DeleteAccount
{
    public enum DeleteAccountRequestPopupEventValue
    {
        [Description("displayed")]
        Displayed,

        [Description("okClicked")]
        OkClicked,

        [Description("closeClicked")]
        CloseClicked
    }
}
