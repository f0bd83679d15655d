/*
 * Reports that the chat button was displayed and that the chat was opened, with the place.
 */
namespace Solrivex.Common.Intercom
{
    public interface IIntercomClientEvents
    {
        void ButtonDisplayed();
        void ChatOpenedInExternalBrowser();
        void ChatOpened(IntercomPlace place);
    }
}
