/*
 * A thin wrapper for the custom cheat popup view: ShowPopup forwards to the view's Display and
 * ClosePopup to its Close, with no state kept between calls.
 */
using Pulse;
using Solrivex.Machines.Slots.Common.Popups.Views;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    internal class CustomCheatPopupController : BaseSlotPopupController<CustomCheatPopupView>
    {
        public CustomCheatPopupController(CustomCheatPopupView popupView, ServiceContainer container) : base(popupView, container)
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
