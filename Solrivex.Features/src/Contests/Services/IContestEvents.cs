/*
 * Pairs an interface exposing the booster purchase event with one that has a matching notify
 * method.
 */
using System;

namespace Solrivex.Features.Contests.Services
{
    public interface IContestEvents
    {
        event Action ContestBoosterPurchased;
    }
    
    public interface IContestEventsNotifier
    {
        void OnContestBoosterPurchased();
    }
}
