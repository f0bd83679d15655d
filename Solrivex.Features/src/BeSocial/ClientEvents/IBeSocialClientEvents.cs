
/*
 * Declares tracking calls for display, close, guest, fail, cancel and success outcomes. Each call
 * takes an initiator string, and failures also take an error text.
 */
namespace Solrivex.Features.BeSocial.ClientEvents
{
    public interface IBeSocialClientEvents
    {
        void TrackDisplayed(string initiator);
        void TrackClosed(string initiator);
        void TrackGuest(string initiator);
        void TrackFail(string initiator, string error);
        void TrackCancelled(string initiator);
        void TrackSuccess(string initiator);
    }
}
