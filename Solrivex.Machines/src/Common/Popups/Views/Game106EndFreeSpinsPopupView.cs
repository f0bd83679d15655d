/*
 * End-of-free-spins popup view that shows the win and spins figures and closes through a scene
 * animation. The controller picks the branch with SetWinNode, which records _hasWin and sends
 * "win" or "lose" to the "page" node's state machine. Back-to-game buttons later send "winClose"
 * or "loseClose" and close the popup when that state's enter action is done. With
 * closeOnAnimFinished, the popup also closes itself when either close state's enter action
 * finishes. A rebuy button raises ReBuySpins. SetRebuyState switches "ButtonStates" between
 * "rebuy" and "default" and fills in the price.
 */
using System;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Common.Payments.PriceFormatting;
using Pulse;
using Pulse.Scene;
using ReelEngine.NetAPI;
using Solrivex.Common.Util;
using Pulse.Events;
using Pulse.Fsm;

namespace Solrivex.Machines.Slots.Common.Popups.Views
{
    class Game106EndFreeSpinsPopupView<T> : BaseSlotPopupView<T>
        where T : Game106EndFreeSpinsPopupController
    {
        /// <summary>
        /// Node that carries the win/lose state machine. It may be null, and each use checks it
        /// before sending events.
        /// </summary>
        private readonly Node _page;
        /// <summary>
        /// Set only by SetWinNode. It chooses which close state the back-to-game handler plays;
        /// while unset it is false, which selects "loseClose".
        /// </summary>
        private bool _hasWin;
        private readonly EndFreeSpinsPriceFormatter _priceFormatter;
        private bool _closeOnAnimFinished;
        public override string PopupId => SlotPopups.EndFreeSpins;
        /// <summary>
        /// Initialized with an empty delegate, so Invoke never meets a null event when nothing has
        /// subscribed.
        /// </summary>
        public event Action ReBuySpins = () => { };

        public Game106EndFreeSpinsPopupView(Node parent, Node view, EndFreeSpinsPriceFormatter priceFormatter, bool closeOnAnimFinished = false)
            : base(parent, view)
        {
            _priceFormatter = priceFormatter;
            _closeOnAnimFinished = closeOnAnimFinished;
            _page = View.FindById<Node>("page");

            var backToGameButtons = view.FindAllById<AbstractButtonNode>("back_to_game");

            var rebuyButton = view.FindById<AbstractButtonNode>("rebuy_btn");
            if (rebuyButton != null)
            {
                rebuyButton.Clicked += OnReBuySpins;
            }

            if (closeOnAnimFinished)
            {
                var winStateName = "winClose";
                var loseEventName = "loseClose";

                // Both close states must exist. If either is missing, nothing is hooked here, and
                // closing is left to the back-to-game buttons.
                if (_page?.StateMachine != null && _page.StateMachine.FindStateById(winStateName) is AbstractState winState && 
                    _page.StateMachine.FindStateById(loseEventName) is AbstractState loseState)
                {
                    // The handler is declared before it is assigned so it can unsubscribe itself
                    // from both states. Whichever close animation finishes first closes the popup
                    // once, and later completions no longer call Close.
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

            // Every node with the id "back_to_game" gets the handler, so duplicated buttons all
            // close the popup.
            backToGameButtons.ForEach(closeButton => closeButton.Clicked += OnBackToGameClicked);
        }

        private void OnReBuySpins()
        {
            ReBuySpins.Invoke();
        }

        private void OnBackToGameClicked()
        {
            // For example, _hasWin true gives "winClose" and false gives "loseClose".
            var closeStateName = (_hasWin ? "win" : "lose") + "Close";

            if (_page?.StateMachine != null && _page.StateMachine.FindStateById(closeStateName) is AbstractState closeState)
            {
                // The one-shot handler is attached before the event is sent, so it is in place
                // when the state's enter action completes. It removes itself, so a later replay of
                // that state does not close again.
                Action action = null;
                action = () =>
                {
                    closeState.EnterAction.Done -= action;
                    Close();
                };
                closeState.EnterAction.Done += action;
                
                _page.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(closeStateName));
                return;
            }

            // With no page, no state machine or no matching close state, the popup closes
            // immediately without animation.
            Close();
        }

        public void SetTotalWin(double totalWin)
        {
            SetTextById("total_win_text", totalWin);
        }

        public void SetRebuyState(bool isRebuy, PaymentOption option)
        {
            var buttonStates = View.FindById<Node>("ButtonStates");
            var rebuyPrice = View.FindById<BitmapTextNode>("RebuyPrice");

            // If either node is missing, the buttons and price label are left untouched.
            if (buttonStates == null || rebuyPrice == null)
                return;

            if (isRebuy)
            {
                if (option != null)
                {
                    // The formatter receives the product id together with the price, and a null
                    // price is passed as 0.0.
                    _priceFormatter.SetRebuyPrice(
                        rebuyPrice,
                        option.ProviderProductId, 
                        option.Price ?? 0.0);
                }
                else
                {
                    // Without a payment option, the label reads "0" but the rebuy button state is
                    // still shown.
                    rebuyPrice.Text = 0.ToString();
                }
                buttonStates.StateMachine.SendEvent(new ParamEvent<string>("rebuy"));
            }
            else
            {
                buttonStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        public void SetSpinsWin(int spinsWin)
        {
            SetTextById("spins_win_text", spinsWin);
            // The same count is written to both the win and lose labels, so whichever branch is
            // visible shows it.
            SetTextById("spins_lose_text", spinsWin);
        }


        public void SetWinNode(bool hasWin)
        {
            _hasWin = hasWin;
            if (_page?.StateMachine != null)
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
            // Every node with the given id receives the mode event. Nodes without a state machine
            // are skipped.
            var movementModePicker = View.FindAllById<Node>(modePickerId);
            foreach (var modeNode in movementModePicker)
            {
                if (modeNode.StateMachine != null)
                {
                    modeNode.StateMachine.SendEvent(new ParamEvent<string>(mode));
                }
            }
        }

        private void SetTextById(string name, double value)
        {
            var totalWinTextList = View.FindAllById<BitmapTextNode>(name);
            if (totalWinTextList != null)
            {
                foreach (var badgeTextNode in totalWinTextList)
                {
                    // Each matching label gets the value formatted with 2 as the decimal argument.
                    // SetSpinsWin passes its int count through this double overload.
                    badgeTextNode.Text = NumberFormatter.Format(value, 2);
                }
            }
        }
    }
}
