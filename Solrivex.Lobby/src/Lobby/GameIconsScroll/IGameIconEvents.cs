/*
 * Icons raise click, long-tap and swipe events that carry their model; a subscriber attaches to
 * them and returns an IDisposable for detaching.
 */
using System;
using Pulse.Events;

namespace Solrivex.Lobby.Lobby.GameIconsScroll
{
    public interface IGameIconEvents
    {
        event Action<GameIconModel> Clicked;
        event Action<GameIconModel> LongTapped;
        event Action<GameIconModel, SwipeEvent> Swiped;
    }

    public interface IGameIconEventsSubscriber
    {
        IDisposable Subscribe(IGameIconEvents events);
    }
}
