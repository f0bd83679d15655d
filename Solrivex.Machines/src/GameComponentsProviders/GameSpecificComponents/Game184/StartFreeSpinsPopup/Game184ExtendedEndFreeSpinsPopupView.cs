/*
 * Popup view that closes itself when the popup enters its "respin" state. The handler acts as
 * though the first "back_to_game" button had been clicked.
 */
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse.Scene;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.StartFreeSpinsPopup
{
    internal class Game184ExtendedEndFreeSpinsPopupView : ExtendedEndFreeSpinsPopupView<ExtendedEndFreeSpinsPopupController>
    {
        public Game184ExtendedEndFreeSpinsPopupView(Node parent, Node view, EndFreeSpinsPriceFormatter priceFormatter,
            bool closeOnAnimFinished = false, List<string> noWinLoseCloseModes = null) : base(parent, view, priceFormatter, closeOnAnimFinished, noWinLoseCloseModes)
        {
            var offFreespinModeButtonId = "respin";
            var machineStates = view.FindById<Node>("page");
            // The null-conditional chain means a missing "page" node, state machine or state
            // leaves no handler attached.
            var offFreespinModeState = (machineStates?.StateMachine)?.FindStateById(offFreespinModeButtonId);
            if (offFreespinModeState != null)
            {
                offFreespinModeState.Entered += () =>
                {
                    // The button is looked up on each entry rather than once, and nothing happens
                    // when none is found.
                    var offFreespinModeButton = view
                        .FindAllById<AbstractButtonNode>("back_to_game");
                    if (offFreespinModeButton.Count > 0)
                    {
                        OnBackToGameClicked(offFreespinModeButton[0]);
                    }
                };
            }
        }
    }
}
