/*
 * Receives sent events and exposes a settable flag for blocking them.
 */
namespace Pulse.Events;

public interface IEventListener
{
    bool BlockEvents { get; set; }

    void SendEvent(Event e);
}
