/*
 * Drives a popup through the state machine on its inner "popup" node. ShowWin sends "bigwin" to
 * that machine. When the "bigwin" state's enter action reports Done, Close runs, sends "empty" to
 * reset the machine and then closes through the base view. PopupId reports SlotPopups.EpicWin.
 */
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Pulse;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.Common.Popups.Views
{
    class BigWinPopupView : BaseSlotPopupView<BigWinPopupController>
    {
        private Node _popupNode;

        public BigWinPopupView(Node parent, Node view) : base(parent, view)
        {
            _popupNode = view.FindById("popup");
            // Closing is tied to the animation finishing, so the popup dismisses itself without a
            // separate timer.
            _popupNode.StateMachine.FindStateById<BaseState>("bigwin").EnterAction.Done += Close;
        }

        public override string PopupId => SlotPopups.EpicWin;

        public override void Close()
        {
            // The reset event is sent before base.Close so the popup's machine leaves "bigwin"
            // before the view closes.
            _popupNode.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            base.Close();
        }

        public void ShowWin(string winName)
        {
            // The node is looked up again from _view on each call instead of reusing the one found
            // in the constructor.
            _popupNode = _view.FindById("popup");

            // Every branch, including default, sends the same "bigwin" event, so any name,
            // including null or an unknown one, reaches the same state.
            switch (winName)
            {
                case "Big Win":
                    _popupNode.StateMachine.SendEvent(new ParamEvent<string>("bigwin"));
                    break;
                case "Mega Win":
                    _popupNode.StateMachine.SendEvent(new ParamEvent<string>("bigwin"));
                    break;
                case "Epic Win":
                    _popupNode.StateMachine.SendEvent(new ParamEvent<string>("bigwin"));
                    break;
                default:
                    _popupNode.StateMachine.SendEvent(new ParamEvent<string>("bigwin"));
                    break;
            }
        }
    }
}
