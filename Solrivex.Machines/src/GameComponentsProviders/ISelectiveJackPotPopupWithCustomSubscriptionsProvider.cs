/*
 * Exposes, as a matched pair, the view and the controller of the selective jackpot popup variant
 * that uses custom subscriptions.
 */
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;

namespace Solrivex.Machines.Slots.GameComponentsProviders {
    interface ISelectiveJackPotPopupWithCustomSubscriptionsProvider {
        SelectiveJackpotPopupWithCustomSubscriptionsView View { get; }
        SelectiveJackpotPopupWithCustomSubscriptionsController Controller { get; }
    }
}
