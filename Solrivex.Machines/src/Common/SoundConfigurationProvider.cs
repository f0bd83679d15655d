/*
 * Holds per-game sound switches that BaseSlotSoundController reads. They decide whether the
 * background stops on bonus, scatter, end of scatter, free-spin start or addition, and whether the
 * free-spins background starts when the begin-free-spins popup exits. They also set the delay
 * before the spin background gives way to the regular one.
 */
namespace Solrivex.Machines.Slots.Common
{
    public class SoundConfigurationProvider
    {
        public bool StopBackgroundSoundOnBonus { get; private set; }
        public bool StopBackgroundSoundOnScatter { get; private set; }
        public bool StopBackgroundSoundOnEndScatter { get; private set; }
        public bool StopBackgroundSoundOnStartFreeSpins { get; private set; }
        public bool StopBackgroundSoundOnAddFreeSpins { get; private set; }
        public bool StartFreeSpinsBackgroundOnEndFreeSpinsPopup { get; private set; }
        /// <summary>
        /// Milliseconds, used as the TimeTrackingNode threshold; the default of 0 makes the switch
        /// happen on the first frame with any elapsed time.
        /// </summary>
        public int StopSpinBackgroundSoundDelay { get; private set; }
        /// <summary>
        /// Unlike the other settings, this one can be changed after construction.
        /// </summary>
        public bool PlayGeneralWinSound { get; set; }
        /// <summary>
        /// The parameter order differs from the property order (the end-scatter flag comes fifth),
        /// so positional callers must follow this signature.
        /// </summary>
        public SoundConfigurationProvider(
            bool stopBackgroundSoundOnBonus = false,
            bool stopBackgroundSoundOnScatter = false,
            bool stopBackgroundSoundOnStartFreeSpins = false,
            bool stopBackgroundSoundOnAddFreeSpins = false,
            bool stopBackgroundSoundOnEndScatter = false,
            bool startFreeSpinsBackgroundOnEndFreeSpinsPopup = false,
            int stopSpinBackgroundSoundDelay = 0,
            bool playGeneralWinSound = true)
        {
            StopBackgroundSoundOnBonus = stopBackgroundSoundOnBonus;
            StopBackgroundSoundOnScatter = stopBackgroundSoundOnScatter;
            StopBackgroundSoundOnStartFreeSpins = stopBackgroundSoundOnStartFreeSpins;
            StopBackgroundSoundOnAddFreeSpins = stopBackgroundSoundOnAddFreeSpins;
            StopBackgroundSoundOnEndScatter = stopBackgroundSoundOnEndScatter;
            StartFreeSpinsBackgroundOnEndFreeSpinsPopup = startFreeSpinsBackgroundOnEndFreeSpinsPopup;
            StopSpinBackgroundSoundDelay = stopSpinBackgroundSoundDelay;
            PlayGeneralWinSound = playGeneralWinSound;
        }
    }
}
