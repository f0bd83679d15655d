/*
 * Declares tracking calls for the delete account flow: the settings click, each popup's events and
 * the deletion result.
 */
namespace Solrivex.Features.DeleteAccount
{
    public interface IDeleteAccountClientEvents
    {
        void SettingsDeleteAccountClicked();
        void RequestPopup(DeleteAccountRequestPopupEventValue value);
        void WarningPopup(DeleteAccountWarningPopupEventValue value);
        void ConfirmationPopup(DeleteAccountConfirmationPopupEventValue value);
        /// <summary>
        /// additionalParams defaults to null when omitted.
        /// </summary>
        void AccountDelete(AccountDeleteResultEventValue value, string additionalParams = null);
        void InformPopup(DeleteAccountInformPopupEventValue value);
    }
}
