/*
 * Names the confirmation popup events reported through ConfirmationPopup, each tagged with a
 * camelCase Description label.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.DeleteAccount
{
    public enum DeleteAccountConfirmationPopupEventValue
    {
        [Description("displayed")]
        Displayed,

        [Description("confirmClicked")]
        ConfirmClicked,

        [Description("closeClicked")]
        CloseClicked
    }
}
