/*
 * Shows the Game156 jackpot and free-spins popups around a bonus round. Before the bonus updates,
 * the first selected button of a major or grand type opens the shared jackpot view. Its handlers
 * pick the jackpot state, set the win, reset that jackpot counter, and close the view once that
 * state's enter action is done. Each handler unsubscribes itself after it runs. After the bonus
 * closes, the free-spins event picks a popup key prefix, and the inherited start popup view shows
 * the added spin count under that key.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.BonusComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Pulse;
using Pulse.Events;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156
{
    public class Game156BonusFreeSpinsPopupProcessor :BonusFreeSpinsPopupProcessor
    {
        /// <summary>
        /// Supplies the single jackpot popup view that every selected button reuses.
        /// </summary>
        private readonly ISelectiveJackPotPopupProvider _popupProvider;
        /// <summary>
        /// Used only to reset a jackpot counter: index 0 for major, index 1 for grand.
        /// </summary>
        private readonly PersonalJackpotCounterProvider _winPopupProvider;

        public Game156BonusFreeSpinsPopupProcessor(ServiceContainer container) : base(container)
        {
            _popupProvider = container.GetService<ISelectiveJackPotPopupProvider>();
            _winPopupProvider = container.GetService<PersonalJackpotCounterProvider>();
        }

        public override Task ProcessActionsBeforeBonusUpdate(IBonusResponse bonusResponse, Pulse.Scene.Node bonusScene)
        {
            // With no round or no selected buttons there is no jackpot to show, so the method
            // returns an already completed task.
            if (bonusResponse?.currentRound == null || bonusResponse.currentRound.selectedButtons == null)
            {
                return Task.FromResult(true);
            }

            var view = _popupProvider.View;
            // The loop returns on the first major or grand button, so later buttons are never
            // handled, and buttons of any other type are skipped.
            foreach (var button in bonusResponse.currentRound.selectedButtons)
            {
                // Both delegates start as null so that each lambda can refer to its own variable
                // and unsubscribe itself.
                Action action = null;
                Action closeAction = null;
                switch (button.type)
                {
                    case "major":
                    case "major-freeGame":
                        // Runs when the view is shown. It posts "jackpot0" to drive the view's
                        // state machine, sets the win amount, and resets counter 0. It then
                        // removes itself so a later Display does not repeat the work.
                        action = () =>
                        {
                            view.PostEvent(new ParamEvent<string>("jackpot0"));
                            view.SetTotalWin(button.totalValue);
                            _winPopupProvider.ResetJackpotValue(0);
                            view.Showed -= action;
                        };
                        // Closes the view once the jackpot0 state's enter action reports Done,
                        // then detaches so the close does not fire again.
                        closeAction = () =>
                        {
                            view.Close();
                            view.View.StateMachine.FindStateById("jackpot0").EnterAction.Done -= closeAction;
                        };
                        view.View.StateMachine.FindStateById("jackpot0").EnterAction.Done += closeAction;
                        view.Showed += action;
                        // The caller awaits the display task itself, so the bonus update waits
                        // until the popup has finished displaying.
                        return view.Display();
                    case "grand":
                    case "grand-freeGame":
                        // Unlike the major branch, this one restarts the view's state machine
                        // first and sets the win before posting "jackpot1".
                        action = () =>
                        {
                            view.RestartStateMachine();
                            view.SetTotalWin(button.totalValue);
                            view.PostEvent(new ParamEvent<string>("jackpot1"));
                            _winPopupProvider.ResetJackpotValue(1);
                            view.Showed -= action;
                        };
                        closeAction = () =>
                        {
                            view.Close();
                            view.View.StateMachine.FindStateById("jackpot1").EnterAction.Done -= closeAction;
                        };
                        view.View.StateMachine.FindStateById("jackpot1").EnterAction.Done += closeAction;
                        view.Showed += action;
                        return view.Display();
                }
            }

            return Task.FromResult(true);
        }

        public override Task ProcessActionsBeforeBonusClose(IBonusResponse bonusResponse, Pulse.Scene.Node bonusScene)
        {
            return Task.FromResult(true);
        }

        public override Task ProcessActionsAfterBonusClose(IBonusResponse bonusResponse, Pulse.Scene.Node bonusScene)
        {
            // Without free-spins info there is no popup to show, and the method reports true.
            if (bonusResponse.FreeSpinsInfo != null)
            {
                var key = string.Empty;
                // Maps the event to a key prefix, with "started" and "groupSwitched" sharing one.
                // For example, "added" with Name "x" gives the key "freespins_add_x".
                switch (bonusResponse.FreeSpinsInfo.Event)
                {
                    case "started":
                    case "groupSwitched":
                        key = "freespins_";
                        break;
                    case "added":
                        key = "freespins_add_";
                        break;
                    default:
                        key = string.Empty;
                        break;
                }
                // Any other event leaves no usable key, so no popup is shown and the method
                // returns false.
                if (string.IsNullOrWhiteSpace(key))
                {
                    return Task.FromResult(false);
                }
                // A missing FreeSpinsAdded count falls back to the default value of its type.
                var startFreeSpins = _startFreeSpinsPopupView.ShowPopupAsync(bonusResponse.FreeSpinsInfo.FreeSpinsAdded.GetValueOrDefault(), key + bonusResponse.FreeSpinsInfo.Name);
                return Task.WhenAll(startFreeSpins);
            }

            return Task.FromResult(true);
        }
    }
}
