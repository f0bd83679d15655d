/*
 * Names the warning popup events reported through WarningPopup, each tagged with a Description
 * label.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.DeleteAccount
{
    public enum DeleteAccountWarningPopupEventValue
    {
        [Description("displayed")]
        Displayed,

        [Description("okClicked")]
        OkClicked,

        [Description("closeClicked")]
        CloseClicked
    }
}
