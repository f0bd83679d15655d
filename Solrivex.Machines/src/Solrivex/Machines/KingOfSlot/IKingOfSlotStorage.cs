/*
 * Gets and stores a king user id keyed by machine id.
 */
namespace Solrivex.Machines.KingOfSlot
{
    public interface IKingOfSlotStorage
    {
        long GetKingOfSlot(string machineId);

        void StoreKingOfSlot(string machineId, long kingUserId);
    }
}
