/*
 * Runs a single-page end-of-free-spins popup with an optional counting animation for the total
 * win. SetWinNode stores the outcome and moves the "page" node to "win" or "lose". SetTotalWin
 * either writes the total at once or counts it up from zero over 4000 ms through _activator. A
 * back-to-game press disables its button and ends the count. If the count was still running, the
 * popup closes after a one-second pause; otherwise it plays winClose or loseClose and closes when
 * that state's enter action is Done. Rebuy buttons raise ReBuySpins.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Popups.Views
{
    internal class Game94EndFreeSpinsPopupView<T> : BaseSlotPopupView<T> where T : Game94EndFreeSpinsPopupController
    {
        /// <summary>
        /// Only the first node with id "page" is used, so every state change below targets this
        /// single state machine.
        /// </summary>
        private readonly Node _page;
        private bool _hasWin;
        public override string PopupId => SlotPopups.EndFreeSpins;
        private readonly EndFreeSpinsPriceFormatter _priceFormatter;
        private bool _closeOnAnimFinished;
        public event Action ReBuySpins = () => { };
        /// <summary>
        /// _activator runs the total-win count, and _delayActivator runs the one-second pause that
        /// follows an interrupted count; both are built on the game from _viewContainer.
        /// </summary>
        private readonly ActionActivator _activator;
        private readonly ActionActivator _delayActivator;
        /// <summary>
        /// Set by SetTotalWin; only when it is true can a click take the delayed-close path.
        /// </summary>
        private bool _animateTotalWin;
        public Game94EndFreeSpinsPopupView(Node parent, Node view, EndFreeSpinsPriceFormatter priceFormatter, bool closeOnAnimFinished = false) : base(parent, view)
        {
            _activator = new ActionActivator(_viewContainer.Game);
            _delayActivator = new ActionActivator(_viewContainer.Game);
            _priceFormatter = priceFormatter;
            _closeOnAnimFinished = closeOnAnimFinished;

            _page = _view.FindById<Node>("page");

            var closeButtons = view.FindAllById<AbstractButtonNode>("back_to_game");
            var rebuyButtons = view.FindAllById<AbstractButtonNode>("rebuy_btn");


            if (rebuyButtons != null && rebuyButtons.Count > 0)
            {
                foreach (var rebuyButton in rebuyButtons)
                {
                    rebuyButton.Clicked += () => ReBuySpins();
                }
            }

            if (closeOnAnimFinished)
            {
                var winStateName = "winClose";
                var loseStateName = "loseClose";
                if (_page != null && _page.StateMachine != null)
                {
                    AbstractState winState;
                    AbstractState loseState;
                    if ((winState = _page.StateMachine.FindStateById(winStateName)) != null && (loseState = _page.StateMachine.FindStateById(loseStateName)) != null)
                    {
                        Action action = null;
                        action = new Action(() =>
                        {
                            winState.EnterAction.Done -= action;
                            loseState.EnterAction.Done -= action;
                            Close();
                        });
                        winState.EnterAction.Done += action;
                        loseState.EnterAction.Done += action;
                    }
                }
            }

            // Each button passes itself to the handler, so the exact button pressed can be
            // disabled and later re-enabled.
            closeButtons.ForEach( closeButton  => closeButton.Clicked += () => OnBackToGameClicked(closeButton));
        }

        protected void OnBackToGameClicked(AbstractButtonNode button)
        {
            AbstractState closeState;

            // Disabling the button blocks repeat clicks while a close is pending; each branch
            // below re-enables it after Close.
            button.IsTouchable = false;

            var closeStateName = (_hasWin ? "win" : "lose") + "Close";
            // This is read before _activator.End(), so it reflects whether the count was still
            // running at the moment of the click. A null action means no count was ever started.
            var isActionEnded = _activator.Action == null || _activator.Action.IsDone;
            _activator.End();

            // An interrupted count waits one second and then closes directly, without playing the
            // win or lose close state.
            if (_animateTotalWin && !isActionEnded)
            {
                _delayActivator.Action = new SequenceIntervalAction(
                    new EmptyIntervalAction(1000),
                    new FuncIntervalAction(() =>
                        {
                            // The pause stops its own activator before closing the popup.
                            _delayActivator.Stop();
                            Close();

                            button.IsTouchable = true;
                        },
                        true)
                    );
                _delayActivator.Start();
            }
            else if (_page != null && _page.StateMachine != null && (closeState = _page.StateMachine.FindStateById(closeStateName)) != null)
            {
                Action action = null;
                action = new Action(() =>
                {
                    closeState.EnterAction.Done -= action;
                    Close();

                    button.IsTouchable = true;
                });
                // This handler removes itself, so Close runs once when the close state's enter
                // action finishes; the button is re-enabled afterwards.
                closeState.EnterAction.Done += action;

                _page.StateMachine.SendEvent(new ParamEvent<string>(closeStateName));
            }
            else
            {
                Close();

                button.IsTouchable = true;
            }
        }

        /// <summary>
        /// withAnim is kept because the back-to-game handler checks it to decide whether an
        /// unfinished count delays the close.
        /// </summary>
        public void SetTotalWin(double totalWin, bool withAnim = false)
        {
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

        /// <summary>
        /// Does nothing unless both lists are non-empty. In rebuy mode every RebuyPrice text gets
        /// the formatted price of option and every ButtonStates node is sent "rebuy"; otherwise
        /// each ButtonStates node is sent "default".
        /// </summary>
        public void SetRebuyState(bool isRebuy, PaymentOption option)
        {
            var activeNodes = _view.FindAllById<Node>("ButtonStates");
            var bitmapTextNodes = _view.FindAllById<BitmapTextNode>("RebuyPrice");

            if (activeNodes != null && bitmapTextNodes != null && activeNodes.Count > 0 && bitmapTextNodes.Count > 0)
            {
                if (isRebuy)
                {
                    foreach (var node in bitmapTextNodes)
                    {
                        _priceFormatter.SetRebuyPrice(node, option.ProviderProductId, option.Price.GetValueOrDefault());
                    }

                    foreach (var node in activeNodes)
                    {
                        node.StateMachine.SendEvent(new ParamEvent<string>("rebuy"));
                    }
                }
                else
                {
                    foreach (var node in activeNodes)
                    {
                        node.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    }
                }
            }
        }

        public void SetSpinsWin(int spinsWin)
        {
            SetTextById("spins_win_text", spinsWin);
            SetTextById("spins_lose_text", spinsWin);
        }

        /// <summary>
        /// Without a page or state machine only the flag changes, and the close path still uses it
        /// to pick the close state name.
        /// </summary>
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
        /// Sends mode to every node found by modePickerId; nodes without a state machine are
        /// skipped.
        /// </summary>
        public void SetMode(string modePickerId, string mode)
        {
            var modePickers = _view.FindAllById<Node>(modePickerId);

            for (var i = 0; i < modePickers.Count; i++)
            {
                var modePicker = modePickers[i];
                if (modePicker.StateMachine != null)
                {
                    modePicker.StateMachine.SendEvent(new ParamEvent<string>(mode));
                }
            }
        }

        private void SetTextById(string name, double value)
        {
            var texts = _view.FindAllById<BitmapTextNode>(name);
            if (texts != null)
            {
                foreach (var text in texts)
                {
                    text.Text = NumberFormatter.Format(value, 2);
                }
            }
        }

        /// <summary>
        /// Resets every matching text to zero, then interpolates toward value over 4000 ms and
        /// rewrites all the texts on each change. The interpolation function ignores its first
        /// argument and returns value2 times amount, rounded to two places. For example, with 150.5
        /// passed as value2 and amount 0.5, it shows 75.25. The time function rounds progress to
        /// three decimals, and the trailing FuncIntervalAction stops the activator when the count
        /// ends.
        /// </summary>
        private void SetTextByIdWithAnim(string name, double value)
        {
            var texts = _view.FindAllById<BitmapTextNode>(name);
            texts.ForEach(t => t.Text = NumberFormatter.Format(0, 2));
            var duration = 4000;

            Func<float, float> timeFunc = t => (float)Math.Round(t, 3);
            var interpolator = new InterpolateIntervalAction<double>
            {
                Duration = duration,
                StartValue = 0,
                EndValue = value,
                InterpolateFunction = (value1, value2, amount) => Math.Round(value2 * amount, 2)
            };

            interpolator.WithTimeFunction(timeFunc);
            interpolator.ValueChange += (v) => { texts.ForEach(t => t.Text = NumberFormatter.Format(v, 2)); };

            _activator.Action = new SequenceIntervalAction(interpolator, new FuncIntervalAction(() => { _activator.Stop(); }, true));
            _activator.Start();
        }
    }
}
