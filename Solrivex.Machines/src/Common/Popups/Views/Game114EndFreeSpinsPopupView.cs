/*
 * Shows the end-of-free-spins popup with total win, spin count and an optional rebuy offer, and
 * closes it through a win or lose close state on the "page" node. SetWinNode picks the win or lose
 * page and records which close state the back buttons will play. SetTotalWin can count the total
 * up through _activator. A back click during that count ends it and delays the close by 500 ms,
 * either by prefixing the close state's enter action or, without a close state, through
 * _delayActivator. Rebuy clicks are passed out through ReBuySpins.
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
    internal class Game114EndFreeSpinsPopupView<T> : BaseSlotPopupView<T> where T : Game114EndFreeSpinsPopupController
    {
        public override string PopupId => SlotPopups.EndFreeSpins;

        private readonly Node _page;

        /// <summary>
        /// Set by SetWinNode and read on back click to choose "winClose" or "loseClose"; it stays
        /// false, giving "loseClose", if SetWinNode is never called.
        /// </summary>
        private bool _hasWin;

        /// <summary>
        /// Starts with an empty handler, so ReBuySpins() can be invoked with no subscriber.
        /// </summary>
        public event Action ReBuySpins = () => { };
        private readonly EndFreeSpinsPriceFormatter _priceFormatter;

        private List<AbstractButtonNode> _closeButtons = new List<AbstractButtonNode>();

        private bool _closeOnAnimFinished;

        /// <summary>
        /// Runs the total-win count-up; an Action that is set and not done means the count is still
        /// running, which the back click checks.
        /// </summary>
        private ActionActivator _activator;

        /// <summary>
        /// Runs the 500 ms delayed close used when a running count is cut short and no close state
        /// exists.
        /// </summary>
        private ActionActivator _delayActivator;

        public Game114EndFreeSpinsPopupView(Node parent, Node view,
            EndFreeSpinsPriceFormatter priceFormatter, bool closeOnAnimFinished = false) : base(parent, view)
        {
            _activator = new ActionActivator(_viewContainer.Game);
            _delayActivator = new ActionActivator(_viewContainer.Game);

            _priceFormatter = priceFormatter;

            _closeOnAnimFinished = closeOnAnimFinished;
            
            _page = _view.FindById<Node>("page");
            _closeButtons = view.FindAllById<AbstractButtonNode>("back_to_game");

            var rebuyButton = view.FindById<AbstractButtonNode>("rebuy_btn");
            if (rebuyButton != null)
            {
                rebuyButton.Clicked += () => ReBuySpins();
            }

            if (closeOnAnimFinished)
            {
                // Both close states must exist. One handler goes on both and removes itself from
                // both on its first run, so Close is called once, whichever state finishes first.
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

            _closeButtons.ForEach((closeButton) => { closeButton.Clicked += () => OnBackToGameClicked(); });
        }

        private void OnBackToGameClicked()
        {
            AbstractState closeState;

            var closeEvent = (_hasWin ? "win" : "lose") + "Close";

            // All back buttons are hidden and untouchable until the close finishes, so a second
            // click cannot start another close.
            foreach (var closeButton in _closeButtons)
            {
                closeButton.Active = false;
                closeButton.IsTouchable = false;
            }

            if (_page != null && _page.StateMachine != null && (closeState = _page.StateMachine.FindStateById(closeEvent)) != null)
            {
                // Self-removing handler: it closes and then restores the buttons, once per click.
                Action action = null;
                action = () =>
                {
                    closeState.EnterAction.Done -= action;
                    Close();
                    foreach (var closeButton in _closeButtons)
                    {
                        closeButton.Active = true;
                        closeButton.IsTouchable = true;
                    }
                };

                // If the count is still running, a 500 ms pause is put before the close state's
                // enter action. Done is subscribed after this, on the sequence now stored in
                // EnterAction.
                if (_activator.Action != null && !_activator.Action.IsDone)
                    closeState.EnterAction = new SequenceAction(
                        new EmptyIntervalAction(500),
                        closeState.EnterAction
                        );
                _activator.End();
                closeState.EnterAction.Done += action;

                // Entering the close state starts its enter action, whose Done runs the handler
                // above.
                _page.StateMachine.SendEvent(new ParamEvent<string>(closeEvent));
            }
            else
            {
                // Without a close state, a running count is ended and the close waits 500 ms on
                // _delayActivator. Its last step re-enables the buttons, stops that activator and
                // closes.
                if (_activator.Action != null && !_activator.Action.IsDone)
                {
                    _activator.End();
                    _delayActivator.Action = new SequenceIntervalAction(
                       new EmptyIntervalAction(500),
                        new FuncIntervalAction(() =>
                        {
                            foreach (var closeButton in _closeButtons)
                            {
                                closeButton.Active = true;
                                closeButton.IsTouchable = true;
                            }
                            _delayActivator.Stop();
                            Close();
                        })
                    );
                    _delayActivator.Start();
                }
                else
                {
                    foreach (var closeButton in _closeButtons)
                    {
                        closeButton.Active = true;
                        closeButton.IsTouchable = true;
                    }
                    Close();
                }               
            }
        }

        public void SetTotalWin(double totalWin, bool withAnim = false)
        {
            // withAnim true counts the text up from 0; false writes the final value at once.
            if (withAnim)
            {
                SetTextByIdWithAnim("total_win_text", totalWin);
            }
            else
            {
                SetTextById("total_win_text", totalWin);
            }
        }
        
        /// <summary>
        /// Needs both "ButtonStates" and "RebuyPrice"; otherwise nothing changes. For a rebuy, the
        /// price is formatted from the option, with a missing Price read as 0, and the buttons
        /// switch to "rebuy"; otherwise they return to "default".
        /// </summary>
        public void SetRebuyState(bool isRebuy, PaymentOption option)
        {
            var buttonState = _view.FindById<Node>("ButtonStates");
            var price = _view.FindById<BitmapTextNode>("RebuyPrice");
            if (buttonState != null && price != null)
            {
                if (isRebuy)
                {
                    _priceFormatter.SetRebuyPrice(price, option.ProviderProductId, option.Price.GetValueOrDefault());
                    buttonState.StateMachine.SendEvent(new ParamEvent<string>("rebuy"));
                }
                else
                {
                    buttonState.StateMachine.SendEvent(new ParamEvent<string>("default"));
                }
            }
        }

        /// <summary>
        /// Writes the same number to both the win and the lose page texts, so whichever page is
        /// shown has it.
        /// </summary>
        public void SetSpinsWin(int spinsWin)
        {
            SetTextById("spins_win_text", spinsWin);
            SetTextById("spins_lose_text", spinsWin);
        }

        public void SetWinNode(bool hasWin)
        {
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

        /// <summary>
        /// Sends the mode as an event to every node with the given id; nodes without a state
        /// machine are skipped.
        /// </summary>
        public void SetMode(string modePickerId, string mode)
        {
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
            var nodes = _view.FindAllById<BitmapTextNode>(name);
            if (nodes != null)
            {
                foreach (var node in nodes)
                {
                    node.Text = NumberFormatter.Format(value);
                }
            }
        }

        private void SetTextByIdWithAnim(string name, double value)
        {
            var texts = _view.FindAllById<BitmapTextNode>(name);
            // All texts show 0 before counting, including during the 300 ms lead-in.
            texts.ForEach(t => t.Text = NumberFormatter.Format(0));

            var duration = 4000;
            // Rounds the time value to three decimals, e.g. 0.12345 becomes 0.123.
            Func<float, float> timeFunction = t =>
            {
                return (float) Math.Round(t, 3);
            };

            // Each step shows EndValue times the amount, rounded to two decimals, and ignores
            // StartValue. For example, a total of 1000 at amount 0.25 shows 250.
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
            // Sequence of a 300 ms pause, the 4000 ms count, then a step in which the activator
            // stops itself.
            _activator.Action = new SequenceIntervalAction(
                new EmptyIntervalAction(300),
                interpolationActon,
                new FuncIntervalAction(() => { _activator.Stop(); }));
            _activator.Start();
        }
    }
}
