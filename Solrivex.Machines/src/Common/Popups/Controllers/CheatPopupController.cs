/*
 * Exposes a cheat popup view to callers: ShowPopup asks the view to Display itself and ClosePopup
 * asks it to Close, and the class keeps no state of its own.
 */
using Pulse;
using Solrivex.Machines.Slots.Common.Popups.Views;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    internal class CheatPopupController : BaseSlotPopupController<CheatPopupView>
    {
        public CheatPopupController(CheatPopupView popupView, ServiceContainer container) : base(popupView, container)
        {
        }

        public void ClosePopup()
        {
            View.Close();
        }

        public void ShowPopup()
        {
            View.Display();
        }
    }
}
