/*
 * Exposes a jackpot win popup view together with a selective jackpot popup controller.
 */
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    interface ISelectiveJackPotPopupProvider
    {
        JackPotWinPopupView View { get; }
        SelectiveJackpotPopupController Controller { get; }
    }
}
