/*
 * Adds an automatic close to the end-of-free-spins popup view. When the view's state machine
 * enters the "small_exited" state, it runs the back-to-game handler with the first "back_to_game"
 * button found under the view node, as if that button had been clicked.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Scene;
using Pulse.Fsm;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190.FreeSpinsPopup
{
    internal class Game190ExtendedEndFreeSpinsPopupView : ExtendedEndFreeSpinsPopupView<ExtendedEndFreeSpinsPopupController>
    {
        public Game190ExtendedEndFreeSpinsPopupView(Node parent,
                                          Node view,
                                          EndFreeSpinsPriceFormatter priceFormatter,
                                          bool closeOnAnimFinished = false,
                                          List<string> noWinLoseCloseModes = null)
            : base(parent, view, priceFormatter, closeOnAnimFinished, noWinLoseCloseModes)
        {
            var stateId = "small_exited";

            // With no state machine or no "small_exited" state, no handler is attached and the
            // popup does not close this way.
            if (View?.StateMachine != null)
            {
                AbstractState state;
                if ((state = View.StateMachine.FindStateById(stateId)) != null)
                {
                    state.Entered += () =>
                    {
                        // The search runs on each entry to the state and uses the constructor's
                        // view parameter, not the View property.
                        var buttons = view.FindAllById<AbstractButtonNode>("back_to_game");

                        // With no matching button, entering the state does nothing.
                        if (buttons.Count > 0)
                        {
                            this.OnBackToGameClicked(buttons[0]);
                        }
                    };
                }
            }
        }
    }

}
