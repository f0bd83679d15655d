namespace Solrivex.Machines.Slots
{
    /// <summary>
    /// One rule of a slot's sound: when Trigger fires, the sound of SoundType goes to SoundState.
    /// </summary>
    public class SlotSoundConfigEntry
    {
        public SlotSoundType SoundType { get; set; }

        public SoundState SoundState { get; set; }

        public string Trigger { get; set; }
    }
}
