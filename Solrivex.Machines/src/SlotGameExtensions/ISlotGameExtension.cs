/*
 * A kind of slot extension that adds no members to ISlotExtension.
 */
namespace Solrivex.Machines.Slots.SlotGameExtensions
{
    public interface ISlotGameExtension : ISlotExtension
    {
    }
}
