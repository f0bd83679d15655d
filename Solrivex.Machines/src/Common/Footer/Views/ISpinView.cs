/*
 * Drives the spin button view through its spin, stop, autospin and free-spin states. Most calls
 * take extra-bet and free-spin flags, and State reports the current SpinViewState.
 */
namespace Solrivex.Machines.Slots.Common.Footer.Views {
    public interface ISpinView : ISlotVIew {
        void ToDisableSpinState(bool extraBet, bool isFreeSpins);
        void ToDisableStopState(bool extraBet, bool isFreeSpins);
        void ToDisableAutoSpinState(bool extraBet);
        void ToSpinState(bool extraBet, bool isFreeSpins);
        void ToStopState(bool extraBet, bool isFreeSpins);
        void ToAutoSpinState(bool extraBet);
        void ToFreeSpinsState();
        void OnSpaceClicked();

        SpinViewState State { get; }
    }

    /// <summary>
    /// Holds an enabled and a disabled variant for each of spin, stop and autospin.
    /// </summary>
    public enum SpinViewState {
        SpinEnabled,
        SpinDisabled,

        StopEnabled,
        StopDisabled,

        AutospinEnabled,
        AutospinDisabled
    }
}
