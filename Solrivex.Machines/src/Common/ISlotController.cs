/*
 * Receives the notification that slot loading has finished.
 */
namespace Solrivex.Machines.Slots.Common
{
    public interface ISlotController
    { 
        void SlotLoadFinished();
    }
}
