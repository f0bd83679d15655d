/*
 * Shows the end-of-free-spins result on a single "page" node: it writes the total win and spin
 * counts as two-decimal text, moves the page's state machine to "win" or "lose", switches the
 * button states between "default" and "rebuy" with a formatted price, and raises ReBuySpins when
 * the rebuy button is clicked. Closing goes through OnBackToGameClicked, which reads _hasWin and
 * _animateTotalWin, so SetWinNode and SetTotalWin should run before the player can press back.
 * Depending on those fields it waits a fixed delay, plays the matching close state, or closes at
 * once. _activator drives the total-win count-up and _delayActivator drives the delayed close.
 */
using System.Collections.Generic;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.NetAPI;
using Solrivex.Common.Payments.PriceFormatting;

namespace Solrivex.Machines.Slots.Common.Popups.Views
{
    internal class Game117EndFreeSpinsPopupView<T> : BaseSlotPopupView<T> where T : Game117EndFreeSpinsPopupController
    {
        private readonly Node _page;
        private bool _hasWin;
        private readonly EndFreeSpinsPriceFormatter _priceFormatter;
        private bool _closeOnAnimFinished;
        /// <summary>
        /// Runs the total-win count-up that SetTextByIdWithAnim builds; OnBackToGameClicked ends it
        /// before closing.
        /// </summary>
        private ActionActivator _activator;
        /// <summary>
        /// Used only for the pause before closing after an animated total win.
        /// </summary>
        private ActionActivator _delayActivator;
        /// <summary>
        /// Set by SetTotalWin and read on back, so it picks the delayed-close path.
        /// </summary>
        private bool _animateTotalWin;
        public override string PopupId => SlotPopups.EndFreeSpins;
        public event System.Action ReBuySpins = () => {};
        public Game117EndFreeSpinsPopupView(Node parent, Node view, EndFreeSpinsPriceFormatter priceFormatter, bool closeOnAnimFinished = false) :base(parent, view)
        {
            _activator = new ActionActivator(_viewContainer.Game);
            _delayActivator = new ActionActivator(_viewContainer.Game);
            
            _priceFormatter = priceFormatter;

            _closeOnAnimFinished = closeOnAnimFinished;

            _page = _view.FindById<Node>("page");

            var closeButtons = view.FindAllById<AbstractButtonNode>("back_to_game");

            var rebuyButton = view.FindById<AbstractButtonNode>("rebuy_btn");
            if (rebuyButton != null)
            {
                rebuyButton.Clicked += () => ReBuySpins();
            }

            // Both "winClose" and "loseClose" must exist, or no auto-close is wired. Whichever
            // state's enter action finishes first closes the popup. Its handler removes itself
            // from both states, so Close runs only once.
            if (closeOnAnimFinished)
            {
                var winStateName = "winClose";
                var loseStateName = "loseClose";
                if (_page != null && _page.StateMachine != null &&
                    _page.StateMachine.FindStateById(winStateName) is AbstractState winState &&
                    _page.StateMachine.FindStateById(loseStateName) is AbstractState loseState)
                {
                    void action()
                    {
                        winState.EnterAction.Done -= action;
                        loseState.EnterAction.Done -= action;

                        Close();
                    }

                    winState.EnterAction.Done += action;
                    loseState.EnterAction.Done += action;
                }
            }
            
            // Every node with id "back_to_game" gets the same handler, so any of them closes the
            // popup.
            closeButtons.ForEach(closeButton => closeButton.Clicked += OnBackToGameClicked);
        }

        private void OnBackToGameClicked()
        {
            // For example, _hasWin true gives "winClose" and false gives "loseClose".
            string closeStateName = (_hasWin ? "win" : "lose") +
                "Close";
            _activator.End();
            
            // After an animated total win, the close state is not played. The popup closes after a
            // 1000-long empty interval instead, and the activator is stopped first.
            if (_animateTotalWin)
            {
                _delayActivator.Action = new SequenceIntervalAction(
                    new EmptyIntervalAction(1000), 
                    new FuncIntervalAction(() => {
                        _delayActivator.Stop();
                        Close();
                    }, true)
                );
                _delayActivator.Start();
            }
            else if (_page != null && _page.StateMachine != null &&
                _page.StateMachine.FindStateById(closeStateName) is AbstractState closeState)
            {
                // A named local function is used so the handler can unsubscribe itself and Close
                // runs only once.
                void action()
                {
                    closeState.EnterAction.Done -= action;
                    Close();
                }

                // Subscribing before sending the event makes sure the Done of that state's enter
                // action is not missed.
                closeState.EnterAction.Done += action;

                _page.StateMachine.SendEvent(new ParamEvent<string>(closeStateName));
            }
            else
            {
                // Used when there is no page, no state machine, or no close state for the current
                // result.
                Close();
            }
        }

        public void SetTotalWin(double totalWin, bool withAnim = false)
        {
            // Kept so a later back press knows whether to use the delayed close.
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
            var buttons = _view.FindById<Node>("ButtonStates");
            var rebuyPrice = _view.FindById<BitmapTextNode>("RebuyPrice");

            // If either node is missing, nothing changes.
            if (buttons != null && rebuyPrice != null)
            { 
                if (isRebuy)
                {
                    // A null price is passed on as 0.
                    _priceFormatter.SetRebuyPrice(rebuyPrice, option.ProviderProductId, option.Price ?? 0);
                    
                    buttons.StateMachine.SendEvent(new ParamEvent<string>("rebuy"));
                }
                else
                {
                    buttons.StateMachine.SendEvent(new ParamEvent<string>("default"));
                }
            }
        }

        public void SetSpinsWin(int spinsWin)
        {
            // The same count goes into both texts, so it shows whichever of win or lose the page
            // displays.
            SetTextById("spins_win_text", spinsWin);
            SetTextById("spins_lose_text", spinsWin);
        }
        
        public void SetWinNode(bool hasWin)
        {
            // Kept for OnBackToGameClicked, which builds the close state name from it.
            _hasWin = hasWin;
            if (_page != null && _page.StateMachine != null)
            {

                string state = "win";
                if (!hasWin)
                    state = "lose";
                _page.StateMachine.SendEvent(new ParamEvent<string>(state));
            }
        }
        public void SetMode(string modePickerId, string mode)
        {
            // The mode event goes to every node with this id that has a state machine. Nodes
            // without one are skipped.
            var modePickers = _view.FindAllById<Node>(modePickerId);

            foreach (var modePicker in modePickers)
            {
                if (modePicker.StateMachine != null)
                    modePicker.StateMachine.SendEvent(new ParamEvent<string>(mode));
            }
        }
        
        private void SetTextById(string name, double value)
        {
            List<BitmapTextNode> texts = _view.FindAllById<BitmapTextNode>(name);
            if (texts != null)
            {
                foreach (var text in texts)
                {
                    // Always two decimals, so 12.5 is formatted with precision 2.
                    text.Text = NumberFormatter.Format(value, 2);
                }
            }
        }

        private void SetTextByIdWithAnim(string name, double value)
        {
            List<BitmapTextNode> texts = _view.FindAllById<BitmapTextNode>(name);
            // Texts start at 0 and count up to the value.
            texts.ForEach(t => t.Text = NumberFormatter.Format(0, 2));

            int duration = 4000;
            // Rounds the time fraction to three decimals, so the value moves in steps of 1/1000 of
            // the duration.
            System.Func<float, float> changeTextEasing = t =>
            {
                return (float)System.Math.Round(t, 3);
            };

            // The start value is ignored; the result is the end value times progress, rounded to
            // cents. For example, with an end value of 250 and progress 0.4, it gives 100.
            var anim = new InterpolateIntervalAction<double>
            {
                Duration = duration,
                StartValue = 0,
                EndValue = value,
                InterpolateFunction =
                    (v1, v2, amount) => System.Math.Round(v2 * amount, 2)
            };
            anim.WithTimeFunction(changeTextEasing);
            anim.ValueChange += (double v) => texts.ForEach(t => t.Text = NumberFormatter.Format(v, 2));

            // Replaces any earlier action on _activator, and stops the activator once the count-up
            // finishes.
            _activator.Action = new SequenceIntervalAction(anim, new FuncIntervalAction(() => {
                _activator.Stop();
            }, true));
            _activator.Start();
        }
    }
}
