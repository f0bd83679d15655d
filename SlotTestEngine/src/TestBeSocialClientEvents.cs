/*
 * Stubs the BeSocial client event tracker for the test engine. Every tracking call throws
 * NotImplementedException, whether it reports a display, close, guest, failure, cancellation or
 * success. Any code path that reports a BeSocial event therefore fails immediately instead of
 * recording it.
 */
using System;
using Solrivex.Features.BeSocial.ClientEvents;

namespace SlotTestEngine
{
    internal class TestBeSocialClientEvents: IBeSocialClientEvents
    {
        public void TrackDisplayed(string initiator)
        {
            throw new NotImplementedException();
        }

        public void TrackClosed(string initiator)
        {
            throw new NotImplementedException();
        }

        public void TrackGuest(string initiator)
        {
            throw new NotImplementedException();
        }

        public void TrackFail(string initiator, string error)
        {
            throw new NotImplementedException();
        }

        public void TrackCancelled(string initiator)
        {
            throw new NotImplementedException();
        }

        public void TrackSuccess(string initiator)
        {
            throw new NotImplementedException();
        }
    }
}
