/*
 * Relays game icon interactions: each notify method raises the event with the same name, passing
 * the place hint and model through unchanged. One instance can therefore serve both as the raiser
 * and as the event source, through its two interfaces. Every event starts with an empty handler,
 * so raising one with no subscribers does nothing instead of throwing.
 */
using System;
using Solrivex.Features.Common.GameIconsScroll;
using Pulse.Events;

namespace Solrivex.Features.Common.GameIconsScroll
{
    public class GameIconEvents : IGameIconEvents, IGameIconEventsNotifier
    {
        public event Action<string, GameIconModel> Clicked = (a, b) => { };

        public void OnClicked(string placeHint, GameIconModel model)
        {
            Clicked(placeHint, model);
        }

        public event Action<string, GameIconModel> PlayVideoClicked = (a, b) => { };

        public void OnPlayVideoClicked(string placeHint, GameIconModel model)
        {
            PlayVideoClicked(placeHint, model);
        }

        public event Action<string, GameIconModel> LongTapped = (a, b) => { };

        public void OnLongTapped(string placeHint, GameIconModel model)
        {
            LongTapped(placeHint, model);
        }

        public event Action<string, GameIconModel, SwipeEvent> Swiped = (a, b, c) => { };

        public void OnSwiped(string placeHint, GameIconModel model, SwipeEvent e)
        {
            Swiped(placeHint, model, e);
        }
    }
}
