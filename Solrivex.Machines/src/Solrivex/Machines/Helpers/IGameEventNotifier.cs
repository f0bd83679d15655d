/*
 * Broadcasts a game event to registered listeners and accepts new subscribers.
 */
namespace Solrivex.Machines.Helpers
{
    public interface IGameEventNotifier
    {
        void Notify(GameEventType eventType);
        void Subscribe(IGameEventListener listener);
    }
}
