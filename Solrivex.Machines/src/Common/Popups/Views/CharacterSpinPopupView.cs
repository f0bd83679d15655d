/*
 * Popup view with the id "CharacterSpin". Its Spin, Hide, Idle and Show methods each post one
 * string event ("spin", "hide", "idle" or "show") through the base view's PostEvent. This lets the
 * controller drive the character scene by name.
 */
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.Common.Popups.Views
{
    internal class CharacterSpinPopupView : BaseSlotPopupView<CharacterSpinPopupController>
    {
        public override string PopupId => "CharacterSpin";

        public CharacterSpinPopupView(Node parent, Node view) : base(parent, view)
        { }

        public void Spin()
        {
            PostEvent(new ParamEvent<string>("spin"));
        }

        public void Hide()
        {
            PostEvent(new ParamEvent<string>("hide"));
        }

        public void Idle()
        {
            PostEvent(new ParamEvent<string>("idle"));
        }

        public void Show()
        {
            PostEvent(new ParamEvent<string>("show"));
        }
    }
}
