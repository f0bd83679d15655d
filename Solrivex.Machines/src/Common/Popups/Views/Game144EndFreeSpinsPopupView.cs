/*
 * Shows the end-of-free-spins popup with total win, spin count and a rebuy offer, and closes it
 * via a "winClose" or "loseClose" state on the "page" node. Rebuy buttons, price texts and
 * button-state nodes are handled for every match of their id. SetTotalWin records whether the
 * total is counted up. A back click while that count runs ends it and closes after 1000 ms without
 * entering a close state. Other clicks play the close state chosen by SetWinNode and close when it
 * finishes, and only the pressed button is blocked meanwhile.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Popups.Views
{
    internal class Game144EndFreeSpinsPopupView<T> : BaseSlotPopupView<T> where T : Game144EndFreeSpinsPopupController
    {
        public override string PopupId => SlotPopups.EndFreeSpins;

        private readonly Node _page;

        /// <summary>
        /// Set by SetWinNode; true selects "winClose", false selects "loseClose", and it stays
        /// false if SetWinNode is never called.
        /// </summary>
        private bool _hasWin;

        /// <summary>
        /// The empty default handler lets ReBuySpins() be invoked with no subscriber.
        /// </summary>
        public event Action ReBuySpins = () => { };
        private readonly EndFreeSpinsPriceFormatter _priceFormatter;

        private bool _closeOnAnimFinished;

        /// <summary>
        /// Runs the count-up; the back click reads whether its Action is still running.
        /// </summary>
        private ActionActivator _activator;

        /// <summary>
        /// Runs the 1000 ms delayed close taken when a count is cut short.
        /// </summary>
        private ActionActivator _delayActivator;

        public Game144EndFreeSpinsPopupView(Node parent, Node view,
            EndFreeSpinsPriceFormatter priceFormatter, bool closeOnAnimFinished = false) : base(parent, view)
        {
            _activator = new ActionActivator(_viewContainer.Game);
            _delayActivator = new ActionActivator(_viewContainer.Game);
            _priceFormatter = priceFormatter;

            _closeOnAnimFinished = closeOnAnimFinished;

            _page = _view.FindById<Node>("page");
            var closeButtons = view.FindAllById<AbstractButtonNode>("back_to_game");
            
            // Every "rebuy_btn" raises ReBuySpins; no matches subscribe nothing.
            var rebuyButton = view.FindAllById<AbstractButtonNode>("rebuy_btn");
            if (rebuyButton != null && rebuyButton.Count > 0)
            {
                foreach (var button in rebuyButton)
                {
                    button.Clicked += () => ReBuySpins();
                }
            }

            if (closeOnAnimFinished)
            {
                // Both close states must exist. One handler is attached to both and removes itself
                // from both on its first run, so Close runs once, whichever finishes first.
                var winState = _page?.StateMachine?.FindStateById("winClose");
                var loseState = _page?.StateMachine?.FindStateById("loseClose");
                if (_page != null && _page.StateMachine != null && winState != null && loseState != null)
                {
                    Action action = null;
                    action = () =>
                    {
                        winState.EnterAction.Done -= action;
                        loseState.EnterAction.Done -= action;
                        Close();
                    };

                    winState.EnterAction.Done += action;
                    loseState.EnterAction.Done += action;
                }
            }

            // Each handler captures its own button, so a click disables and later re-enables only
            // the button pressed.
            closeButtons.ForEach((closeButton) => { closeButton.Clicked += () => OnBackToGameClicked(closeButton); });
        }

        private void OnBackToGameClicked(AbstractButtonNode button)
        {
            // Blocks repeat clicks on this button until the close finishes; other back buttons
            // stay touchable.
            button.IsTouchable = false;
            var closeEvent = _hasWin ? "winClose" : "loseClose";

            // Read before End() so it reflects whether the count was running at the click; no
            // count at all counts as done.
            var isActionDone = _activator.Action == null || _activator.Action.IsDone;

            _activator.End();

            // Only an animated total that is still counting takes this path: after 1000 ms the
            // popup closes without entering the close state, then the button is touchable again.
            if (_animateTotalWin && !isActionDone)
            {
                _delayActivator.Action = new SequenceIntervalAction(
                    new EmptyIntervalAction(1000),
                    new FuncIntervalAction(() =>
                    {
                        _delayActivator.Stop();
                        Close();
                        button.IsTouchable = true;
                    })
                );
                _delayActivator.Start();
            }
            else
            {
                AbstractState closeState;
                if (_page != null && _page.StateMachine != null && (closeState = _page.StateMachine.FindStateById(closeEvent)) != null)
                {
                    // Self-removing handler, so a later entry of the close state does not close
                    // again.
                    Action action = null;
                    action = () =>
                    {
                        closeState.EnterAction.Done -= action;
                        Close();
                        button.IsTouchable = true;
                    };

                    // Attached before the event is sent, so it is in place when the enter action
                    // finishes.
                    closeState.EnterAction.Done += action;

                    _page.StateMachine.SendEvent(new ParamEvent<string>(closeEvent));
                }
                else
                {
                    Close();
                    button.IsTouchable = true;
                }
                
            }
        }

        private bool _animateTotalWin;
        public void SetTotalWin(double totalWin, bool withAnim = false)
        {
            // Stored for the back click, which only delays the close when the total was animated.
            _animateTotalWin = withAnim;
            if (withAnim)
            {
                SetTextByIdWithAnim("total_win_text", totalWin);
            }
            else
            {
                SetTextById("total_win_text", totalWin);
            }
        }
        
        public void SetRebuyState(bool isRebuy, PaymentOption option)
        {
            // Requires at least one match for each id. Every price text gets the formatted price,
            // with a missing Price read as 0, and every button-state node gets "rebuy" or
            // "default".
            var buttonState = _view.FindAllById<Node>("ButtonStates");
            var price = _view.FindAllById<BitmapTextNode>("RebuyPrice");
            if (buttonState != null && price != null && buttonState.Count > 0 && price.Count > 0)
            {
                if (isRebuy)
                {
                    foreach (var priceText in price)
                    {
                        _priceFormatter.SetRebuyPrice(priceText, option.ProviderProductId, option.Price.GetValueOrDefault());
                    }

                    foreach (var state in buttonState)
                    {
                        state.StateMachine.SendEvent(new ParamEvent<string>("rebuy"));
                    }
                }
                else
                {
                    foreach (var state in buttonState)
                    {
                        state.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    }
                }
            }
        }

        public void SetSpinsWin(int spinsWin)
        {
            // The same number goes to both win and lose texts, so either page shows it.
            SetTextById("spins_win_text", spinsWin);
            SetTextById("spins_lose_text", spinsWin);
        }

        public void SetWinNode(bool hasWin)
        {
            // Records the outcome for the back click, then shows the "win" or "lose" page when the
            // page has a state machine.
            _hasWin = hasWin;
            if (_page != null && _page.StateMachine != null)
            {
                var state = "win";
                if (!hasWin)
                {
                    state = "lose";
                }

                _page.StateMachine.SendEvent(new ParamEvent<string>(state));
            }
        }

        public void SetMode(string modePickerId, string mode)
        {
            // Every node with this id gets the mode as an event; nodes without a state machine are
            // skipped.
            var modePicker = _view.FindAllById<Node>(modePickerId);
            foreach (var currentModePicker in modePicker)
            {
                if (currentModePicker.StateMachine != null)
                {
                    currentModePicker.StateMachine.SendEvent(new ParamEvent<string>(mode));
                }
            }
        }

        private void SetTextById(string name, double value)
        {
            // A null result is skipped; each match gets the formatted value.
            var nodes = _view.FindAllById<BitmapTextNode>(name);
            if (nodes != null)
            {
                foreach (var node in nodes)
                {
                    node.Text = NumberFormatter.Format(value);
                }
            }
        }

        /// <summary>
        /// Counts the shown value up from 0 to the total over 4000 ms. The product is rounded to
        /// two decimals, so a total of 1234.5 ends at 1234.5.
        /// </summary>
        private void SetTextByIdWithAnim(string name, double value)
        {
            var texts = _view.FindAllById<BitmapTextNode>(name);
            // All matches show 0 until the first value change.
            texts.ForEach(t => t.Text = NumberFormatter.Format(0));

            var duration = 4000;
            // Rounds the time value to three decimals, e.g. 0.12345 becomes 0.123.
            Func<float, float> timeFunction = t =>
            {
                return (float)Math.Round(t, 3);
            };

            var interpolationActon = new InterpolateIntervalAction<double>
            {
                Duration = duration,
                StartValue = 0,
                EndValue = value,
                InterpolateFunction = (value1, value2, amount) => Math.Round(value2 * amount, 2)
            };
            interpolationActon.WithTimeFunction(timeFunction);
            interpolationActon.ValueChange +=
                v => texts.ForEach(t => t.Text = NumberFormatter.Format(v));
            // The count starts at once with no lead-in; the last step stops the activator after
            // the interpolation ends.
            _activator.Action = new SequenceIntervalAction(
                interpolationActon,
                new FuncIntervalAction(() => { _activator.Stop(); }));
            _activator.Start();
        }
    }
}
