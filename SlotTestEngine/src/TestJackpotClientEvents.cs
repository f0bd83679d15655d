/*
 * Stubs jackpot client event tracking: both the congratulations call and the info-click call throw
 * NotImplementedException.
 */
using System;
using Solrivex.Features.Jackpot.ClientEvents;

namespace SlotTestEngine
{
    public class TestJackpotClientEvents : IJackpotClientEvents
    {
        public void TrackCongrats(JackpotCongratsEventValue eventValue, string id, string additionalInfo = null)
        {
            throw new System.NotImplementedException();
        }

        public void TrackInfoClick()
        {
            throw new System.NotImplementedException();
        }
    }
}
