/*
 * Reporting contract for level-up notifications, shares that are started, and machine icons that
 * fail to load, keyed by the sibling enums.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Lobby.Lobby.LevelUp.ClientEvents
{
    public interface ILevelUpClientEvents
    {
        void Notification(NotificationName name, NotificationEventValue value);

        void SharingInitiated(LevelUpSharingType type, LevelUpSharingInitiator initiator, LevelUpSharingMode mode);

        void MachineIconNotLoaded(NotificationName place);
    }
}
