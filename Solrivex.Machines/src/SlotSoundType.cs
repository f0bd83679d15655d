/*
 * Lists slot sound categories; Background is the only member, with value 0.
 */
namespace Solrivex.Machines.Slots
{
    public enum SlotSoundType
    {
        Background
    }
}
