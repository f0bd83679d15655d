/*
 * Returns a yes-or-no decision for an event paired with a listener.
 */
namespace Pulse.Events;

public interface IEventFilter
{
    bool FilterEvent(IEventListener listener, Event e);
}
