/*
 * Drives the end-of-free-spins popup scene. The constructor finds page nodes and buttons by id,
 * wires close buttons to Close and rebuy buttons to the ReBuySpins event. The public setters then
 * push numbers and string events into the scene. Pages switch between win and lose states through
 * their own state machines. When closeOnAnimFinished is set, the popup closes itself once a page
 * finishes entering its winClose or loseClose state. Text updates and state events go to every
 * node that shares an id, so duplicated nodes across pages stay in sync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Resources;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game103
{
    internal class Game103EndFreeSpinsPopupView<T> : BaseSlotPopupView<T>
        where T : Game103EndFreeSpinsPopupController
    {
        /// <summary>
        /// Every node with id "page". Each one may carry a state machine that takes "win"/"lose"
        /// events and may hold winClose and loseClose states.
        /// </summary>
        private readonly List<Node> _pages;
        private bool _hasWin;
        
        public override string PopupId => SlotPopups.EndFreeSpins;
        private readonly EndFreeSpinsPriceFormatter _priceFormatter;

        private bool _closeOnAnimFinished;

        /// <summary>
        /// Starts with an empty handler, so a rebuy click can raise it without a null check.
        /// </summary>
        public event Action ReBuySpins = () => { };

        public Game103EndFreeSpinsPopupView(Node parent, Node view, EndFreeSpinsPriceFormatter priceFormatter, bool closeOnAnimFinished = false) : base(parent, view)
        {
            _priceFormatter = priceFormatter;
            _closeOnAnimFinished = closeOnAnimFinished;

            _pages = View.FindAllById<Node>("page");

            List<AbstractButtonNode> closeButtons = view.FindAllById<AbstractButtonNode>("back_to_game");

            List<AbstractButtonNode> rebuyButtons = view.FindAllById<AbstractButtonNode>("rebuy_btn");
            if (rebuyButtons != null && rebuyButtons.Any())
            {
                rebuyButtons.ForEach(b => b.Clicked += () => { ReBuySpins(); });
            }
            
            if (closeOnAnimFinished)
            {
                var w = "winClose";
                var l = "loseClose";
                
                if (_pages.Any())
                {
                    foreach (var p in _pages)
                    {
                        AbstractState winState, loseState;
                        if (p != null && p.StateMachine != null && ((winState = p.StateMachine.FindStateById(w)) != null &&
                            (loseState = p.StateMachine.FindStateById(l)) != null))
                        {
                            // Declared before it is assigned, so the lambda can refer to itself
                            // and unsubscribe from both states. As a result, each page triggers
                            // Close at most once.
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
                }
            }

            closeButtons.ForEach(closeButton => closeButton.Clicked += OnBackToGameClicked);
        }

        private void OnBackToGameClicked()
        {
            Close();
        }

        public void SetTotalWin(double totalWin)
        {
            SetTextById("total_win_text", totalWin);
        }

        public void SetRebuyState(bool isRebuy, PaymentOption option)
        {
            // Both lookups must be non-empty. Otherwise neither the price text nor the button
            // state changes, even when switching back to "default".
            var states = View.FindAllById<Node>("ButtonStates");
            var rebuyPrice = View.FindAllById<BitmapTextNode>("RebuyPrice");

            if (states != null && rebuyPrice != null && states.Any() && rebuyPrice.Any())
            {
                if (isRebuy)
                {
                    foreach (var price in rebuyPrice)
                    {
                        // A null Price falls back to its type's default value. With no payment
                        // option at all, the price text is set to "0".
                        if(option != null) _priceFormatter.SetRebuyPrice(price, option.ProviderProductId, option.Price ?? default);
                        else price.Text = "0";
                    }

                    foreach (var state in states)
                    {
                        state.StateMachine.SendEvent(new ParamEvent<string>("rebuy"));
                    }
                }
                else
                {
                    foreach (var state in states)
                    {
                        state.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    }
                }
            }
        }

        /// <summary>
        /// The same count goes to both the win and lose text nodes, so whichever page variant is
        /// shown displays it. The int widens to double for formatting.
        /// </summary>
        public void SetSpinsWin(int spinsWin)
        {
            SetTextById("spins_win_text", spinsWin);
            SetTextById("spins_lose_text", spinsWin);
        }

        /// <summary>
        /// Pages without a state machine are skipped. The rest receive "win" when hasWin is true
        /// and "lose" otherwise.
        /// </summary>
        public void SetWinNode(bool hasWin)
        {
            _hasWin = hasWin;
            
            if (_pages.Any())
            {
                foreach (var p in _pages)
                {
                    if (p != null && p.StateMachine != null)
                    {
                        var sendedId = "win";

                        if (!hasWin)
                            sendedId = "lose";

                        p.StateMachine.SendEvent(new ParamEvent<string>(sendedId));
                    }
                }
            }
        }

        /// <summary>
        /// The mode string itself is sent as the event to the root view's state machine. Nothing
        /// happens when the view has no state machine.
        /// </summary>
        public void SetMode(string modePickerId, string mode)
        {
            if (View.StateMachine != null)
            {
                View.StateMachine.SendEvent(new ParamEvent<string>(mode));
            }
        }

        /// <summary>
        /// Writes the formatted value into every text node with this id. A null lookup leaves the
        /// view untouched.
        /// </summary>
        private void SetTextById(string name, double value)
        {
            var textNodes = View.FindAllById<BitmapTextNode>(name);
            if (textNodes != null)
            {
                foreach (var n in textNodes)
                {
                    n.Text = NumberFormatter.Format(value);
                }
            }
        }
    }
}
