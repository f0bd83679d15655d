/*
 * Lets a slot game list, add and look up registered extensions by their type.
 */
namespace Solrivex.Machines.Slots.SlotGameExtensions
{
    public interface IExtendedSpinsSlotGame
    {
        ISlotExtension[] GetSlotExtensions();

        void AddSlotExtension(ISlotExtension slotExtension);

        T GetRegisteredExtension<T>() where T : ISlotExtension;
    }
}
