/*
 * Displays the end-of-free-spins popup scene. It finds page nodes, buttons and text nodes by id,
 * writes the total win and spin count into the text nodes, and switches the page, button and root
 * state machines by sending string events. Rebuy button clicks raise ReBuySpins for the controller
 * to handle, and back-to-game clicks close the popup. With closeOnAnimFinished set, the popup also
 * closes itself when a page finishes entering its winClose or loseClose state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse.Scene;
using Pulse.Fsm;
using Pulse.Events;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game112
{
    class Game112EndFreeSpinsPopupView<T> : BaseSlotPopupView<T> where T : Game112EndFreeSpinsPopupController
    {
        public override string PopupId => SlotPopups.EndFreeSpins;

        /// <summary>
        /// Every node with id "page", found once in the constructor and reused by SetWinNode.
        /// </summary>
        private readonly List<Node> _pages;
        private bool _hasWin;
        private readonly EndFreeSpinsPriceFormatter _priceFormatter;
        private bool _closeOnAnimFinished;

        /// <summary>
        /// Starts as an empty delegate, so raising it with no subscribers does not throw.
        /// </summary>
        public event Action ReBuySpins = () => { };

        public Game112EndFreeSpinsPopupView(Node parent, Node view,
            EndFreeSpinsPriceFormatter priceFormatter, bool closeOnAnimFinished = false) : base(parent, view)
        {
            _priceFormatter = priceFormatter;
            _closeOnAnimFinished = closeOnAnimFinished;
            _pages = _view.FindAllById<Node>("page");
            List<AbstractButtonNode> backToGameButtons = view.FindAllById<AbstractButtonNode>("back_to_game");
            List<AbstractButtonNode> rebuyButtons = view.FindAllById<AbstractButtonNode>("rebuy_btn");
            if (rebuyButtons != null && rebuyButtons.Any())
            {
                rebuyButtons.ForEach(
                    b => b.Clicked += () => { ReBuySpins(); });
            }

            if (closeOnAnimFinished)
            {
                string winStateId = "winClose";
                string loseStateId = "loseClose";
                if (_pages.Any())
                {
                    foreach (Node page in _pages)
                    {
                        AbstractState winState, loseState;
                        // A page is wired for auto-close only if it has a state machine with both
                        // winClose and loseClose states; other pages are skipped.
                        if (page != null && page.StateMachine != null &&
                            (winState = page.StateMachine.FindStateById(winStateId)) != null &&
                            (loseState = page.StateMachine.FindStateById(loseStateId)) != null)
                        {
                            // action is declared before it is assigned so the lambda can
                            // unsubscribe itself from both states. Whichever state finishes
                            // entering first closes the popup once and removes both handlers for
                            // that page.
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

            backToGameButtons.ForEach(
                closeButton => closeButton.Clicked += OnBackToGameClicked);
        }

        private void OnBackToGameClicked()
        {
            Close();
        }

        public void SetTotalWin(double totalWin)
        {
            SetTextById("total_win_text", totalWin);
        }

        /// <summary>
        /// With isRebuy set, each RebuyPrice text gets the option's formatted price, or "0" when
        /// option is null, and each ButtonStates node receives "rebuy". Otherwise the buttons
        /// receive "default". Nothing happens unless the scene has at least one node of each kind.
        /// </summary>
        public void SetRebuyState(bool isRebuy, PaymentOption option)
        {
            List<Node> buttonStates = _view.FindAllById<Node>("ButtonStates");
            List<BitmapTextNode> rebuyPrices = _view.FindAllById<BitmapTextNode>("RebuyPrice");
            if (buttonStates != null && rebuyPrices != null && buttonStates.Any() && rebuyPrices.Any())
            {
                if (isRebuy)
                {
                    foreach (var rebuyPrice in rebuyPrices)
                    {
                        if (option != null)
                        {
                            _priceFormatter.SetRebuyPrice(rebuyPrice, option.ProviderProductId,
                                option.Price.GetValueOrDefault());
                        }
                        else
                        {
                            rebuyPrice.Text = "0";
                        }
                    }

                    foreach (var button in buttonStates)
                    {
                        button.StateMachine.SendEvent(new ParamEvent<string>("rebuy"));
                    }
                }
                else
                {
                    foreach (var button in buttonStates)
                    {
                        button.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    }
                }
            }
        }

        /// <summary>
        /// The same count goes to both the win and the lose text, so whichever page is shown
        /// displays it.
        /// </summary>
        public void SetSpinsWin(int spinsWin)
        {
            SetTextById("spins_win_text", spinsWin);
            SetTextById("spins_lose_text", spinsWin);
        }

        public void SetWinNode(bool hasWin)
        {
            _hasWin = hasWin;
            if (_pages.Any())
            {
                foreach (var page in _pages)
                {
                    if (page != null && page.StateMachine != null)
                    {
                        string state = "win";

                        if (!hasWin)
                            state = "lose";

                        page.StateMachine.SendEvent(new ParamEvent<string>(state));
                    }
                }
            }
        }

        public void SetMode(string modePickerId, string mode)
        {
            // Only the mode string is sent, to the root view's state machine. When the root has no
            // state machine, the call does nothing.
            if (_view.StateMachine != null)
                _view.StateMachine.SendEvent(new ParamEvent<string>(mode));
        }

        /// <summary>
        /// Spin counts also come through here as doubles, so win and spin texts share the same
        /// NumberFormatter.Format call. Every node carrying the id is updated.
        /// </summary>
        private void SetTextById(string name, double value)
        {
            var valueNodes = _view.FindAllById<BitmapTextNode>(name);
            if (valueNodes != null)
            {
                foreach (var valueNode in valueNodes)
                {
                    valueNode.Text = NumberFormatter.Format(value, 2);
                }
            }
        }
    }
}
