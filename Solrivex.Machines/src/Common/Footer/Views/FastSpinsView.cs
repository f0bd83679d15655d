/*
 * Keeps the fast-spins toggle in the footer. IsFastSpinsEnable holds the on/off value and starts
 * false. Each change is mirrored into the checkbox state machine as on or off, or as dis_on or
 * dis_off while disabled, before the controller is told. A user click flips the flag and plays a
 * click sound, while ActivateFastSpins forces the flag on without a sound. Show and hide act on
 * the separate states node, enable and disable act on the checkbox, and every method returns early
 * when the node it needs is missing from the layout.
 */
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.Common.Footer.Views
{
    public class FastSpinsView : BaseSlotView<FastSpinsController>
    {
        private readonly CheckBoxNode _fastSpinsCheckBox;
        private readonly Node _fastSpinsNode;
        
        public bool IsFastSpinsEnable { get; private set; }

        public FastSpinsView(Node footer) : base(footer)
        {
            _fastSpinsNode = footer.FindById<Node>("FastSpinsStates");
            _fastSpinsCheckBox = footer.FindById<CheckBoxNode>("FastSpinsCheckbox");
            if (_fastSpinsCheckBox != null)
            {
                _fastSpinsCheckBox.StateMachine.SendEvent(new ParamEvent<string>("off"));
                _fastSpinsCheckBox.Clicked += FastSpinsCheckBoxClicked;
            }
            IsFastSpinsEnable = false;
        }

        private void FastSpinsCheckBoxClicked()
        {
            if (_fastSpinsCheckBox == null) return;
            // Example: a click while off sets the flag to true and sends "on"; the next click sets
            // it to false and sends "off".
            IsFastSpinsEnable = !IsFastSpinsEnable;
            _fastSpinsCheckBox.StateMachine.SendEvent(new ParamEvent<string>(IsFastSpinsEnable ? "on" : "off"));
            _fastSpinsCheckBox.SendEvent("click_sound_play");
            Controller.OnFastSpinsCheckBoxClicked();
        }

        public void ActivateFastSpins()
        {
            if (_fastSpinsCheckBox == null) return;
            IsFastSpinsEnable = true;
            _fastSpinsCheckBox.StateMachine.SendEvent(new ParamEvent<string>(IsFastSpinsEnable ? "on" : "off"));
            // The controller is notified through the same click callback even though no click
            // happened, and also when fast spins were already on.
            Controller.OnFastSpinsCheckBoxClicked();
        }

        public void ShowFastSpins()
        {
            if (_fastSpinsNode == null) return;
            _fastSpinsNode.StateMachine.SendEvent(new ParamEvent<string>("show"));
            // A layout may have the states node without the checkbox.
            if (_fastSpinsCheckBox != null) _fastSpinsCheckBox.IsTouchable = true;
        }

        public void HideFastSpins()
        {
            if (_fastSpinsNode == null) return;
            _fastSpinsNode.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            if (_fastSpinsCheckBox != null) _fastSpinsCheckBox.IsTouchable = false;
        }

        public void EnableFastSpins()
        {
            if (_fastSpinsCheckBox == null) return;
            // Re-enabling restores on or off from the flag, so a value set while the checkbox was
            // disabled is not lost.
            _fastSpinsCheckBox.StateMachine.SendEvent(new ParamEvent<string>(IsFastSpinsEnable ? "on" : "off"));
            _fastSpinsCheckBox.IsTouchable = true;
        }

        public void DisableFastSpins()
        {
            if (_fastSpinsCheckBox == null) return;
            _fastSpinsCheckBox.StateMachine.SendEvent(new ParamEvent<string>(IsFastSpinsEnable ? "dis_on" : "dis_off"));
            _fastSpinsCheckBox.IsTouchable = false;
        }
    }
}
