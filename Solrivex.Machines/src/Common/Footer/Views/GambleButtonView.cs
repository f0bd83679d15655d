/*
 * Shows and hides the gamble button by sending show_gamble or hide_gamble to the gamble node and
 * setting the button's touchability to match, and passes clicks to the GambleButtonController. The
 * constructor looks up both nodes, and the methods use them without null checks, so the footer
 * layout must contain them.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Pulse;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.Common.Footer.Views
{
    public class GambleButtonView : BaseSlotView<GambleButtonController>
    {
        private readonly ButtonNode _gambleButton;
        private readonly Node _gambleNode;

        public GambleButtonView(Node footer) : base(footer)
        {
            _gambleNode = footer.FindById<Node>("gamble");
            _gambleButton = footer.FindById<ButtonNode>("gambleBtn");
            _gambleButton.Clicked += GambleButtonClicked;
        }

        private void GambleButtonClicked()
        {
            Controller.OnGambleButtonClicked();
        }

        public void ShowGamble()
        {
            _gambleNode.StateMachine.SendEvent(new ParamEvent<string>("show_gamble"));
            _gambleButton.IsTouchable = true;
        }

        public void HideGamble()
        {
            _gambleNode.StateMachine.SendEvent(new ParamEvent<string>("hide_gamble"));
            _gambleButton.IsTouchable = false;
        }

        public bool IsShown()
        {
            var showGambleState = _gambleNode.StateMachine.FindStateById("show_gamble").Status;
            var idleState = _gambleNode.StateMachine.FindStateById("idle").Status;

            // The button counts as shown when either the show_gamble or the idle state is entering
            // or entered, so a node still in transition into either state already reports true.
            return (showGambleState == StateStatus.Entering || showGambleState == StateStatus.Entered) || idleState == StateStatus.Entering || idleState == StateStatus.Entered;
        }
    }
}
