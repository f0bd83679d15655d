/*
 * Shows the end-of-free-spins figures in the popup and drives the state machines of its nodes with
 * string events. The page uses "win"/"lose" and their close states, the button group uses
 * "rebuy"/"default", and mode pickers get a mode name. The back button first stops a running
 * total-win count-up. If the count-up was still running, it closes after a 1000 ms delay.
 * Otherwise it enters the page's close state and closes when that state's enter action finishes,
 * or closes at once if no such state exists. One activator runs the count-up and another runs the
 * delayed close.
 */
using System;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99 {
    internal class Game99EndFreeSpinsPopupView<T> : BaseSlotPopupView<T>
        where T : Game99EndFreeSpinsPopupController {

        public override string PopupId => SlotPopups.EndFreeSpins;

        /// <summary>
        /// Starts with an empty handler, so Invoke needs no null check.
        /// </summary>
        public event Action ReBuySpins = () => { };

        private readonly Node _page;
        /// <summary>
        /// Set by SetWinNode and used on close to choose between "winClose" and "loseClose".
        /// </summary>
        private bool _hasWin;

        private readonly EndFreeSpinsPriceFormatter _priceFormatter;
        private bool _closeOnAnimFinished;

        private ActionActivator _activator;
        private ActionActivator _delayActivator;
        /// <summary>
        /// Set by SetTotalWin. It tells the back button whether a count-up may still be running.
        /// </summary>
        private bool _animateTotalWin;

        public Game99EndFreeSpinsPopupView(Node parent, Node view, EndFreeSpinsPriceFormatter priceFormatter, bool closeOnAnimFinished = false) : base(parent, view)
        {
            _activator = new ActionActivator(_viewContainer.Game);
            _delayActivator = new ActionActivator(_viewContainer.Game);

            _priceFormatter = priceFormatter;
            _closeOnAnimFinished = closeOnAnimFinished;
            _page = _view.FindById<Node>("page");
            // Every node with this id is a close button, and all of them get the same handler
            // below.
            var closeBtn = view.FindAllById<AbstractButtonNode>("back_to_game");

            var rebuyBtn = view.FindById<AbstractButtonNode>("rebuy_btn");
            if (rebuyBtn != null)
                rebuyBtn.Clicked += () => ReBuySpins.Invoke();

            if (closeOnAnimFinished)
            {
                string winCloseId = "winClose";
                string loseCloseId = "loseClose";
                // With closeOnAnimFinished, the popup closes on its own when either close state's
                // enter action finishes. If the page, its state machine or either state is
                // missing, no auto-close is attached.
                if (_page != null && _page.StateMachine != null &&
                    _page.StateMachine.FindStateById(winCloseId) is AbstractState winState &&
                    _page.StateMachine.FindStateById(loseCloseId) is AbstractState loseState)
                {
                    // The handler is declared as null first so the lambda can remove itself. It
                    // unsubscribes from both states, so Close runs once, whichever state finishes
                    // first.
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

            closeBtn.ForEach(closeButton => closeButton.Clicked += OnBackToGameClicked);
        }

        private void OnBackToGameClicked()
        {
            AbstractState closeState;

            // For example, with _hasWin true the close state id is "winClose".
            var closeId = (_hasWin ? "win" : "lose") + "Close";
            // This is read before End(), so it records whether the count-up was still running when
            // the button was pressed.
            var actionIsDone = _activator.Action == null || _activator.Action.IsDone;
            _activator.End();

            // A count-up still in progress is ended, and the popup closes after a 1000 ms pause
            // instead of playing the close state.
            if (_animateTotalWin && !actionIsDone)
            {
                _delayActivator.Action = new SequenceIntervalAction(
                                            new EmptyIntervalAction(1000),
                                            new FuncIntervalAction(() =>
                                            {
                                                _delayActivator.Stop();
                                                Close();
                                            }, true)
                                         );
                _delayActivator.Start();
            }
            else if (_page != null && _page.StateMachine != null &&
                _page.StateMachine.FindStateById(closeId) is AbstractState _closeState)
            {
                closeState = _closeState;
                Action action = null;
                action = () =>
                {
                    closeState.EnterAction.Done -= action;
                    Close();
                };
                // The handler is subscribed before the event is sent, so the enter action's Done
                // is not missed.
                closeState.EnterAction.Done += action;
                _page.StateMachine.SendEvent(new ParamEvent<string>(closeId));
            }
            else
            {
                Close();
            }
        }
        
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

        public void SetRebuyState(bool isRebuy, PaymentOption option)
        {
            var state = _view.FindById<Node>("ButtonStates");
            var price = _view.FindById<BitmapTextNode>("RebuyPrice");

            if (state != null && price != null)
            {
                if (isRebuy)
                {
                    // A null price is passed as the type's default value.
                    _priceFormatter.SetRebuyPrice(price, option.ProviderProductId, option.Price ?? default);
                    state.StateMachine.SendEvent(new ParamEvent<string>("rebuy"));
                }
                else
                {
                    state.StateMachine.SendEvent(new ParamEvent<string>("default"));
                }
            }
        }

        public void SetSpinsWin(int spinsWin)
        {
            SetTextById("spins_win_text", spinsWin);
            // The same count is written to both the win and lose texts, so it is filled in
            // whichever page state is shown.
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

        public void SetMode(string modePickerId, string mode)
        {
            // Every picker with this id gets the mode event. Pickers without a state machine are
            // skipped.
            var modes = _view.FindAllById<Node>(modePickerId);
            foreach (var picker in modes)
            {
                if (picker.StateMachine != null)
                {
                    picker.StateMachine.SendEvent(new ParamEvent<string>(mode));
                }
            }
        }

        private void SetTextById(string name, double value)
        {
            var texts = _view.FindAllById<BitmapTextNode>(name);
            if (texts != null)
            {
                texts.ForEach(t => t.Text = NumberFormatter.Format(value, 2));
            }
        }
        /// <summary>
        /// Counts the text up from 0 to the value over 4000 ms, after a 300 ms delay. Rounding
        /// inside the interpolation keeps two decimals, so the count ends on the exact value.
        /// </summary>
        private void SetTextByIdWithAnim(string name, double value)
        {
            var texts = _view.FindAllById<BitmapTextNode>(name);
            texts.ForEach(t => t.Text = NumberFormatter.Format(0, 2));
            var duration = 4000;

            // Rounds the animation time to three decimals before interpolation.
            Func<float, float> timeFunction = t => (float)Math.Round(t, 3);
            // The interpolation ignores its start argument and scales the end value. For example,
            // an end value of 10 at amount 0.25 gives 2.5.
            var interpol = new InterpolateIntervalAction<double>
            {
                Duration = duration,
                StartValue = 0,
                EndValue = value,
                InterpolateFunction = (value1, value2, amount) => Math.Round(value2 * amount, 2),
            };
            interpol.WithTimeFunction(timeFunction);
            interpol.ValueChange += (v) => texts.ForEach(t => t.Text = NumberFormatter.Format(v, 2));

            // The final step stops the activator after the count-up, which the back button reads
            // as done.
            _activator.Action = new SequenceIntervalAction(
                new EmptyIntervalAction(300),
                interpol,
                new FuncIntervalAction(() =>
                {
                    _activator.Stop();
                }, true)
                );
            _activator.Start();
        }
    }
}
