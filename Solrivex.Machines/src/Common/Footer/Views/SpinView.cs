/*
 * Finds "PlayBtn" in the footer and forwards its clicks, long touches and the space key to the
 * controller. Each To...State method passes a logical SpinViewState and a button-state name to
 * SetState. SetState stores the state, sets touchability and sends the name to the button's state
 * machine. The controller reads State to decide what a tap means.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.Common.Footer.Views
{
    /// <summary>
    /// The footer's spin button ("PlayBtn"): it shows the spin, stop and autospin modes, each in an
    /// enabled and a disabled form, with extra-bet and free-spin looks, and reports clicks, long
    /// touches and the space key to its controller.
    /// </summary>
    public class SpinView : BaseSlotView<SpinViewController>, ISpinView
    {
        private readonly ButtonNode _playButton;

        public SpinView(Node footer) : base(footer)
        {
            _playButton = footer.FindById<ButtonNode>("PlayBtn");
            _playButton.Clicked += OnPlayButtonClicked;
            _playButton.LongTouched += OnPlayButtonLongTouched;
        }

        public SpinViewState State { get; private set; }

        public void ToDisableSpinState(bool extraBet, bool isFreeSpins)
        {
            // Free spins win over extra bet when the name is picked. For example, isFreeSpins true
            // with extraBet true gives "dis_freeSpin".
            SetState(SpinViewState.SpinDisabled, isFreeSpins ? "dis_freeSpin" : extraBet ? "dis_spin_extra" : "dis_spin");
        }

        public void ToDisableStopState(bool extraBet, bool isFreeSpins)
        {
            SetState(SpinViewState.StopDisabled, isFreeSpins ? "dis_freeSpin_stop" : extraBet ? "dis_extra_stop" : "dis_stop");
        }

        /// <summary>
        /// extraBet is not used here, so autospin has a single look either way.
        /// </summary>
        public void ToDisableAutoSpinState(bool extraBet)
        {
            SetState(SpinViewState.AutospinDisabled, "dis_autospin");
        }

        public void ToSpinState(bool extraBet, bool isFreeSpins)
        {
            SetState(SpinViewState.SpinEnabled, isFreeSpins ? "up_freeSpin" : extraBet ? "up_extra" : "up");
        }

        public void ToStopState(bool extraBet, bool isFreeSpins)
        {
            SetState(SpinViewState.StopEnabled, isFreeSpins ? "up_freeSpin_stop" : extraBet ? "up_extra_stop" : "up_stop");
        }

        public void ToAutoSpinState(bool extraBet)
        {
            SetState(SpinViewState.AutospinEnabled, "up_autospin");
        }

        /// <summary>
        /// Free spins play on their own; the button only shows that they run.
        /// </summary>
        public void ToFreeSpinsState()
        {
            // This gives the same state and name as ToDisableSpinState with isFreeSpins true, but
            // it ignores the current free-spin and extra-bet flags.
            SetState(SpinViewState.SpinDisabled, "dis_freeSpin");
        }

        public void OnSpaceClicked()
        {
            // This call does not check IsTouchable. SpinButtonClicked acts only in the three
            // enabled states, so a space press while the button is disabled does nothing.
            OnPlayButtonClicked();
        }

        private void SetState(SpinViewState state, string buttonState)
        {
            State = state;
            // Only the three enabled states make the button touchable; every disabled form, and
            // the free-spin look, blocks touches.
            var enabled = state == SpinViewState.SpinEnabled || state == SpinViewState.StopEnabled || state == SpinViewState.AutospinEnabled;
            _playButton.IsTouchable = enabled;
            // When the button has no state machine, only State and touchability change and no look
            // is sent.
            _playButton.StateMachine?.SendEvent(new ParamEvent<string>(buttonState));
        }

        private void OnPlayButtonClicked()
        {
            Controller.SpinButtonClicked();
        }

        private void OnPlayButtonLongTouched()
        {
            Controller.SpinButtonLongTouched();
        }

        public override void Dispose()
        {
            // Removes both handlers attached in the constructor.
            _playButton.Clicked -= OnPlayButtonClicked;
            _playButton.LongTouched -= OnPlayButtonLongTouched;
        }
    }
}
