/*
 * Subscribe takes a source of game icon events and returns an IDisposable handle for that
 * subscription.
 */
using System;

namespace Solrivex.Features.Common.GameIconsScroll
{
    public interface IGameIconEventsSubscriber
    {
        IDisposable Subscribe(IGameIconEvents events);
    }
}
